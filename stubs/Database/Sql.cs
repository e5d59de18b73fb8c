// Stands in for the Access (Jet/OLE DB) and SQL Server engines: opens a SQLite file through
// Mono.Data.Sqlite, rewrites the Access and T-SQL forms the program writes into SQLite's dialect,
// and reads results into plain DataTables (no keys or constraints, as the program adds rows freely).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.Database
{
    public static class Sql
    {
        static bool registered;

        /// <summary>Opens (and creates when missing) the database file.</summary>
        public static SqliteConnection Open(string path)
        {
            if (!registered)
            {
                foreach (Type t in Functions.All) SqliteFunction.RegisterFunction(t);
                registered = true;
            }
            string dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            var conn = new SqliteConnection("Data Source=" + path);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Reads one result set into a plain table. SQLite types each value on its own, so a computed
        /// column (SUM, IIF, UNION) can mix integers, reals and text: the column takes the widest type
        /// met, and a computed column of date text (CAST(#date# ...), a UNION of dates) is a date column.
        /// 64-bit integers become Int32 as Jet and SQL Server give them; "Name:1", SQLite's name for a
        /// column repeated inside a parenthesised join, becomes "Name"; a repeated name gets a number.
        /// </summary>
        public static DataTable Fill(IDataReader r)
        {
            int n = r.FieldCount;
            var dt = new DataTable();
            var types = new List<Type>[n];
            for (int i = 0; i < n; i++)
            {
                string name = Regex.Replace(r.GetName(i), @":\d+$", ""), c = name;
                for (int k = 1; dt.Columns.Contains(c); k++) c = name + k;
                dt.Columns.Add(c);
                types[i] = new List<Type> { r.GetFieldType(i) };
            }
            var rows = new List<object[]>();
            while (r.Read())
            {
                object[] v = new object[n];
                r.GetValues(v);
                for (int i = 0; i < n; i++)
                {
                    if (v[i] is long) v[i] = Convert.ToInt32(v[i]);
                    if (!(v[i] is DBNull) && !types[i].Contains(v[i].GetType())) types[i].Add(v[i].GetType());
                }
                rows.Add(v);
            }
            for (int i = 0; i < n; i++)
            {
                List<Type> t = types[i].Where(x => x != typeof(object) && x != typeof(DBNull)).Select(x => x == typeof(long) ? typeof(int) : x).Distinct().ToList();
                bool numeric = t.All(x => Type.GetTypeCode(x) >= TypeCode.SByte && Type.GetTypeCode(x) <= TypeCode.Decimal);
                bool date = t.All(x => x == typeof(DateTime) || x == typeof(string)) && (t.Contains(typeof(DateTime))
                    || t.Count == 1 && r.GetDataTypeName(i) == "" && rows.All(v => !(v[i] is string) || Regex.IsMatch((string)v[i], @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$")));
                dt.Columns[i].DataType = t.Count == 0 ? typeof(object) : date ? typeof(DateTime) : t.Count == 1 ? t[0]
                    : numeric ? (t.Contains(typeof(decimal)) ? typeof(decimal) : typeof(double)) : typeof(object);
            }
            dt.BeginLoadData();
            foreach (object[] v in rows)
            {
                for (int i = 0; i < n; i++)
                    if (v[i] is string && dt.Columns[i].DataType == typeof(DateTime)) v[i] = DateTime.Parse((string)v[i], CultureInfo.InvariantCulture);
                dt.LoadDataRow(v, true);
            }
            dt.EndLoadData();
            return dt;
        }

        /// <summary>Reads every result set of a batch `a;b;...` into one DataSet (Table, Table1, ...).</summary>
        public static DataSet FillSet(IDataReader r)
        {
            var ds = new DataSet();
            do
            {
                DataTable dt = Fill(r);
                dt.TableName = ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count;
                ds.Tables.Add(dt);
            } while (r.NextResult());
            r.Close();
            return ds;
        }

        #region Translate
        enum K { Str, Word, Num, Space, Punct }
        class Tok { public K k; public string s; public Tok(K k, string s) { this.k = k; this.s = s; } }

        static List<Tok> Tokens(string sql)
        {
            var list = new List<Tok>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i]; int j = i + 1; K k = K.Punct;
                if (c == '\'')
                {
                    k = K.Str;
                    while (j < sql.Length && !(sql[j] == '\'' && (j + 1 >= sql.Length || sql[j + 1] != '\''))) j += sql[j] == '\'' ? 2 : 1;
                    j++;
                }
                else if (c == '#')
                {
                    int e = sql.IndexOf('#', j);
                    if (e > 0 && Regex.IsMatch(sql.Substring(j, e - j), @"^\s*\d{1,4}[/-]\d{1,2}[/-]\d{1,4}"))
                    { list.Add(new Tok(K.Str, "'" + AccessDate(sql.Substring(j, e - j)) + "'")); i = e + 1; continue; }
                }
                else if (char.IsWhiteSpace(c)) { k = K.Space; while (j < sql.Length && char.IsWhiteSpace(sql[j])) j++; }
                else if (char.IsDigit(c)) { k = K.Num; while (j < sql.Length && (char.IsDigit(sql[j]) || sql[j] == '.')) j++; }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '[')
                {
                    k = K.Word;
                    if (c == '[') j = sql.IndexOf(']', i) + 1;
                    else while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    if (j <= i) j = sql.Length;
                }
                list.Add(new Tok(k, sql.Substring(i, Math.Min(j, sql.Length) - i)));
                i = j;
            }
            return list;
        }

        /// <summary>#M/D/Y [time]# as Access reads it: month first unless that is no date; Buddhist years are moved back.</summary>
        static string AccessDate(string s)
        {
            string[] p = s.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string[] d = p[0].Split('/', '-');
            int a = int.Parse(d[0]), b = int.Parse(d[1]), y = int.Parse(d[2]);
            if (a > 999) { y = a; a = b; b = int.Parse(d[2]); }
            if (a > 12) { int t = a; a = b; b = t; }
            if (y > 2400) y -= 543;
            TimeSpan time = TimeSpan.Zero;
            if (p.Length > 1)
            {
                string ts = p[p.Length - 1];
                if (p.Length > 2 && (ts == "AM" || ts == "PM")) ts = p[p.Length - 2] + " " + ts;
                DateTime t;
                if (DateTime.TryParse(ts, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) time = t.TimeOfDay;
            }
            return new DateTime(y, a, b).Add(time).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        static int Next(List<Tok> t, int i) { i++; while (i < t.Count && t[i].k == K.Space) i++; return i; }
        static int Prev(List<Tok> t, int i) { i--; while (i >= 0 && t[i].k == K.Space) i--; return i; }
        static bool Is(List<Tok> t, int i, string s) { return i >= 0 && i < t.Count && string.Equals(t[i].s, s, StringComparison.OrdinalIgnoreCase); }
        /// <summary>Index of the `)` closing the `(` at open, and of the top-level commas between.</summary>
        static int Close(List<Tok> t, int open, List<int> commas)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].s == "(") depth++;
                else if (t[i].s == ")" && --depth == 0) return i;
                else if (t[i].s == "," && depth == 1 && commas != null) commas.Add(i);
            }
            return t.Count - 1;
        }

        /// <summary>
        /// Rewrites the Access and T-SQL forms the code writes: #date# and 'yyyy-MM-ddThh:mm:ss.000'
        /// literals, ISNULL with one or two arguments, Left/Right, TOP n, + next to a text literal,
        /// / (always a division with fractions in Access),
        /// CONVERT(type, x, style), DATEPART/DATENAME(month, x), COLLATE Thai_..., CAST(x AS DATETIME),
        /// `?` markers and a parameter after &lt; &gt; &lt;= &gt;= (acc_number);
        /// an earlier alias of the same select list used in a later expression (Aliases);
        /// Table.* as the table's columns under their own names (SQLite names a column repeated inside a
        /// bracketed join "Name:1", which an outer query can't find); the nested join form (Nest).
        /// The Access functions themselves are registered below.
        /// </summary>
        public static string Translate(string sql, SqliteConnection conn = null)
        {
            List<Tok> t = Aliases(Tokens(sql));
            int marks = 0;
            for (int i = 0; i < t.Count; i++)
            {
                Tok x = t[i];
                int n = Next(t, i);
                int p = Prev(t, i);
                if (x.s == "?") x.s = "@__p" + (++marks);
                if (x.s.StartsWith("@") && (Is(t, p, "<") || Is(t, p, ">") && !Is(t, p - 1, "<") || Is(t, p, "=") && (Is(t, p - 1, "<") || Is(t, p - 1, ">"))))
                    x.s = "acc_number(" + x.s + ")";
                else if (x.k == K.Str) x.s = Regex.Replace(x.s, @"^'(\d{4}-\d\d-\d\d)T(\d\d:\d\d:\d\d)(\.\d+)?'$", "'$1 $2'");
                else if (x.s == "/") x.s = "*1.0/";
                else if (x.s == "+" && (n < t.Count && t[n].k == K.Str || Prev(t, i) >= 0 && t[Prev(t, i)].k == K.Str)) x.s = "||";
                else if (x.k != K.Word) continue;
                else if (Is(t, n, "("))
                {
                    var commas = new List<int>();
                    int close = Close(t, n, commas);
                    string f = x.s.ToUpperInvariant();
                    if (f == "ISNULL" && commas.Count == 0) { x.s = ""; t[close].s = " IS NULL)"; }
                    else if (f == "ISNULL") x.s = "ifnull";
                    else if (f == "LEFT" || f == "RIGHT") x.s = "acc_" + f;
                    else if (f == "CONVERT" && commas.Count > 0) Quote(t, n + 1, commas[0]);
                    else if ((f == "DATEPART" || f == "DATENAME") && t[Next(t, n)].k == K.Word) Quote(t, n + 1, commas.Count > 0 ? commas[0] : close);
                }
                else if (conn != null && Is(t, n, ".") && Is(t, Next(t, n), "*"))
                {
                    var cols = new List<string>();
                    using (var c = new SqliteCommand("PRAGMA table_info(" + x.s + ")", conn))
                    using (IDataReader r = c.ExecuteReader()) while (r.Read()) cols.Add(x.s + ".[" + r["name"] + "] AS [" + r["name"] + "]");
                    if (cols.Count > 0) { x.s = string.Join(", ", cols); t[n].s = ""; t[Next(t, n)].s = ""; }
                }
                else if (Is(t, i, "COLLATE") && !Regex.IsMatch(t[n].s, "^(NOCASE|BINARY|RTRIM)$", RegexOptions.IgnoreCase)) { x.s = ""; t[n].s = ""; }
                else if (Is(t, i, "AS") && Is(t, n, "DATETIME") && Is(t, Next(t, n), ")")) t[n].s = "TEXT";
                else if (Is(t, i, "TOP") && (Is(t, Prev(t, i), "SELECT") || Is(t, Prev(t, i), "DISTINCT")) && n < t.Count && t[n].k == K.Num)
                {
                    string limit = " LIMIT " + t[n].s;
                    x.s = ""; t[n].s = "";
                    int depth = 0, j = n + 1;
                    for (; j < t.Count; j++)
                    {
                        if (t[j].s == "(") depth++;
                        else if (t[j].s == ")" && --depth < 0 || t[j].s == ";" && depth == 0) break;
                    }
                    if (j < t.Count) t[j].s = limit + t[j].s; else t.Add(new Tok(K.Space, limit));
                }
            }
            Nest(t);
            var sb = new StringBuilder();
            foreach (Tok x in t) sb.Append(x.s);
            return sb.ToString();
        }

        /// <summary>
        /// Jet lets a select-list expression use an alias defined earlier in the same list; SQLite does not,
        /// so such a use becomes (the alias's expression). An alias whose expression names itself, as in
        /// Sum(Quantity) AS Quantity, stands for a column of that name and is left alone.
        /// </summary>
        static List<Tok> Aliases(List<Tok> t)
        {
            var uses = new Dictionary<int, List<Tok>>();
            for (int s = 0; s < t.Count; s++)
            {
                if (!Is(t, s, "SELECT")) continue;
                var aliases = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
                for (int i = s + 1, start = i, depth = 0; i <= t.Count; i++)
                {
                    bool end = i == t.Count || depth == 0 && (t[i].s == ")" || t[i].s == ";" || Is(t, i, "FROM") || Is(t, i, "INTO") || Is(t, i, "UNION"));
                    if (end || depth == 0 && t[i].s == ",")
                    {
                        int name = Prev(t, i), stop = Is(t, Prev(t, name), "AS") && t[name].k == K.Word ? Prev(t, name) : i;
                        var expr = new List<Tok>();
                        for (int j = start; j < stop; j++)
                        {
                            List<Tok> e;
                            if (t[j].k == K.Word && aliases.TryGetValue(t[j].s.Trim('[', ']'), out e) && !Is(t, Prev(t, j), ".") && !Is(t, Next(t, j), ".") && !Is(t, Next(t, j), "("))
                                uses[j] = e;
                            if (uses.TryGetValue(j, out e)) expr.AddRange(e); else expr.Add(new Tok(t[j].k, t[j].s));
                        }
                        string alias = t[name].s.Trim('[', ']');
                        if (stop < i && !expr.Any(x => x.k == K.Word && string.Equals(x.s.Trim('[', ']'), alias, StringComparison.OrdinalIgnoreCase)))
                        {
                            expr.Insert(0, new Tok(K.Punct, "("));
                            expr.Add(new Tok(K.Punct, ")"));
                            aliases[alias] = expr;
                        }
                        start = i + 1;
                        if (end) break;
                    }
                    if (t[i].s == "(") depth++;
                    else if (t[i].s == ")") depth--;
                }
            }
            var list = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
                if (uses.ContainsKey(i)) list.AddRange(uses[i].Select(x => new Tok(x.k, x.s))); else list.Add(t[i]);
            return list;
        }

        /// <summary>
        /// T-SQL and Jet read `A JOIN B JOIN C ON c1 ON c2` as `A JOIN (B JOIN C ON c1) ON c2`: a join whose
        /// table is followed by another join gets its brackets up to the ON left over once the inner joins took theirs.
        /// </summary>
        static void Nest(List<Tok> t)
        {
            var open = new List<int>(); var close = new List<int>();
            for (int i = 0; i < t.Count; i++)
            {
                if (!Is(t, i, "JOIN")) continue;
                int o = Next(t, i), e = Next(t, Is(t, o, "(") ? Close(t, o, null) : o);
                if (Is(t, e, "AS")) e = Next(t, Next(t, e));
                if (!Regex.IsMatch(e < t.Count ? t[e].s : "", "^(LEFT|RIGHT|INNER|FULL|JOIN)$", RegexOptions.IgnoreCase)) continue;
                for (int j = e, depth = 0, joins = 0; j < t.Count && depth >= 0; j++)
                {
                    if (t[j].s == "(") depth++;
                    else if (t[j].s == ")") depth--;
                    else if (depth == 0 && Is(t, j, "JOIN")) joins++;
                    else if (depth == 0 && Is(t, j, "ON") && joins-- == 0) { open.Add(o); close.Add(j); break; }
                }
            }
            foreach (int o in open) t[o].s = "(" + t[o].s;
            foreach (int c in close) t[c].s = ")" + t[c].s;
        }
        /// <summary>Turns the tokens from..to (exclusive) into one text literal, e.g. VARCHAR(4) or month.</summary>
        static void Quote(List<Tok> t, int from, int to)
        {
            var sb = new StringBuilder();
            for (int i = from; i < to; i++) { sb.Append(t[i].s); t[i].s = ""; }
            t[from].s = "'" + sb.ToString().Trim() + "'";
        }
        #endregion
    }
}
