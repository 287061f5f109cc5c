/*
 * Passes chapter queries straight to a data-layer object created in the constructor: all chapters,
 * chapters of one book, or one chapter within one book. Each method first throws an exception if
 * that object is absent, and otherwise returns the data layer's set as is.
 */
using System;
using System.Data;
using DataAccessLayer;
using Entities;

namespace BusinessLogicLayer
{
    public class tblChapterBLO
    {
        private tblChapterDAL dalChapter;
        public tblChapterBLO()
        {
            try
            {
                dalChapter = new tblChapterDAL();
            }
            catch (Exception)
            {
                throw;
            }
        }
        public DataSet GetAllChapter()
        {
            try
            {
                if (dalChapter == null)
                    throw new Exception("Database cannot");
                return dalChapter.GetAllChapter();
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
                if (dalChapter == null)
                    throw new Exception("Khong co du lieu");
                // The identifier is forwarded unchanged, with no null or format check in this
                // layer.
                return dalChapter.GetChapterByIDBooks(bookID);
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
                if (dalChapter == null)
                    throw new Exception("Khong co du lieu");
                // Both identifiers go to the data layer together, chapter first and then book.
                return dalChapter.GetChapterID(ChapterID, bookID);
            }
            catch(Exception)
            {
                throw;
            }

        }
    }
}
