// Stand-in for SQL Server written for this project: datetime columns compare as dates, as SQL Server compares them.
using System.Globalization;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// SQLite keeps a date as the text it was given ('2026-01-31 10:00:00.000' from a DateTime parameter,
    /// '01/31/2026' from the code's own strings). The collation VISDATE, set on every datetime column of the
    /// schema, compares two such texts by the dates they name, so WHERE ExpDate = '01/31/2026' and
    /// ORDER BY ExpDate behave as on SQL Server.
    /// </summary>
    internal static class VisDate
    {
        internal static readonly string[] Formats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "MM/dd/yyyy", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "yyyyMMdd"
        };

        internal static bool TryParse(string s, out DateTime d) =>
            DateTime.TryParseExact((s ?? "").Trim(), Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);

        internal static int Compare(string a, string b) =>
            TryParse(a, out var x) && TryParse(b, out var y) ? x.CompareTo(y) : string.CompareOrdinal(a, b);

        internal static void Register(SqliteConnection connection) => connection.CreateCollation("VISDATE", Compare);
    }
}
