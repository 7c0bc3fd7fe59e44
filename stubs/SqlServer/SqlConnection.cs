// Stand-in for System.Data.SqlClient written for this project: a connection to the "Vis" database, kept in an SQLite file.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        private string _connectionString = "";
        private SqliteConnection _inner;
        private string _database = "";
        private string _dataSource = "";

        public SqlConnection() { }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get => _connectionString;
            set
            {
                if (_inner != null) throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                _connectionString = value ?? "";
                var keys = VisDatabaseFile.Parse(_connectionString);
                _database = VisDatabaseFile.Get(keys, "initial catalog", "database") ?? "";
                _dataSource = VisDatabaseFile.Get(keys, "data source", "server", "address", "addr", "network address") ?? "";
            }
        }

        public override string Database => _database;
        public override string DataSource => _dataSource;
        /// <summary>
        /// This is a fixed version string, given even while closed, while SqlClient reports the
        /// server's version and throws on a closed connection.
        /// </summary>
        public override string ServerVersion => "15.00.2000";
        public override ConnectionState State => _inner == null ? ConnectionState.Closed : ConnectionState.Open;

        /// <summary>The SQLite file behind the open connection.</summary>
        internal SqliteConnection Inner => _inner ?? throw new InvalidOperationException("Invalid operation. The connection is closed.");

        internal SqlTransaction Transaction { get; set; }

        public override void Open()
        {
            if (_inner != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            if (string.IsNullOrWhiteSpace(_connectionString)) throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            var keys = VisDatabaseFile.Parse(_connectionString);
            // A timeout of 0 or less falls back to 15 seconds, while SqlClient takes 0 as no
            // limit. Here the value only sets the SQLite connection's default command timeout,
            // which is at least 30 seconds.
            int timeout = int.TryParse(VisDatabaseFile.Get(keys, "connection timeout", "connect timeout", "timeout"), NumberStyles.Integer, CultureInfo.InvariantCulture, out var t) && t > 0 ? t : 15;
            try
            {
                string path = VisDatabaseFile.Ensure(_database);
                // no pooling: a file removed between runs must not live on in a pooled handle
                var cs = new SqliteConnectionStringBuilder { DataSource = path, Mode = SqliteOpenMode.ReadWrite, DefaultTimeout = Math.Max(timeout, 30), Pooling = false };
                var inner = new SqliteConnection(cs.ToString());
                inner.Open();
                VisDate.Register(inner);
                _inner = inner;
            }
            catch (SqliteException e)
            {
                throw new SqlException("Cannot open database \"" + _database + "\" requested by the login. " + e.Message, 4060, e);
            }
        }

        public override void Close()
        {
            Transaction?.Dispose();
            Transaction = null;
            _inner?.Dispose();
            _inner = null;
        }

        public new SqlCommand CreateCommand() => new SqlCommand(null, this);
        protected override DbCommand CreateDbCommand() => CreateCommand();

        public new SqlTransaction BeginTransaction() => BeginTransaction(IsolationLevel.ReadCommitted);
        public new SqlTransaction BeginTransaction(IsolationLevel iso)
        {
            if (Transaction != null) throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
            Transaction = new SqlTransaction(this, Inner.BeginTransaction(), iso);
            return Transaction;
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction(isolationLevel);

        /// <summary>
        /// SqlClient switches the open connection to the named database, but this stub always
        /// throws.
        /// </summary>
        public override void ChangeDatabase(string databaseName) =>
            throw new NotSupportedException("The SQL Server stand-in opens one database per connection string.");

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
