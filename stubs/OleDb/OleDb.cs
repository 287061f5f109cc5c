/*
 * Stand-in for Windows' OLE DB with the Jet 4.0 provider, holding only the members the data layer
 * calls. The work is handed to SQLite through Microsoft.Data.Sqlite. The connection string's data
 * source is the database file, taken from the program's folder when relative; a file that does not
 * exist yet is created and given the tables of the script beside it with the extension .sql.
 * Placeholders "?" are bound by position in the order the parameters were added. As in OLE DB, a
 * fill opens a closed connection and closes it again, and a command needs an open one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string path;
        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            path = Path.Combine(AppContext.BaseDirectory, (string)builder["data source"]);
        }

        public void Open()
        {
            bool created = !File.Exists(path);
            Sqlite = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            Sqlite.Open();
            if (created)
            {
                using var script = Sqlite.CreateCommand();
                script.CommandText = File.ReadAllText(Path.ChangeExtension(path, ".sql"));
                script.ExecuteNonQuery();
            }
        }

        public void Close()
        {
            Sqlite?.Close();
        }
    }

    public class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // OLE DB ignores the name: the value binds to the next "?" in order.
        public void AddWithValue(string parameterName, object value)
        {
            Values.Add(value);
        }
    }

    public class OleDbCommand
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        internal OleDbConnection Connection => connection;

        public int ExecuteNonQuery()
        {
            using var cmd = ToSqlite();
            return cmd.ExecuteNonQuery();
        }

        internal SqliteCommand ToSqlite()
        {
            var cmd = connection.Sqlite.CreateCommand();
            var text = new StringBuilder();
            int n = 0;
            foreach (char c in commandText)
            {
                if (c == '?') text.Append("@p").Append(++n); else text.Append(c);
            }
            cmd.CommandText = text.ToString();
            for (int i = 0; i < Parameters.Values.Count; i++)
                cmd.Parameters.AddWithValue("@p" + (i + 1), Parameters.Values[i] ?? DBNull.Value);
            return cmd;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable);
            int before = table.Rows.Count;
            OleDbConnection connection = SelectCommand.Connection;
            bool closed = connection.Sqlite?.State != ConnectionState.Open;
            if (closed) connection.Open();
            try
            {
                using var cmd = SelectCommand.ToSqlite();
                using var reader = cmd.ExecuteReader();
                table.Load(reader);
            }
            finally
            {
                if (closed) connection.Close();
            }
            return table.Rows.Count - before;
        }
    }

    // Builds no commands here: the data layer creates one and reads nothing from it.
    public class OleDbCommandBuilder
    {
        public OleDbCommandBuilder()
        {
        }

        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
        }
    }
}
