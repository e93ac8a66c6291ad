// Stand-in for SQL Server, used because no SQL Server can be had here: start-up, databases (SQLite files), schema scripts, value conversions.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class Server
{
    public string DataDir;
    public List<string> SchemaDirs = new();
    readonly Dictionary<string, object> gates = new(StringComparer.OrdinalIgnoreCase);

    static int Main(string[] args)
    {
        var s = new Server { DataDir = "data" };
        int port = 1433;
        for (int i = 0; i < args.Length; i++)
        {
            string a = args[i], v = i + 1 < args.Length ? args[i + 1] : null;
            if (a == "--port" && v != null) { port = int.Parse(v, CultureInfo.InvariantCulture); i++; }
            else if (a == "--data" && v != null) { s.DataDir = v; i++; }
            else if (a == "--schemas" && v != null) { s.SchemaDirs.Add(v); i++; }
            else { Console.Error.WriteLine("usage: SqlServer --port N --data DIR --schemas DIR [--schemas DIR2 ...]"); return 2; }
        }
        Directory.CreateDirectory(s.DataDir);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.Out.WriteLine($"listening on 127.0.0.1:{port}");
        Console.Out.Flush();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new TdsConnection(client, s).Run()) { IsBackground = true }.Start();
        }
    }

    /// <summary>Opens the database's SQLite file, creating it from the schema scripts the first time.</summary>
    public Session Open(string db, IOut output, int spid, bool views = true)
    {
        string safe = string.Concat(db.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c));
        string path = Path.Combine(DataDir, safe + ".db");
        object gate;
        lock (gates) { if (!gates.TryGetValue(db, out gate)) gates[db] = gate = new object(); }
        lock (gate)
        {
            // A database with no file yet is created here and filled from the schema scripts,
            // whereas SQL Server refuses a login or USE for a database that does not exist.
            bool fresh = !File.Exists(path);
            var session = new Session(path, db, output, spid) { Server = this };
            if (fresh)
            {
                session.Prepare(true);
                LoadSchemas(db, session);
            }
            return fresh || !views ? session : session.RestoreViews();
        }
    }

    void LoadSchemas(string db, Session session)
    {
        foreach (var dir in SchemaDirs)
        {
            if (!Directory.Exists(dir)) continue;
            var files = new List<string>();
            string main = Path.Combine(dir, db + ".sql");
            if (File.Exists(main)) files.Add(main);
            files.AddRange(Directory.GetFiles(dir, db + ".*.sql").Where(f => Path.GetFileName(f).StartsWith(db + ".", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal));
            foreach (var file in files)
            {
                var batches = Regex.Split(File.ReadAllText(file), @"^[ \t]*GO[ \t]*;?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
                foreach (var batch in batches)
                    if (!string.IsNullOrWhiteSpace(batch)) session.RunSchemaBatch(batch, file);
            }
        }
    }
}

/// <summary>Conversions between SQLite values (long, double, string, byte[]) and SQL Server types.</summary>
static class Conv
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
    static readonly string[] Formats = {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd'T'HH:mm", "yyyy-MM-dd", "yyyyMMdd", "yyyyMMdd HH:mm:ss",
        "MM-dd-yyyy HH:mm:ss:fff", "MM-dd-yyyy HH:mm:ss.FFF", "MM-dd-yyyy HH:mm:ss", "MM-dd-yyyy", "M-d-yyyy", "M-d-yyyy H:mm:ss",
        "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "M/d/yyyy", "MM/dd/yyyy HH:mm:ss:fff", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss",
        "yyyy-MM-dd HH:mm:ss:fff", "MMM d yyyy h:mmtt", "MMM d yyyy", "d MMM yyyy", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK", "yyyy-MM-dd HH:mm:ss.FFFFFFF zzz" };
    static readonly Regex Canonical = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$");
    static readonly Regex DateLike = new(@"^\s*(\d{4}[-/.]\d{1,2}[-/.]\d{1,2}|\d{1,2}[-/.]\d{1,2}[-/.]\d{4})([ T]\d{1,2}:\d\d(:\d\d([.:]\d{1,7})?)?\s*([AaPp][Mm])?)?\s*$");

    public static bool IsCanonicalDate(string s) => s.Length == 23 && Canonical.IsMatch(s);
    public static bool LooksLikeDate(string s) => DateLike.IsMatch(s);

    public static DateTime? ToDate(object v)
    {
        switch (v)
        {
            case null: return null;
            case DateTime d: return d;
            case string s:
                s = s.Trim();
                if (DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out var r)) return r;
                if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out r)) return r;
                return null;
            case long l: return new DateTime(1900, 1, 1).AddDays(l);
            case double f: return new DateTime(1900, 1, 1).AddDays(f);
            default: return null;
        }
    }

    /// <summary>Canonical stored text of a date value, or the value unchanged when it is no date.</summary>
    public static object NormDate(object v) => v is string s && !IsCanonicalDate(s) && ToDate(s) is DateTime d ? d.ToString(DateFormat, CultureInfo.InvariantCulture) : v;

    public static string DateText(DateTime d) => d.ToString(DateFormat, CultureInfo.InvariantCulture);

    public static long ToLong(object v) => v switch
    {
        long l => l, double d => (long)Math.Truncate(d), bool b => b ? 1 : 0,
        string s => long.TryParse(s.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var l) ? l : (long)Math.Truncate(double.Parse(s, CultureInfo.InvariantCulture)),
        _ => Convert.ToInt64(v, CultureInfo.InvariantCulture)
    };

    public static double ToDouble(object v) => v switch
    {
        long l => l, double d => d, string s => double.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture), _ => Convert.ToDouble(v, CultureInfo.InvariantCulture)
    };

    public static decimal ToDecimal(object v) => v switch
    {
        long l => l, double d => (decimal)d, string s => decimal.Parse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture), _ => Convert.ToDecimal(v, CultureInfo.InvariantCulture)
    };

    public static bool ToBool(object v) => v switch
    {
        long l => l != 0, double d => d != 0, string s => s.Trim() == "1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) ? true
            : s.Trim() == "0" || s.Trim().Equals("false", StringComparison.OrdinalIgnoreCase) ? false : throw new FormatException("not a bit: " + s),
        _ => Convert.ToBoolean(v, CultureInfo.InvariantCulture)
    };

    public static string ToStr(object v) => v switch
    {
        null => null, string s => s, double d => d.ToString("R", CultureInfo.InvariantCulture), long l => l.ToString(CultureInfo.InvariantCulture),
        byte[] b => Convert.ToHexString(b), _ => Convert.ToString(v, CultureInfo.InvariantCulture)
    };

    /// <summary>SQL Server's default text for a datetime turned into a string ("Jan 26 2024 10:00AM").</summary>
    public static string DateAsText(DateTime d) =>
        d.ToString("MMM", CultureInfo.InvariantCulture) + " " + d.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2) + " " + d.Year + " " +
        (d.Hour % 12 == 0 ? 12 : d.Hour % 12).ToString(CultureInfo.InvariantCulture).PadLeft(2) + ":" + d.Minute.ToString("00") + (d.Hour < 12 ? "AM" : "PM");

    /// <summary>Normalized SQL Server type name (int, bigint, smallint, tinyint, bit, float, decimal(p,s), money, datetime, nvarchar, varbinary, uniqueidentifier) or null.</summary>
    public static string NormType(string declared)
    {
        if (string.IsNullOrWhiteSpace(declared)) return null;
        string t = declared.Trim().ToLowerInvariant().Trim('"', '[', ']');
        string b = TdsConnection.BaseType(t).Trim();
        switch (b)
        {
            case "int": case "integer": return "int";
            case "bigint": return "bigint";
            case "smallint": return "smallint";
            case "tinyint": return "tinyint";
            case "bit": case "boolean": return "bit";
            case "float": case "real": case "double": return "float";
            case "decimal": case "numeric": case "dec": return t.Contains('(') ? "decimal" + t[t.IndexOf('(')..].Replace(" ", "") : "decimal(18,0)";
            case "money": case "smallmoney": return "money";
            // date, datetime2, smalldatetime and datetimeoffset all become datetime text with
            // milliseconds, so datetime2's finer fractions and the offset are lost; SQL Server
            // keeps them as distinct types.
            case "datetime": case "datetime2": case "smalldatetime": case "date": case "datetimeoffset": return "datetime";
            case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml": case "sysname": case "time": return "nvarchar";
            case "uniqueidentifier": return "uniqueidentifier";
            case "binary": case "varbinary": case "image": case "blob": case "rowversion": case "timestamp": return "varbinary";
            default: return null;
        }
    }

    /// <summary>Coerces a value to be stored in a variable of the given T-SQL type.</summary>
    public static object Coerce(object v, string type)
    {
        if (v == null || type == null) return v;
        switch (TdsConnection.BaseType(NormType(type) ?? ""))
        {
            case "int": case "bigint": case "smallint": case "tinyint": return v is string s && s.Trim() == "" ? 0L : ToLong(v);
            case "bit": return ToBool(v) ? 1L : 0L;
            // Values for decimal and money variables become doubles that are not rounded to the
            // declared scale. SQL Server rounds on assignment, so 1.2345 into decimal(18,2) gives
            // 1.23.
            case "float": case "decimal": case "money": return ToDouble(v);
            case "datetime": return v is string ? NormDate(v) : ToDate(v) is DateTime d ? DateText(d) : v;
            // Strings keep their full length, while SQL Server truncates a value assigned to a
            // shorter declared variable such as nvarchar(5).
            case "nvarchar": return v is string ? v : ToStr(v);
            default: return v;
        }
    }
}

/// <summary>T-SQL functions that SQLite lacks, registered on every connection.</summary>
static class Functions
{
    static object N(object v) => v is DBNull ? null : v;

    public static void Register(SqliteConnection c, string dbName, Func<string, object> objectId)
    {
        c.CreateCollation("NOCASE", (a, b) => string.Compare(a, b, CultureInfo.InvariantCulture, CompareOptions.IgnoreCase));
        c.CreateFunction("getdate", () => Conv.DateText(DateTime.Now), false);
        c.CreateFunction("getutcdate", () => Conv.DateText(DateTime.UtcNow), false);
        c.CreateFunction("newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        c.CreateFunction("db_name", () => dbName, true);
        c.CreateFunction("object_id", (object n) => objectId(N(n)?.ToString()), false);
        // The type argument is ignored here. SQL Server's OBJECT_ID returns NULL when the named
        // object is not of that type.
        c.CreateFunction("object_id", (object n, object t) => objectId(N(n)?.ToString()), false);
        c.CreateFunction("tdt", (object v) => Conv.NormDate(N(v)), true);
        c.CreateFunction("len", (object v) => N(v) is object o ? (object)(long)Conv.ToStr(o).TrimEnd(' ').Length : null, true);
        // Every non-text, non-binary value counts as 8 bytes and every string as 2 bytes per
        // character. SQL Server gives the type's storage size (4 for int) and one byte per
        // character for varchar in single-byte collations.
        c.CreateFunction("datalength", (object v) => N(v) is object o ? (object)(long)(o is byte[] b ? b.Length : o is string s ? s.Length * 2 : 8) : null, true);
        c.CreateFunction("charindex", (object a, object b) => N(a) == null || N(b) == null ? null : (object)(long)(Conv.ToStr(b).IndexOf(Conv.ToStr(a), StringComparison.OrdinalIgnoreCase) + 1), true);
        c.CreateFunction("charindex", (object a, object b, object s) => N(a) == null || N(b) == null ? null
            : (object)(long)(Conv.ToStr(b).IndexOf(Conv.ToStr(a), Math.Clamp((int)Conv.ToLong(s) - 1, 0, Conv.ToStr(b).Length), StringComparison.OrdinalIgnoreCase) + 1), true);
        c.CreateFunction("tleft", (object a, object n) => N(a) is object o ? Conv.ToStr(o)[..Math.Clamp((int)Conv.ToLong(n), 0, Conv.ToStr(o).Length)] : null, true);
        c.CreateFunction("tright", (object a, object n) => N(a) is object o ? Conv.ToStr(o)[^Math.Clamp((int)Conv.ToLong(n), 0, Conv.ToStr(o).Length)..] : null, true);
        c.CreateFunction("concat", (object[] args) => string.Concat(args.Select(a => N(a) is string s && Conv.IsCanonicalDate(s) ? Conv.DateAsText(Conv.ToDate(s).Value) : Conv.ToStr(N(a)))), true);
        c.CreateFunction("tblank", (object v) => N(v) switch { null => null, long l => l == 0 ? 1L : 0L, double d => d == 0 ? 1L : 0L, string s => s.TrimEnd(' ').Length == 0 ? 1L : 0L, byte[] b => b.Length == 0 ? 1L : 0L, _ => (object)0L }, true);
        // This always yields float, whereas SQL Server's CEILING and FLOOR return their argument's
        // type (an int stays int).
        c.CreateFunction("ceiling", (object v) => N(v) is object o ? (object)Math.Ceiling(Conv.ToDouble(o)) : null, true);
        c.CreateFunction("floor", (object v) => N(v) is object o ? (object)Math.Floor(Conv.ToDouble(o)) : null, true);
        c.CreateFunction("year", (object v) => Conv.ToDate(N(v)) is DateTime d ? d.Year : (object)null, true);
        c.CreateFunction("month", (object v) => Conv.ToDate(N(v)) is DateTime d ? d.Month : (object)null, true);
        c.CreateFunction("day", (object v) => Conv.ToDate(N(v)) is DateTime d ? d.Day : (object)null, true);
        c.CreateFunction("datediff", (object u, object a, object b) => Conv.ToDate(N(a)) is DateTime x && Conv.ToDate(N(b)) is DateTime y ? DateDiff(u.ToString(), x, y) : (object)null, true);
        c.CreateFunction("dateadd", (object u, object n, object a) => N(n) != null && Conv.ToDate(N(a)) is DateTime x ? Conv.DateText(DateAdd(u.ToString(), Conv.ToDouble(n), x)) : null, true);
        c.CreateFunction("datepart", (object u, object a) => Conv.ToDate(N(a)) is DateTime x ? DatePart(u.ToString(), x) : (object)null, true);
        c.CreateFunction("datename", (object u, object a) => Conv.ToDate(N(a)) is DateTime x ? DateName(u.ToString(), x) : null, true);
        c.CreateFunction("tcast", (object v, object t) => Cast(N(v), t.ToString(), null), true);
        c.CreateFunction("tconvert", (object t, object v) => Cast(N(v), t.ToString(), null), true);
        c.CreateFunction("tconvert", (object t, object v, object st) => Cast(N(v), t.ToString(), N(st) == null ? null : Conv.ToLong(st)), true);
        c.CreateFunction("error_message", () => Session.LastErrorMessage.Value, false);
        c.CreateFunction("error_number", () => Session.LastErrorNumber.Value, false);
    }

    static string Unit(string u) => u.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month", "dy" or "y" or "dayofyear" => "dayofyear",
        "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week", "dw" or "w" or "weekday" => "weekday", "hh" or "hour" => "hour",
        "mi" or "n" or "minute" => "minute", "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", var x => x
    };

    static long DateDiff(string unit, DateTime a, DateTime b) => Unit(unit) switch
    {
        "year" => b.Year - a.Year,
        "quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
        "month" => (b.Year - a.Year) * 12 + b.Month - a.Month,
        "week" => ((long)(b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays) / 7,
        "hour" => (long)(Trunc(b, TimeSpan.TicksPerHour) - Trunc(a, TimeSpan.TicksPerHour)) / TimeSpan.TicksPerHour,
        "minute" => (long)(Trunc(b, TimeSpan.TicksPerMinute) - Trunc(a, TimeSpan.TicksPerMinute)) / TimeSpan.TicksPerMinute,
        "second" => (long)(Trunc(b, TimeSpan.TicksPerSecond) - Trunc(a, TimeSpan.TicksPerSecond)) / TimeSpan.TicksPerSecond,
        "millisecond" => (long)(b - a).TotalMilliseconds,
        _ => (long)(b.Date - a.Date).TotalDays,
    };

    static long Trunc(DateTime d, long unit) => d.Ticks / unit * unit;

    static DateTime DateAdd(string unit, double n, DateTime d) => Unit(unit) switch
    {
        "year" => d.AddYears((int)n), "quarter" => d.AddMonths(3 * (int)n), "month" => d.AddMonths((int)n), "week" => d.AddDays(7 * (int)n),
        "hour" => d.AddHours((int)n), "minute" => d.AddMinutes((int)n), "second" => d.AddSeconds((int)n), "millisecond" => d.AddMilliseconds((int)n),
        _ => d.AddDays((int)n),
    };

    /// <summary>
    /// Weeks start on Sunday and weekday counts Sunday as 1. This matches SQL Server only under the
    /// us_english default SET DATEFIRST 7, and other DATEFIRST settings are not honoured.
    /// </summary>
    static long DatePart(string unit, DateTime d) => Unit(unit) switch
    {
        "year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear, "week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1,
        "weekday" => (int)d.DayOfWeek + 1, "hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, _ => d.Day,
    };

    static string DateName(string unit, DateTime d) => Unit(unit) switch
    {
        "month" => d.ToString("MMMM", CultureInfo.InvariantCulture), "weekday" => d.DayOfWeek.ToString(), var u => DatePart(u, d).ToString(CultureInfo.InvariantCulture)
    };

    /// <summary>CAST/CONVERT to a T-SQL type, with CONVERT's common date styles.</summary>
    public static object Cast(object v, string type, long? style)
    {
        if (v == null) return null;
        string t = type.ToLowerInvariant();
        string b = TdsConnection.BaseType(t).Trim();
        switch (Conv.NormType(t))
        {
            case "int": case "bigint": case "smallint": case "tinyint":
                // A date-like string becomes its day count since 1900-01-01, and a string such as
                // '1.5' is truncated to 1. SQL Server rejects both with a conversion error.
                if (v is string s && Conv.ToDate(s) is DateTime dd && Conv.LooksLikeDate(s)) return (long)(dd - new DateTime(1900, 1, 1)).TotalDays;
                return Conv.ToLong(v);
            case "bit": return Conv.ToBool(v) ? 1L : 0L;
            case "float": return Conv.ToDouble(v);
            // Money comes back as a double, so large amounts can lose the exact four decimals that
            // SQL Server's money type keeps.
            case "money": return Math.Round(Conv.ToDouble(v), 4);
            case "datetime":
            {
                var d = Conv.ToDate(v) ?? throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
                return Conv.DateText(b == "date" ? d.Date : d);
            }
            case "nvarchar":
            {
                string r;
                if (v is string sv && Conv.IsCanonicalDate(sv))
                {
                    var d = Conv.ToDate(sv).Value;
                    r = style switch
                    {
                        101 => d.ToString("MM/dd/yyyy"), 103 => d.ToString("dd/MM/yyyy"), 104 => d.ToString("dd.MM.yyyy"), 105 => d.ToString("dd-MM-yyyy"),
                        110 => d.ToString("MM-dd-yyyy"), 111 => d.ToString("yyyy/MM/dd"), 112 => d.ToString("yyyyMMdd"), 23 => d.ToString("yyyy-MM-dd"),
                        108 or 8 => d.ToString("HH:mm:ss"), 120 or 20 => d.ToString("yyyy-MM-dd HH:mm:ss"), 121 or 21 => Conv.DateText(d), 126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff"),
                        _ => Conv.DateAsText(d)
                    };
                }
                else r = Conv.ToStr(v);
                int open = t.IndexOf('(');
                if (open > 0 && int.TryParse(t[(open + 1)..].TrimEnd(')'), out int n) && r.Length > n) r = r[..n];
                else if (open < 0 && (b == "varchar" || b == "nvarchar" || b == "char" || b == "nchar") && r.Length > 30) r = r[..30];
                return r;
            }
            case var d2 when d2 != null && d2.StartsWith("decimal"):
            {
                // Only the scale is applied and the result is a double. The precision is ignored,
                // so a value too large for decimal(p,s) passes here, while SQL Server raises an
                // arithmetic overflow error.
                var (_, sc) = TdsConnection.PrecScale(d2);
                return (double)Math.Round(Conv.ToDecimal(v), sc);
            }
            default: return v;
        }
    }
}
