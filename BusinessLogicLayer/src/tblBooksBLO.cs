/*
 * Wraps a data-layer object built in the constructor and hands book reads and writes to it. It
 * checks for a missing data-layer instance before reads and for a null entity before writes.
 * Lookup by identifier loads the full book list and filters it in memory.
 */
using System;
using System.Data;
using DataAccessLayer;
using Entities;
namespace BusinessLogicLayer
{
    public class tblBooksBLO
    {
        private tblBooksDAL dalBook;
        public tblBooksBLO()
        {
            try
            {
                dalBook = new tblBooksDAL();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DataSet GetAllBooks()
        {
            try
            {
                if (dalBook == null)
                    throw new Exception("Database cannot");
                return dalBook.GetAllBooks();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DataTable GetBookID(string bookID)
        {
            try
            {
                if (dalBook == null)
                    throw new Exception("Database cannot");
                DataTable dt=dalBook.GetAllBooks().Tables[0];
                DataView view = dt.DefaultView;
                // Single quotes are doubled so the value stays one literal in the filter, e.g.
                // O'Neil becomes bookID='O''Neil'; a null identifier becomes an empty string.
                view.RowFilter = "bookID='"+(bookID ?? "").Replace("'", "''")+"'";
                // Copies only the matching rows into a new table, which is empty when none match.
                return view.ToTable();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public int UpdateEbook(tblEbooks book)
        {
            int result = 0;
            if (book == null)
                throw new Exception("Không thể null");
            try
            {
                // The data layer's integer result is returned unchanged; a null book is rejected
                // before this call.
                result = dalBook.UpdateEbook(book);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
        public int InsertEbook(tblEbooks book)
        {
            int result = 0;
            if (book == null)
                throw new Exception("Không thể null");
            try
            {
                result = dalBook.InsertEbook(book);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
    }
}
