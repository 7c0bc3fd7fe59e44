// Stand-in for System.Data.SqlClient written for this project: reads SQLite rows and hands out values typed as SQL Server would.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly SqliteCommand _command;
        private readonly SqliteDataReader _inner;
        private readonly List<string[]> _declared;   // declared column types, one array per result set
        private readonly SqlConnection _closeWith;   // CommandBehavior.CloseConnection
        private int _resultSet;

        internal SqlDataReader(SqliteCommand command, SqliteDataReader inner, List<string[]> declared, SqlConnection closeWith)
        {
            _command = command;
            _inner = inner;
            _declared = declared;
            _closeWith = closeWith;
        }

        /// <summary>The declared type of each column of each statement in <paramref name="sql"/> that returns rows ("" for an expression).</summary>
        internal static List<string[]> DeclaredTypes(SqliteConnection connection, string sql)
        {
            var result = new List<string[]>();
            string rest = sql;
            while (!string.IsNullOrWhiteSpace(rest))
            {
                if (raw.sqlite3_prepare_v2(connection.Handle, rest, out sqlite3_stmt stmt, out string tail) != raw.SQLITE_OK) break;
                using (stmt)
                {
                    if (stmt != null && !stmt.IsInvalid)
                    {
                        int n = raw.sqlite3_column_count(stmt);
                        if (n > 0)
                        {
                            var types = new string[n];
                            for (int i = 0; i < n; i++) types[i] = raw.sqlite3_column_decltype(stmt, i).utf8_to_string() ?? "";
                            result.Add(types);
                        }
                    }
                }
                if (tail == null || tail.Length >= rest.Length) break;
                rest = tail;
            }
            return result;
        }

        private string Declared(int ordinal)
        {
            if (_resultSet < _declared.Count && ordinal < _declared[_resultSet].Length) return _declared[_resultSet][ordinal];
            return "";
        }

        /// <summary>SQL Server type name -> .NET type of its values; null for an expression column.</summary>
        private static Type MapType(string declared)
        {
            string b = declared.Split('(')[0].Trim().ToLowerInvariant();
            switch (b)
            {
                case "int": case "integer": return typeof(int);
                case "bigint": return typeof(long);
                case "smallint": return typeof(short);
                case "tinyint": return typeof(byte);
                case "bit": return typeof(bool);
                case "float": return typeof(double);
                case "real": return typeof(float);
                case "money": case "smallmoney": case "decimal": case "numeric": return typeof(decimal);
                case "datetime": case "datetime2": case "smalldatetime": case "date": return typeof(DateTime);
                case "uniqueidentifier": return typeof(Guid);
                case "varbinary": case "binary": case "image": return typeof(byte[]);
                case "": return null;
                default: return typeof(string);
            }
        }

        private object Convert(int ordinal, object v)
        {
            if (v is DBNull) return v;
            Type type = MapType(Declared(ordinal));
            var inv = CultureInfo.InvariantCulture;
            try
            {
                // An expression column gives an int when the SQLite integer fits in 32 bits,
                // otherwise a long. Any other SQLite value is returned as it is. SqlClient instead
                // gives the type the server computed for the expression.
                if (type == null) return v is long l && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : v;
                if (type == typeof(string)) return System.Convert.ToString(v, inv);
                if (type == typeof(bool)) return v is string s ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) : System.Convert.ToInt64(v, inv) != 0;
                if (type == typeof(DateTime))
                {
                    if (v is string ds)
                    {
                        return VisDate.TryParse(ds, out var d) ? (object)d : DBNull.Value; // SQL Server would not have stored it
                    }
                    return v is double od ? DateTime.FromOADate(od) : DBNull.Value;
                }
                if (type == typeof(Guid)) return v is byte[] gb && gb.Length == 16 ? new Guid(gb) : Guid.Parse(System.Convert.ToString(v, inv));
                if (type == typeof(byte[])) return v is byte[] ? v : System.Text.Encoding.UTF8.GetBytes(System.Convert.ToString(v, inv));
                if (v is string n && string.IsNullOrWhiteSpace(n)) v = 0; // SQL Server reads '' as 0 in a number column
                return System.Convert.ChangeType(v, type, inv);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                throw new SqlException("Conversion failed when converting the value '" + v + "' to data type " + Declared(ordinal) + ".", 245, e);
            }
        }

        public override object GetValue(int ordinal) => Convert(ordinal, _inner.GetValue(ordinal));

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        /// <summary>
        /// Expression columns report object here and 'sql_variant' as their type name, while
        /// SqlClient reports the type the server computed.
        /// </summary>
        public override Type GetFieldType(int ordinal) => MapType(Declared(ordinal)) ?? typeof(object);
        public override string GetDataTypeName(int ordinal) => Declared(ordinal) == "" ? "sql_variant" : Declared(ordinal).Split('(')[0].Trim().ToLowerInvariant();
        public override string GetName(int ordinal) => _inner.GetName(ordinal);
        public override int GetOrdinal(string name) => _inner.GetOrdinal(name);
        public override int FieldCount => _inner.FieldCount;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool IsDBNull(int ordinal) => _inner.IsDBNull(ordinal);

        public override bool GetBoolean(int ordinal) => (bool)Typed(ordinal, typeof(bool));
        public override byte GetByte(int ordinal) => (byte)Typed(ordinal, typeof(byte));
        /// <summary>
        /// SqlClient's GetChar throws NotSupportedException, but this stub returns the first
        /// character of the string value.
        /// </summary>
        public override char GetChar(int ordinal) => GetString(ordinal)[0];
        public override DateTime GetDateTime(int ordinal) => (DateTime)Typed(ordinal, typeof(DateTime));
        public override decimal GetDecimal(int ordinal) => (decimal)Typed(ordinal, typeof(decimal));
        public override double GetDouble(int ordinal) => (double)Typed(ordinal, typeof(double));
        public override float GetFloat(int ordinal) => (float)Typed(ordinal, typeof(float));
        public override Guid GetGuid(int ordinal) => (Guid)Typed(ordinal, typeof(Guid));
        public override short GetInt16(int ordinal) => (short)Typed(ordinal, typeof(short));
        public override int GetInt32(int ordinal) => (int)Typed(ordinal, typeof(int));
        public override long GetInt64(int ordinal) => (long)Typed(ordinal, typeof(long));
        public override string GetString(int ordinal) => (string)Typed(ordinal, typeof(string));
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        /// <summary>The value as <paramref name="type"/>; like SqlClient, a NULL or a value of another kind is an error.</summary>
        private object Typed(int ordinal, Type type)
        {
            object v = GetValue(ordinal);
            if (v is DBNull) throw new InvalidCastException("Data is Null. This method or property cannot be called on Null values.");
            if (v.GetType() == type) return v;
            if (GetFieldType(ordinal) == typeof(object) && v is IConvertible) return System.Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
            throw new InvalidCastException("Unable to cast object of type '" + v.GetType() + "' to type '" + type + "'.");
        }

        public override int Depth => 0;
        public override bool HasRows => _inner.HasRows;
        public override bool IsClosed => _inner.IsClosed;
        public override int RecordsAffected => _inner.RecordsAffected;

        public override bool Read() => _inner.Read();

        public override bool NextResult()
        {
            bool more = _inner.NextResult();
            if (more) _resultSet++;
            return more;
        }

        public override IEnumerator GetEnumerator() => new DbEnumerator(this, closeReader: false);

        /// <summary>Column facts for DataTable.Load: names and types, with no keys (as SqlClient gives without KeyInfo).</summary>
        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("NumericPrecision", typeof(short));
            t.Columns.Add("NumericScale", typeof(short));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("DataTypeName", typeof(string));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            t.Columns.Add("IsUnique", typeof(bool));
            t.Columns.Add("IsAutoIncrement", typeof(bool));
            t.Columns.Add("IsReadOnly", typeof(bool));
            t.Columns.Add("IsRowVersion", typeof(bool));
            t.Columns.Add("IsLong", typeof(bool));
            t.Columns.Add("IsHidden", typeof(bool));
            t.Columns.Add("IsExpression", typeof(bool));
            t.Columns.Add("BaseColumnName", typeof(string));
            t.Columns.Add("BaseTableName", typeof(string));
            for (int i = 0; i < FieldCount; i++)
            {
                // Every column is reported with size -1, as nullable, as not a key and with no
                // base table. SqlClient gives the server's own facts and a schema table with more
                // columns.
                t.Rows.Add(GetName(i), i, -1, DBNull.Value, DBNull.Value, GetFieldType(i), GetDataTypeName(i),
                           true, false, false, false, false, false, false, false, Declared(i) == "", GetName(i), DBNull.Value);
            }
            return t;
        }

        public override void Close()
        {
            _inner.Close();
            _command.Dispose();
            _closeWith?.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
