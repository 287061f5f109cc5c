/*
 * Reads rows from the tblChapter table over the base class's connection, which each fill opens
 * and closes again, and returns each result as a new DataSet. The result is all chapters, the
 * chapters of one book, or one chapter of one book.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using DataAccessLayer;




namespace DataAccessLayer
{
    public class tblChapterDAL:BaseDAL
    {
        private OleDbDataAdapter da;
        private DataSet ds;

        public tblChapterDAL()
        {

        }
        public DataSet GetAllChapter()
        {
            try
            {
                ds = new DataSet();
                da = new OleDbDataAdapter("Select * from  tblChapter", conn);
                OleDbCommandBuilder builder = new OleDbCommandBuilder();
                da.Fill(ds, "tblChapter");
                return ds;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public DataSet GetChapterByIDBooks(string bookID)
        {
            try
            {
                ds = new DataSet();
                // OLE DB binds ? placeholders by position, not by name, so parameters must be
                // added in the order the placeholders appear; a null bookID is sent as an empty
                // string.
                da = new OleDbDataAdapter("Select * from tblChapter where bookID=?", conn);
                da.SelectCommand.Parameters.AddWithValue("@bookID", bookID ?? string.Empty);
                // The connection is closed, so Fill opens it and closes it again afterwards;
                // callers read the rows from the table named here.
                da.Fill(ds, "tblChapterByIDBooks");
                return ds;
            }
            catch (Exception)
            {

                throw;
            }
        }
        public DataSet GetChapterID(string ChapterID, string bookID)
        {
            try
            {
              
                ds = new DataSet();
                string strSQL = "select * from tblChapter where chapterNumber=? and bookID=?";
                da = new OleDbDataAdapter(strSQL, conn);
                // Added before bookID to match the placeholder order in the query.
                da.SelectCommand.Parameters.AddWithValue("@chapterNumber", ChapterID ?? string.Empty);
                da.SelectCommand.Parameters.AddWithValue("@bookID", bookID ?? string.Empty);
                da.Fill(ds, "ChapterID");
                return ds;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
