// Stand-in for SQL Server written for this project: maps a connection string to an SQLite file and makes a new one from the schema and seed.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// "Data Source" (the server) is only a name here. The database is the file
    /// <c>$VIS_SQL_DIR/&lt;Initial Catalog&gt;.db</c> (default folder: <c>&lt;temp&gt;/vis-sql</c>);
    /// a missing file is created from vis-schema.sql and vis-seed.sql. Any user and password are accepted.
    /// </summary>
    public static class VisDatabaseFile
    {
        private static readonly object Gate = new object();

        /// <summary>The folder of the database files: $VIS_SQL_DIR, else &lt;temp&gt;/vis-sql.</summary>
        public static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("VIS_SQL_DIR");
                return string.IsNullOrWhiteSpace(dir) ? Path.Combine(Path.GetTempPath(), "vis-sql") : dir;
            }
        }

        /// <summary>The file that holds database <paramref name="catalog"/> ("master" when none is named).</summary>
        public static string PathFor(string catalog)
        {
            string name = string.IsNullOrWhiteSpace(catalog) ? "master" : catalog.Trim();
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return Path.Combine(Folder, name + ".db");
        }

        internal static string Ensure(string catalog)
        {
            string path = PathFor(catalog);
            if (File.Exists(path)) return path;
            lock (Gate)
            {
                if (File.Exists(path)) return path;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // build it aside, then move it in, so no one opens a half-made database
                string tmp = path + "." + Guid.NewGuid().ToString("N") + ".tmp";
                try
                {
                    using (var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = tmp, Pooling = false }.ToString()))
                    {
                        c.Open();
                        VisDate.Register(c);
                        Run(c, "PRAGMA journal_mode=WAL;");
                        Run(c, Resource("vis-schema.sql"));
                        Run(c, Resource("vis-seed.sql"));
                        Run(c, "PRAGMA wal_checkpoint(TRUNCATE);");
                    }
                    try { File.Move(tmp, path); }
                    catch (IOException) when (File.Exists(path)) { /* another process made it first */ }
                }
                finally
                {
                    foreach (var f in new[] { tmp, tmp + "-wal", tmp + "-shm" })
                        if (File.Exists(f)) File.Delete(f);
                }
            }
            return path;
        }

        private static void Run(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        private static string Resource(string name)
        {
            using (var s = typeof(VisDatabaseFile).Assembly.GetManifestResourceStream(name)
                           ?? throw new InvalidOperationException("missing resource " + name))
            using (var r = new StreamReader(s))
                return r.ReadToEnd();
        }

        internal static Dictionary<string, string> Parse(string connectionString)
        {
            var keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq <= 0) continue;
                string key = string.Join(" ", part.Substring(0, eq).Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                string value = part.Substring(eq + 1).Trim();
                if (value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0])
                    value = value.Substring(1, value.Length - 2);
                keys[key] = value;
            }
            return keys;
        }

        internal static string Get(Dictionary<string, string> keys, params string[] names)
        {
            foreach (string n in names)
                if (keys.TryGetValue(n, out var v)) return v;
            return null;
        }
    }
}
