// Stand-in for the Access OLE DB provider (Microsoft.Jet.OLEDB.4.0): Mono's
// System.Data.OleDb is not implemented and no Access engine runs off Windows.
// It reads Data Source from the OLE DB connection string and hands all the
// work on to a Mono.Data.Sqlite connection on that file. Built only where the
// library is not built on Windows (see src/FenriMex.csproj).
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        private string connectionString;
        private SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = value;
                connectionString = value;
                sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
            }
        }

        public override string Database { get { return sqlite.Database; } }
        public override string DataSource { get { return sqlite.DataSource; } }
        public override string ServerVersion { get { return sqlite.ServerVersion; } }
        public override ConnectionState State { get { return sqlite.State; } }

        public override void ChangeDatabase(string databaseName) { sqlite.ChangeDatabase(databaseName); }
        public override void Open() { sqlite.Open(); }
        public override void Close() { sqlite.Close(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return sqlite.BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return sqlite.CreateCommand();
        }
    }
}
