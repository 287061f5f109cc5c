/*
 * Gives derived data-access classes a shared OLE DB connection to the Jet database file, kept in
 * the protected field. The constructor opens it once to reach the file and closes it again.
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
                conn.Close();
            }
            catch (Exception)
            {                
                throw;
            }
        }

    }
}
