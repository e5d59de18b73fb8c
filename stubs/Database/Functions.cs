// Stands in for the built-in functions of Access (Jet) and SQL Server that the program's SQL calls,
// registered with SQLite by Sql.Open. Dates arrive as the stored text 'yyyy-MM-dd HH:mm:ss'.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Stubs.Database
{
    static class Functions
    {
        public static readonly Type[] All = { typeof(CCur), typeof(CStr), typeof(DatePart), typeof(DateName), typeof(Year), typeof(Month), typeof(Format),
            typeof(ConvertTo), typeof(CharIndex), typeof(Len), typeof(Left), typeof(Right), typeof(IsNumeric), typeof(Val), typeof(Last), typeof(Number) };
    }

    static class Arg
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public static DateTime Date(object o) { return o is DateTime ? (DateTime)o : DateTime.Parse(Convert.ToString(o, Inv), Inv); }
        public static bool IsNull(object o) { return o == null || o is DBNull; }
        public static object Part(string part, object d)
        {
            if (IsNull(d)) return null;
            DateTime t = Date(d);
            switch (part.Trim('\'').ToLowerInvariant())
            {
                case "yyyy": case "yy": case "year": return t.Year;
                case "m": case "mm": case "month": return t.Month;
                case "q": case "qq": case "quarter": return (t.Month + 2) / 3;
                case "h": case "hh": case "hour": return t.Hour;
                default: return t.Day;
            }
        }
    }

    [SqliteFunction(Name = "ccur", Arguments = 1, FuncType = FunctionType.Scalar)]
    class CCur : SqliteFunction { public override object Invoke(object[] a) { return Arg.IsNull(a[0]) ? null : (object)Convert.ToDecimal(a[0], Arg.Inv); } }

    [SqliteFunction(Name = "cstr", Arguments = 1, FuncType = FunctionType.Scalar)]
    class CStr : SqliteFunction { public override object Invoke(object[] a) { return Arg.IsNull(a[0]) ? null : Convert.ToString(a[0], Arg.Inv); } }

    /// <summary>Access DatePart('m'|'yyyy'|..., d) and T-SQL DATEPART(MONTH, d).</summary>
    [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
    class DatePart : SqliteFunction { public override object Invoke(object[] a) { return Arg.Part((string)a[0], a[1]); } }

    /// <summary>T-SQL DATENAME: the month's name, otherwise the part as text.</summary>
    [SqliteFunction(Name = "datename", Arguments = 2, FuncType = FunctionType.Scalar)]
    class DateName : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            string p = ((string)a[0]).Trim('\'').ToLowerInvariant();
            if (Arg.IsNull(a[1])) return null;
            return p == "month" || p == "mm" || p == "m" ? Arg.Date(a[1]).ToString("MMMM", Arg.Inv) : Convert.ToString(Arg.Part(p, a[1]), Arg.Inv);
        }
    }

    [SqliteFunction(Name = "year", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Year : SqliteFunction { public override object Invoke(object[] a) { return Arg.Part("yyyy", a[0]); } }

    [SqliteFunction(Name = "month", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Month : SqliteFunction { public override object Invoke(object[] a) { return Arg.Part("m", a[0]); } }

    /// <summary>
    /// Access Format(value, pattern) as it runs on Thai Windows: dates in the Thai (Buddhist) calendar,
    /// so Format(BillDate,'yyyy') gives 2567 for 2024. 'm' is the month unless the pattern has hours.
    /// </summary>
    [SqliteFunction(Name = "format", Arguments = 2, FuncType = FunctionType.Scalar)]
    class Format : SqliteFunction
    {
        static readonly CultureInfo Thai = new CultureInfo("th-TH");
        public override object Invoke(object[] a)
        {
            if (Arg.IsNull(a[0])) return null;
            string f = Convert.ToString(a[1], Arg.Inv).Replace('Y', 'y').Replace('D', 'd');
            if (a[0] is string && Regex.IsMatch((string)a[0], @"^\d{4}-\d\d-\d\d"))
                return Arg.Date(a[0]).ToString(f.Contains("h") ? f.Replace('n', 'm') : f.Replace('m', 'M'), Thai);
            return Convert.ToDecimal(a[0], Arg.Inv).ToString(f, Arg.Inv);
        }
    }

    /// <summary>T-SQL CONVERT('VARCHAR(n)', value, style): text of the date in the style, cut to n.</summary>
    [SqliteFunction(Name = "convert", Arguments = -1, FuncType = FunctionType.Scalar)]
    class ConvertTo : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            string type = ((string)a[0]).ToUpperInvariant();
            if (Arg.IsNull(a[1])) return null;
            if (!type.Contains("CHAR")) return a[1];
            string s = Convert.ToString(a[1], Arg.Inv);
            if (a.Length > 2 && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d"))
            {
                string style = Convert.ToString(a[2], Arg.Inv);
                s = Arg.Date(s).ToString(style == "102" ? "yyyy.MM.dd" : style == "103" ? "dd/MM/yyyy" : style == "112" ? "yyyyMMdd" : "yyyy-MM-dd HH:mm:ss", Arg.Inv);
            }
            Match m = Regex.Match(type, @"\((\d+)\)");
            int n = m.Success ? int.Parse(m.Groups[1].Value) : s.Length;
            return s.Length > n ? s.Substring(0, n) : s;
        }
    }

    /// <summary>T-SQL CHARINDEX(find, text): 1-based position, 0 when absent.</summary>
    [SqliteFunction(Name = "charindex", Arguments = 2, FuncType = FunctionType.Scalar)]
    class CharIndex : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.IsNull(a[0]) || Arg.IsNull(a[1])) return null;
            return Convert.ToString(a[1], Arg.Inv).IndexOf(Convert.ToString(a[0], Arg.Inv), StringComparison.Ordinal) + 1;
        }
    }

    [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Len : SqliteFunction { public override object Invoke(object[] a) { return Arg.IsNull(a[0]) ? null : (object)Convert.ToString(a[0], Arg.Inv).Length; } }

    [SqliteFunction(Name = "acc_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    class Left : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.IsNull(a[0])) return null;
            string s = Convert.ToString(a[0], Arg.Inv); int n = Convert.ToInt32(a[1]);
            return s.Substring(0, Math.Max(0, Math.Min(n, s.Length)));
        }
    }

    [SqliteFunction(Name = "acc_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    class Right : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (Arg.IsNull(a[0])) return null;
            string s = Convert.ToString(a[0], Arg.Inv); int n = Math.Max(0, Math.Min(Convert.ToInt32(a[1]), s.Length));
            return s.Substring(s.Length - n);
        }
    }

    [SqliteFunction(Name = "isnumeric", Arguments = 1, FuncType = FunctionType.Scalar)]
    class IsNumeric : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            double d;
            return !Arg.IsNull(a[0]) && double.TryParse(Convert.ToString(a[0], Arg.Inv), NumberStyles.Any, Arg.Inv, out d) ? 1 : 0;
        }
    }

    /// <summary>Access Val: the number at the start of the text, 0 when there is none.</summary>
    [SqliteFunction(Name = "val", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Val : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            Match m = Regex.Match(Arg.IsNull(a[0]) ? "" : Convert.ToString(a[0], Arg.Inv).Replace(" ", ""), @"^[-+]?\d*\.?\d+");
            return m.Success ? double.Parse(m.Value, Arg.Inv) : 0.0;
        }
    }

    /// <summary>
    /// A parameter that a number is ordered against (Translate wraps it): Jet and SQL Server compare a number with
    /// numeric text as numbers, SQLite puts every number before every text. Other values stay as they are.
    /// </summary>
    [SqliteFunction(Name = "acc_number", Arguments = 1, FuncType = FunctionType.Scalar)]
    class Number : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            double d;
            return a[0] is string && double.TryParse((string)a[0], NumberStyles.Float, Arg.Inv, out d) ? d : a[0];
        }
    }

    /// <summary>Access Last(x): the value of the last row of the group.</summary>
    [SqliteFunction(Name = "last", Arguments = 1, FuncType = FunctionType.Aggregate)]
    class Last : SqliteFunction
    {
        public override void Step(object[] a, int stepNumber, ref object contextData) { contextData = a[0]; }
        public override object Final(object contextData) { return contextData; }
    }
}
