// Stand-in for System.Data.OleDb, compiled only when not building on Windows: Mono's OLE DB
// provider is not implemented (Open and the finalizer throw). It plays the OLE DB Provider for ODBC
// Drivers (MSDASQL): the query runs over System.Data.Odbc with the ODBC part of the connection
// string. Any other provider fails with an error saying it isn't available here.
using System.Data.Common;
using System.Data.Odbc;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        private readonly string connectionString;
        internal OdbcConnection odbcConnection;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object provider;
            builder.TryGetValue("Provider", out provider);
            if (provider == null || !provider.ToString().StartsWith("MSDASQL", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("The OLE DB provider '" + provider + "' is not available here; only MSDASQL (OLE DB Provider for ODBC Drivers) is.");
            }
            object extendedProperties;
            if (builder.TryGetValue("Extended Properties", out extendedProperties))
            {
                odbcConnection = new OdbcConnection(extendedProperties.ToString());
            }
            else
            {
                builder.Remove("Provider");
                builder.Remove("Persist Security Info");
                odbcConnection = new OdbcConnection(builder.ConnectionString);
            }
            odbcConnection.Open();
        }

        public void Close()
        {
            if (odbcConnection != null)
            {
                odbcConnection.Close();
            }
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

        /// <summary>
        /// The real OleDbCommand starts CommandTimeout at 30 seconds. Here it starts at 0 and is
        /// passed to OdbcCommand, which treats 0 as no time limit, so a timeout left unset never
        /// expires.
        /// </summary>
        public int CommandTimeout { get; set; }

        public OleDbDataReader ExecuteReader()
        {
            OdbcCommand odbcCommand = new OdbcCommand(commandText, connection.odbcConnection);
            odbcCommand.CommandTimeout = CommandTimeout;
            return new OleDbDataReader(odbcCommand.ExecuteReader());
        }
    }

    public class OleDbDataReader
    {
        private readonly OdbcDataReader reader;

        internal OleDbDataReader(OdbcDataReader reader)
        {
            this.reader = reader;
        }

        public int FieldCount
        {
            get { return reader.FieldCount; }
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public bool Read()
        {
            return reader.Read();
        }

        public Type GetFieldType(int i)
        {
            return reader.GetFieldType(i);
        }

        public string GetName(int i)
        {
            return reader.GetName(i);
        }

        public object GetValue(int i)
        {
            return reader.GetValue(i);
        }

        public void Close()
        {
            reader.Close();
        }
    }
}
