/*
 * Gives derived data-access classes a shared OLE DB connection to the Jet database file. The
 * connection is opened as soon as the object is constructed and kept in the protected field.
 */
using System;
using System.Data.OleDb;

namespace DataAccessLayer
{
    public class BaseDAL
    {
        protected OleDbConnection conn;
        public BaseDAL()
        {
            try
            {
                //Chuỗi kết nối đến Nguồn dữ liệu (CSDL).
                string connString = "provider=microsoft.jet.oledb.4.0;"//Tên Driver
                    + "data source=QLSACH.mdb";    //Chuỗi kết nối
                conn = new OleDbConnection(connString);
                conn.Open();             
            }
            catch (Exception)
            {                
                throw;
            }
        }

    }
}
