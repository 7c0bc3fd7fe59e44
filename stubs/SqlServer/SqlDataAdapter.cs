// Stand-in for System.Data.SqlClient written for this project: fills a DataTable or DataSet from a SqlCommand.
using System.Data.Common;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Unlike SqlClient's class, it has no connection-string constructor.
    /// </summary>
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter() { }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public new SqlCommand SelectCommand
        {
            get => (SqlCommand)base.SelectCommand;
            set => base.SelectCommand = value;
        }
    }
}
