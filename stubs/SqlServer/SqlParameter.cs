// Stand-in for System.Data.SqlClient written for this project: SqlParameter and SqlParameterCollection.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter : DbParameter
    {
        private SqlDbType _sqlDbType = SqlDbType.NVarChar;
        private DbType _dbType = DbType.String;

        public SqlParameter() { }

        /// <summary>
        /// SqlClient infers SqlDbType and DbType from the value's type, but here they stay NVarChar
        /// and String whatever the value is.
        /// </summary>
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public SqlDbType SqlDbType
        {
            get => _sqlDbType;
            // Setting SqlDbType turns DbType into Object, and setting DbType leaves SqlDbType
            // alone. SqlClient keeps the two mapped to each other, for example Int with Int32.
            set { _sqlDbType = value; _dbType = DbType.Object; }
        }

        public override DbType DbType { get => _dbType; set => _dbType = value; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { _sqlDbType = SqlDbType.NVarChar; _dbType = DbType.String; }

        /// <summary>The name as SQLite sees it: lower case, without '@'.</summary>
        internal string Key => (ParameterName ?? "").TrimStart('@').ToLowerInvariant();

        /// <summary>The value as SQLite stores it, typed the way SQL Server would compare it.</summary>
        internal object SqliteValue()
        {
            switch (Value)
            {
                case DBNull _: return DBNull.Value;
                case Guid g: return g.ToString("D").ToUpperInvariant();
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case DateTimeOffset o: return o.ToString("yyyy-MM-dd HH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
                case TimeSpan s: return s.ToString("c", CultureInfo.InvariantCulture);
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                case char c: return c.ToString();
                case Enum e: return Convert.ToInt64(e, CultureInfo.InvariantCulture);
                default: return Value;
            }
        }
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> _items = new List<SqlParameter>();

        internal SqlParameterCollection() { }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            var p = new SqlParameter(parameterName, value);
            _items.Add(p);
            return p;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            var p = new SqlParameter(parameterName, sqlDbType);
            _items.Add(p);
            return p;
        }

        internal IEnumerable<SqlParameter> Items => _items;

        public override int Count => _items.Count;
        public override object SyncRoot => ((ICollection)_items).SyncRoot;
        public override int Add(object value) { _items.Add((SqlParameter)value); return _items.Count - 1; }
        public override void AddRange(Array values) { foreach (var v in values) Add(v); }
        public override void Clear() => _items.Clear();
        public override bool Contains(object value) => _items.Contains(value as SqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _items.GetEnumerator();
        public override int IndexOf(object value) => _items.IndexOf(value as SqlParameter);
        public override int IndexOf(string parameterName)
        {
            string key = (parameterName ?? "").TrimStart('@').ToLowerInvariant();
            return _items.FindIndex(p => p.Key == key);
        }
        public override void Insert(int index, object value) => _items.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => _items.Remove(value as SqlParameter);
        public override void RemoveAt(int index) => _items.RemoveAt(index);
        /// <summary>
        /// An unknown name gives index -1, so these name lookups throw ArgumentOutOfRangeException
        /// from the list. SqlClient throws IndexOutOfRangeException naming the parameter.
        /// </summary>
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => _items[index];
        protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => _items[index] = (SqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => _items[IndexOf(parameterName)] = (SqlParameter)value;
    }
}
