// Stand-in for System.Data.SqlClient written for this project: the error a failed statement or connection throws.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, int number, Exception inner = null) : base(message, inner)
        {
            Number = number;
        }

        /// <summary>SQL Server's error number where the stand-in knows it (137, 208, 8178, ...), else 50000.</summary>
        public int Number { get; }

        public override int ErrorCode => Number;
    }
}
