// Stand-in for System.Data.SqlClient written for this project: runs a T-SQL statement, rewritten, on the SQLite file.
using System.Data.Common;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        private readonly SqlParameterCollection _parameters = new SqlParameterCollection();

        public SqlCommand() { }
        public SqlCommand(string cmdText) { CommandText = cmdText; }
        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; Connection = connection; }
        public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction)
        {
            CommandText = cmdText;
            Connection = connection;
            Transaction = transaction;
        }

        /// <summary>
        /// CommandText keeps a null assigned to it, as SqlConnection.CreateCommand does here, while
        /// SqlClient's getter gives an empty string for null.
        /// </summary>
        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlConnection Connection { get; set; }
        public new SqlTransaction Transaction { get; set; }
        public new SqlParameterCollection Parameters => _parameters;

        protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlConnection)value; }
        protected override DbParameterCollection DbParameterCollection => _parameters;
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (SqlTransaction)value; }

        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlParameter();

        public override int ExecuteNonQuery()
        {
            return Run(nameof(ExecuteNonQuery), sql =>
            {
                if (sql == null) return -1;
                using (var cmd = Build(sql)) return cmd.ExecuteNonQuery();
            });
        }

        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader())
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public new SqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);

        public new SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            return Run(nameof(ExecuteReader), sql =>
            {
                // an IF whose test fails and that has no ELSE gives no rows
                var cmd = Build(sql ?? "SELECT NULL WHERE 0");
                try
                {
                    var types = SqlDataReader.DeclaredTypes(Connection.Inner, cmd.CommandText);
                    // Only the CloseConnection flag is honored; SqlClient also acts on others such
                    // as SchemaOnly.
                    return new SqlDataReader(cmd, cmd.ExecuteReader(), types, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
                }
                catch
                {
                    cmd.Dispose();
                    throw;
                }
            });
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);

        // ---------------------------------------------------------------- running

        private T Run<T>(string method, Func<string, T> run)
        {
            if (Connection == null) throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            if (Connection.Transaction != null && Transaction == null)
                throw new InvalidOperationException(method + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction. The Transaction property of the command has not been initialized.");
            // This stub refuses every type but Text, while SqlClient also runs stored procedures
            // through CommandType.StoredProcedure.
            if (CommandType != CommandType.Text) throw new NotSupportedException("The SQL Server stand-in runs text commands only.");
            try
            {
                var batch = TSql.Rewrite(CommandText);
                CheckParameters(batch);
                return run(Choose(batch));
            }
            catch (SqliteException e)
            {
                // The error number is guessed from SQLite's message: 208 for a missing table, 207
                // for a missing column, else 50000. SqlClient takes the number from the server.
                throw new SqlException(e.Message, e.Message.Contains("no such table") ? 208 : e.Message.Contains("no such column") ? 207 : 50000, e);
            }
        }

        /// <summary>The statement to run: for IF [NOT] EXISTS, the branch its test picks (null when there is none).</summary>
        private string Choose(TSqlBatch batch)
        {
            while (batch != null && batch.Condition != null)
            {
                using (var test = Build(batch.Condition))
                    batch = Convert.ToInt64(test.ExecuteScalar()) != 0 ? batch.Then : batch.Else;
            }
            return batch?.Sql;
        }

        private void CheckParameters(TSqlBatch batch)
        {
            foreach (var name in batch.Parameters)
                if (_parameters.Items.All(p => p.Key != name))
                    throw new SqlException("Must declare the scalar variable \"@" + name + "\".", 137);
            foreach (var p in _parameters.Items)
                if (p.Value == null)
                    throw new SqlException("The parameterized query expects the parameter '" + p.ParameterName + "', which was not supplied.", 8178);
        }

        private SqliteCommand Build(string sql)
        {
            var cmd = Connection.Inner.CreateCommand();
            cmd.CommandText = sql;
            // A CommandTimeout of 0 becomes 600 seconds here, while in SqlClient 0 means no time
            // limit.
            cmd.CommandTimeout = CommandTimeout > 0 ? CommandTimeout : 600;
            cmd.Transaction = Transaction?.Inner;
            var used = TSql.ParameterNames(sql);
            foreach (var p in _parameters.Items)
                if (used.Contains(p.Key) && !cmd.Parameters.Contains("@" + p.Key))
                    cmd.Parameters.AddWithValue("@" + p.Key, p.SqliteValue());
            return cmd;
        }
    }
}
