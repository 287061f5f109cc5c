/*
 * Reads and writes rows of the tblEbooks table over the base class's connection, which is open
 * only while a call runs. GetAllBooks fills a new DataSet with every book, while UpdateEbook and
 * InsertEbook run parameterised commands built from a tblEbooks entity and return the affected row
 * count. Null entity fields are sent as empty strings.
 */
using System;
using System.Data.OleDb;
using DataAccessLayer;
using Entities;
using System.Data;

namespace DataAccessLayer
{
    public class tblBooksDAL : BaseDAL
    {
        private OleDbDataAdapter da;
        private DataSet ds;

        public tblBooksDAL()
        {
        }
        public DataSet GetAllBooks()
        {
            try
            {
                ds = new DataSet();
                da = new OleDbDataAdapter("select * from tblEbooks", conn);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(da);
                da.Fill(ds, "tblEbooks");
                return ds;
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int UpdateEbook(tblEbooks book)
        {
            int kq = 0;
            try
            {
                string strSQL = "update tblEbooks set bookTitle=?,introduction=?,authorName=?,publisherName=?"
                    + " where  bookID=?";
                OleDbCommand cmd = new OleDbCommand(strSQL, conn);
                cmd.Parameters.AddWithValue("@bookTitle", book.BookTitle ?? string.Empty);
                cmd.Parameters.AddWithValue("@introduction", book.Introduction ?? string.Empty);
                cmd.Parameters.AddWithValue("@authorName", book.AuthorName ?? string.Empty);
                cmd.Parameters.AddWithValue("@publisherName", book.PublisherName ?? string.Empty);
                cmd.Parameters.AddWithValue("@bookID", book.BookID ?? string.Empty);
                conn.Open();
                // Gets the number of rows changed, e.g. 1 when the bookID exists and 0 when no row
                // matches.
                kq = cmd.ExecuteNonQuery();
            }
            catch (System.InvalidOperationException e)
            {
                // Only InvalidOperationException is rewrapped, keeping its message but not its
                // type; other exceptions such as OleDbException propagate unchanged.
                throw new Exception(e.Message);
            }
            finally
            {
                conn.Close();
            }
            return kq;
        }

        public int InsertEbook(tblEbooks book)
        {
            int kq = 0;
            try
            {
                // No column list is given, so the five values must follow the table's column
                // order: ID, title, introduction, author, publisher.
                string strSQL = "insert into tblEbooks values(?,?,?,?,?)";
                OleDbCommand cmd = new OleDbCommand(strSQL, conn);
                cmd.Parameters.AddWithValue("@bookID", book.BookID ?? string.Empty);
                cmd.Parameters.AddWithValue("@bookTitle", book.BookTitle ?? string.Empty);
                cmd.Parameters.AddWithValue("@introduction", book.Introduction ?? string.Empty);
                cmd.Parameters.AddWithValue("@authorName", book.AuthorName ?? string.Empty);
                cmd.Parameters.AddWithValue("@publisherName", book.PublisherName ?? string.Empty);
                conn.Open();
                kq = cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                conn.Close();
            }
            return kq;
        }


    }
}
