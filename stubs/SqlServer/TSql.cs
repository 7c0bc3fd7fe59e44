// Stand-in for SQL Server written for this project: rewrites the T-SQL forms that the Vis code sends into SQLite.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Turns a T-SQL command text into SQLite text by tokenizing it and running a fixed chain of
    /// textual rewrites: N-prefixes, parameter case, CROSS APPLY (VALUES …), CONVERT, TOP, and
    /// alias = expr. A leading IF [NOT] EXISTS is split into a test and branches that are run
    /// separately. SQL Server parses and runs T-SQL itself, whereas here any form outside this
    /// chain reaches SQLite exactly as written.
    /// </summary>
    internal enum TokKind { Space, Comment, Word, Quoted, String, Number, Param, Punct }

    internal readonly struct Tok
    {
        public readonly TokKind Kind;
        public readonly string Text;
        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }
        public bool Is(string word) => (Kind == TokKind.Word || Kind == TokKind.Punct) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool Blank => Kind == TokKind.Space || Kind == TokKind.Comment;
        public override string ToString() => Text;
    }

    /// <summary>One statement text for SQLite, or an IF [NOT] EXISTS whose branch is chosen when it runs.</summary>
    internal sealed class TSqlBatch
    {
        public string Sql;            // what SQLite runs (when Condition is null)
        public string Condition;      // "SELECT [NOT] EXISTS (...)", run first
        public TSqlBatch Then, Else;  // Else may be null
        public HashSet<string> Parameters = new HashSet<string>(StringComparer.Ordinal); // lower-case names, without '@'
    }

    internal static class TSql
    {
        public static TSqlBatch Rewrite(string sql)
        {
            return RewriteTokens(Tokenize(sql ?? ""));
        }

        /// <summary>The @names (lower case, without '@') that a statement uses.</summary>
        public static HashSet<string> ParameterNames(string sql)
        {
            var names = new HashSet<string>(StringComparer.Ordinal);
            Params(Tokenize(sql ?? ""), names);
            return names;
        }

        static TSqlBatch RewriteTokens(List<Tok> t)
        {
            var batch = new TSqlBatch();
            // IF [NOT] EXISTS (query) statement [ELSE statement] -> decided at run time
            if (TrySplitIfExists(t, out var cond, out var thenPart, out var elsePart))
            {
                batch.Condition = Join(Simple(cond, batch.Parameters));
                batch.Then = RewriteTokens(thenPart);
                batch.Else = elsePart == null ? null : RewriteTokens(elsePart);
                batch.Parameters.UnionWith(batch.Then.Parameters);
                if (batch.Else != null) batch.Parameters.UnionWith(batch.Else.Parameters);
                return batch;
            }
            batch.Sql = Join(Simple(t, batch.Parameters));
            return batch;
        }

        static List<Tok> Simple(List<Tok> t, HashSet<string> parameters)
        {
            t = NPrefix(t);
            t = Params(t, parameters);
            t = CrossApplyValues(t);
            t = ConvertToCast(t);
            t = TopToLimit(t);
            t = AliasEquals(t);
            return t;
        }

        // ---------------------------------------------------------------- tokens

        public static List<Tok> Tokenize(string s)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Tok(TokKind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && At(s, i + 1) == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    list.Add(new Tok(TokKind.Comment, s.Substring(start, i - start)));
                }
                else if (c == '/' && At(s, i + 1) == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? s.Length : end + 2;
                    list.Add(new Tok(TokKind.Comment, s.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && At(s, i + 1) == '\''))
                {
                    i = c == '\'' ? i + 1 : i + 2;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && At(s, i + 1) == '\'') i += 2;
                        else if (s[i] == '\'') { i++; break; }
                        else i++;
                    }
                    list.Add(new Tok(TokKind.String, s.Substring(start, i - start)));
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close && At(s, i + 1) == close) i += 2;
                        else if (s[i] == close) { i++; break; }
                        else i++;
                    }
                    list.Add(new Tok(TokKind.Quoted, s.Substring(start, i - start)));
                }
                else if (c == '@')
                {
                    i++;
                    if (At(s, i) == '@') i++;
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    list.Add(new Tok(TokKind.Param, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && char.IsDigit(At(s, i + 1))))
                {
                    if (c == '0' && (At(s, i + 1) == 'x' || At(s, i + 1) == 'X'))
                    {
                        i += 2;
                        while (i < s.Length && Uri.IsHexDigit(s[i])) i++;
                    }
                    else
                    {
                        while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                        if ((At(s, i) == 'e' || At(s, i) == 'E') && (char.IsDigit(At(s, i + 1)) || ((At(s, i + 1) == '+' || At(s, i + 1) == '-') && char.IsDigit(At(s, i + 2)))))
                        {
                            i += 2;
                            while (i < s.Length && char.IsDigit(s[i])) i++;
                        }
                    }
                    list.Add(new Tok(TokKind.Number, s.Substring(start, i - start)));
                }
                else if (IsWordChar(c))
                {
                    while (i < s.Length && IsWordChar(s[i])) i++;
                    list.Add(new Tok(TokKind.Word, s.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||") i += 2; else i++;
                    list.Add(new Tok(TokKind.Punct, s.Substring(start, i - start)));
                }
            }
            return list;
        }

        static char At(string s, int i) => i < s.Length ? s[i] : '\0';
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$';

        public static string Join(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                // "+2Where" is one number and one keyword to SQL Server; SQLite needs a space between them
                if (i > 0 && t[i - 1].Kind == TokKind.Number && (t[i].Kind == TokKind.Word || t[i].Kind == TokKind.Quoted)) sb.Append(' ');
                sb.Append(t[i].Text);
            }
            return sb.ToString();
        }

        static Tok Sp => new Tok(TokKind.Space, " ");
        static Tok W(string w) => new Tok(TokKind.Word, w);
        static Tok P(string p) => new Tok(TokKind.Punct, p);

        static int NextSig(List<Tok> t, int i) { while (i < t.Count && t[i].Blank) i++; return i; }
        static int PrevSig(List<Tok> t, int i) { while (i >= 0 && t[i].Blank) i--; return i; }

        /// <summary>Index of the ')' that closes the '(' at <paramref name="open"/>, or -1.</summary>
        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")") && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>Ranges [from, to) between top-level commas of t[from..to).</summary>
        static List<(int from, int to)> SplitCommas(List<Tok> t, int from, int to)
        {
            var parts = new List<(int, int)>();
            int depth = 0, start = from;
            for (int i = from; i < to; i++)
            {
                if (t[i].Is("(")) depth++;
                else if (t[i].Is(")")) depth--;
                else if (depth == 0 && t[i].Is(","))
                {
                    parts.Add((start, i));
                    start = i + 1;
                }
            }
            parts.Add((start, to));
            return parts;
        }

        static List<Tok> Slice(List<Tok> t, int from, int to) => t.GetRange(from, Math.Max(0, to - from));

        static List<Tok> Trim(List<Tok> t)
        {
            int a = 0, b = t.Count;
            while (a < b && t[a].Blank) a++;
            while (b > a && t[b - 1].Blank) b--;
            return Slice(t, a, b);
        }

        // ---------------------------------------------------------------- rewrites

        // N'text' -> 'text' (SQLite strings are Unicode already)
        static List<Tok> NPrefix(List<Tok> t) =>
            t.Select(k => k.Kind == TokKind.String && (k.Text[0] == 'N' || k.Text[0] == 'n') ? new Tok(TokKind.String, k.Text.Substring(1)) : k).ToList();

        // @Name -> @name: SQL Server matches parameter names without regard to case, SQLite does not
        static List<Tok> Params(List<Tok> t, HashSet<string> names)
        {
            var r = new List<Tok>(t.Count);
            foreach (var k in t)
            {
                if (k.Kind == TokKind.Param && !k.Text.StartsWith("@@", StringComparison.Ordinal) && k.Text.Length > 1)
                {
                    string name = k.Text.Substring(1).ToLowerInvariant();
                    names.Add(name);
                    r.Add(new Tok(TokKind.Param, "@" + name));
                }
                else r.Add(k);
            }
            return r;
        }

        // CONVERT(type, expr[, style]) -> CAST(expr AS INTEGER|REAL|TEXT)
        static List<Tok> ConvertToCast(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("CONVERT")) continue;
                int open = NextSig(t, i + 1);
                if (open >= t.Count || !t[open].Is("(")) continue;
                int close = Close(t, open);
                if (close < 0) continue;
                var args = SplitCommas(t, open + 1, close);
                if (args.Count < 2) continue;
                // Only args[0] and args[1] are read, so a third style argument is dropped. SQL
                // Server formats dates and numbers by that style; here the value is cast as it
                // stands.
                string type = Join(Trim(Slice(t, args[0].from, args[0].to)));
                var repl = new List<Tok> { W("CAST"), P("(") };
                repl.AddRange(Trim(Slice(t, args[1].from, args[1].to)));
                repl.Add(Sp); repl.Add(W("AS")); repl.Add(Sp); repl.Add(W(CastType(type))); repl.Add(P(")"));
                t.RemoveRange(i, close - i + 1);
                t.InsertRange(i, repl);
            }
            return t;
        }

        static string CastType(string sqlServerType)
        {
            string b = sqlServerType.Split('(')[0].Trim().Trim('[', ']').ToLowerInvariant();
            // Only the base type name before '(' is checked. datetime, date, varchar and every
            // other unlisted type fall to TEXT, and decimal and money fall to REAL, a floating
            // type. SQL Server instead returns the named type with its precision:
            // CONVERT(decimal(10,2), x) becomes CAST(x AS REAL) here and keeps every digit, where
            // SQL Server rounds to two places.
            switch (b)
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": return "INTEGER";
                case "float": case "real": case "decimal": case "numeric": case "money": case "smallmoney": return "REAL";
                default: return "TEXT";
            }
        }

        // SELECT TOP(n) | TOP n ... -> SELECT ... LIMIT n (at the end of that SELECT, subqueries included)
        static List<Tok> TopToLimit(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int j = NextSig(t, i + 1);
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j = NextSig(t, j + 1);
                if (j >= t.Count || !t[j].Is("TOP")) continue;
                int k = NextSig(t, j + 1);
                if (k >= t.Count) continue;
                List<Tok> count;
                int last;
                if (t[k].Is("("))
                {
                    last = Close(t, k);
                    if (last < 0) continue;
                    count = Trim(Slice(t, k + 1, last));
                }
                else { count = new List<Tok> { t[k] }; last = k; }
                int after = last + 1;
                if (after < t.Count && t[after].Kind == TokKind.Space) after++;
                t.RemoveRange(j, after - j);
                // the SELECT ends at the ')' that closes its parenthesis, at a ';', or at the end
                int end = t.Count, depth = 0;
                for (int m = j; m < t.Count; m++)
                {
                    if (t[m].Is("(")) depth++;
                    else if (t[m].Is(")")) { if (depth == 0) { end = m; break; } depth--; }
                    else if (depth == 0 && t[m].Is(";")) { end = m; break; }
                }
                while (end > j && t[end - 1].Blank) end--;
                var limit = new List<Tok> { Sp, W("LIMIT"), Sp };
                limit.AddRange(count);
                t.InsertRange(end, limit);
            }
            return t;
        }

        // SELECT alias = expr, ... -> SELECT expr AS alias, ...
        static List<Tok> AliasEquals(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                int start = i + 1;
                int j = NextSig(t, start);
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) start = j + 1;
                int end = t.Count, depth = 0;
                for (int m = start; m < t.Count; m++)
                {
                    if (t[m].Is("(")) depth++;
                    else if (t[m].Is(")")) { if (depth == 0) { end = m; break; } depth--; }
                    else if (depth == 0 && (t[m].Is(";") || t[m].Is("FROM") || t[m].Is("WHERE") || t[m].Is("INTO") || t[m].Is("UNION")
                                            || t[m].Is("GROUP") || t[m].Is("ORDER") || t[m].Is("HAVING") || t[m].Is("LIMIT")))
                    { end = m; break; }
                }
                var items = SplitCommas(t, start, end);
                var list = new List<Tok>();
                for (int n = 0; n < items.Count; n++)
                {
                    if (n > 0) list.Add(P(","));
                    var item = Slice(t, items[n].from, items[n].to);
                    int a = NextSig(item, 0);
                    int eq = a < item.Count ? NextSig(item, a + 1) : item.Count;
                    if (a < item.Count && (item[a].Kind == TokKind.Word || item[a].Kind == TokKind.Quoted) && eq < item.Count && item[eq].Is("="))
                    {
                        var expr = Trim(Slice(item, eq + 1, item.Count));
                        int tail = item.Count; while (tail > 0 && item[tail - 1].Blank) tail--;
                        list.AddRange(Slice(item, 0, a));          // leading space
                        list.AddRange(expr);
                        list.Add(Sp); list.Add(W("AS")); list.Add(Sp); list.Add(item[a]);
                        list.AddRange(Slice(item, tail, item.Count)); // trailing space
                    }
                    else list.AddRange(item);
                }
                t.RemoveRange(start, end - start);
                t.InsertRange(start, list);
            }
            return t;
        }

        // FROM src CROSS APPLY (VALUES (a1, b1), (a2, b2)) x(A, B) -> FROM (SELECT a1 AS A, b1 AS B FROM src UNION ALL SELECT a2, b2 FROM src) x
        static List<Tok> CrossApplyValues(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("CROSS")) continue;
                int apply = NextSig(t, i + 1);
                if (apply >= t.Count || !t[apply].Is("APPLY")) continue;
                int open = NextSig(t, apply + 1);
                if (open >= t.Count || !t[open].Is("(")) continue;
                int values = NextSig(t, open + 1);
                if (values >= t.Count || !t[values].Is("VALUES")) continue;
                int close = Close(t, open);
                if (close < 0) continue;
                int alias = NextSig(t, close + 1);
                if (alias < t.Count && t[alias].Is("AS")) alias = NextSig(t, alias + 1);
                if (alias >= t.Count || (t[alias].Kind != TokKind.Word && t[alias].Kind != TokKind.Quoted)) continue;
                int colsOpen = NextSig(t, alias + 1);
                if (colsOpen >= t.Count || !t[colsOpen].Is("(")) continue;
                int colsClose = Close(t, colsOpen);
                if (colsClose < 0) continue;
                // the source is what stands between FROM and CROSS, at the same depth
                int from = -1, depth = 0;
                for (int m = i - 1; m >= 0; m--)
                {
                    if (t[m].Is(")")) depth++;
                    else if (t[m].Is("(")) { if (depth == 0) break; depth--; }
                    else if (depth == 0 && t[m].Is("FROM")) { from = m; break; }
                }
                if (from < 0) continue;
                var source = Trim(Slice(t, from + 1, i));
                var cols = SplitCommas(t, colsOpen + 1, colsClose).Select(r => Trim(Slice(t, r.from, r.to))).ToList();
                var rows = SplitCommas(t, values + 1, close);
                // Each row becomes a SELECT of the VALUES expressions only, and it replaces the
                // whole FROM source. The outer query therefore sees alias x and its columns but no
                // longer src's own alias or columns, which SQL Server's CROSS APPLY leaves in
                // scope.
                var sub = new List<Tok> { Sp, P("(") };
                for (int r = 0; r < rows.Count; r++)
                {
                    var row = Trim(Slice(t, rows[r].from, rows[r].to));
                    if (row.Count < 2 || !row[0].Is("(")) { sub = null; break; }
                    var exprs = SplitCommas(row, 1, row.Count - 1);
                    if (r > 0) { sub.Add(Sp); sub.Add(W("UNION")); sub.Add(Sp); sub.Add(W("ALL")); sub.Add(Sp); }
                    sub.Add(W("SELECT")); sub.Add(Sp);
                    for (int c = 0; c < exprs.Count; c++)
                    {
                        if (c > 0) { sub.Add(P(",")); sub.Add(Sp); }
                        sub.AddRange(Trim(Slice(row, exprs[c].from, exprs[c].to)));
                        if (c < cols.Count) { sub.Add(Sp); sub.Add(W("AS")); sub.Add(Sp); sub.AddRange(cols[c]); }
                    }
                    sub.Add(Sp); sub.Add(W("FROM")); sub.Add(Sp); sub.AddRange(source);
                }
                if (sub == null) continue;
                sub.Add(P(")")); sub.Add(Sp); sub.Add(t[alias]);
                t.RemoveRange(from + 1, colsClose - from);
                t.InsertRange(from + 1, sub);
                i = from;
            }
            return t;
        }

        // IF [NOT] EXISTS (query) stmt [ELSE stmt]: split into the test and the two branches
        static bool TrySplitIfExists(List<Tok> t, out List<Tok> cond, out List<Tok> thenPart, out List<Tok> elsePart)
        {
            cond = thenPart = elsePart = null;
            int i = NextSig(t, 0);
            if (i >= t.Count || !t[i].Is("IF")) return false;
            int j = NextSig(t, i + 1);
            bool not = j < t.Count && t[j].Is("NOT");
            if (not) j = NextSig(t, j + 1);
            if (j >= t.Count || !t[j].Is("EXISTS")) return false;
            int open = NextSig(t, j + 1);
            if (open >= t.Count || !t[open].Is("(")) return false;
            int close = Close(t, open);
            if (close < 0) return false;
            cond = new List<Tok> { W("SELECT"), Sp };
            if (not) { cond.Add(W("NOT")); cond.Add(Sp); }
            cond.Add(W("EXISTS"));
            cond.AddRange(Slice(t, open, close + 1));
            // the ELSE that belongs to the IF stands outside parentheses and CASE ... END
            int depth = 0, cases = 0, els = -1;
            for (int m = close + 1; m < t.Count; m++)
            {
                if (t[m].Is("(")) depth++;
                else if (t[m].Is(")")) depth--;
                else if (t[m].Is("CASE")) cases++;
                else if (t[m].Is("END") && cases > 0) cases--;
                else if (depth == 0 && cases == 0 && t[m].Is("ELSE")) { els = m; break; }
            }
            thenPart = Unwrap(Slice(t, close + 1, els < 0 ? t.Count : els));
            elsePart = els < 0 ? null : Unwrap(Slice(t, els + 1, t.Count));
            return true;
        }

        // BEGIN stmt END -> stmt
        static List<Tok> Unwrap(List<Tok> t)
        {
            var s = Trim(t);
            if (s.Count >= 2 && s[0].Is("BEGIN") && s[s.Count - 1].Is("END")) return Trim(Slice(s, 1, s.Count - 1));
            return s;
        }
    }
}
