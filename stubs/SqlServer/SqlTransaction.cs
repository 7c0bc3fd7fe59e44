// Stand-in for System.Data.SqlClient written for this project: a local transaction over the SQLite connection.
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Unlike SqlClient's SqlTransaction, this stub has no Save or named Rollback.
    /// </summary>
    public sealed class SqlTransaction : DbTransaction
    {
        private readonly SqlConnection _connection;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction inner, IsolationLevel level)
        {
            _connection = connection;
            Inner = inner;
            IsolationLevel = level;
        }

        internal SqliteTransaction Inner { get; private set; }

        public new SqlConnection Connection => Inner == null ? null : _connection;
        protected override DbConnection DbConnection => Connection;
        public override IsolationLevel IsolationLevel { get; }

        public override void Commit() { Live().Commit(); End(); }
        public override void Rollback() { Live().Rollback(); End(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Inner != null) { Inner.Dispose(); End(); }
            base.Dispose(disposing);
        }

        private SqliteTransaction Live() =>
            Inner ?? throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");

        private void End()
        {
            Inner = null;
            _connection.Transaction = null;
        }
    }
}
