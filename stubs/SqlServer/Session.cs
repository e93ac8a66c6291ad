// Stand-in for SQL Server, used because no SQL Server can be had here: one client session, running T-SQL batches, procedures and transactions on SQLite.
using System.Globalization;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn;

sealed class Variable { public string Type; public object Value; }

sealed class Frame
{
    public Dictionary<string, Variable> Vars = new(StringComparer.OrdinalIgnoreCase);
    public bool InProc, Returned, Break, Continue;
    public long? Return;
}

/// <summary>Swallows results while schema scripts run.</summary>
sealed class NullOut : IOut
{
    public void Rows(string[] names, string[] types, List<object[]> rows) { }
    public void Done(int token, int status, int curCmd, long count) { }
    public void Error(int number, string message, int cls) { }
    public void Info(int number, string message) { }
    public void ReturnStatus(int value) { }
    public void ReturnValue(int ordinal, string name, string type, object value) { }
    public void TranChange(int kind) { }
}

sealed class Session : IDisposable
{
    public static readonly ThreadLocal<object> LastErrorMessage = new(), LastErrorNumber = new();
    const int SELECT = 0xC1, INSERT = 0xC3, DELETE = 0xC4, UPDATE = 0xC5;
    readonly SqliteConnection conn;
    readonly sqlite3 db;
    readonly string dbName;
    IOut output;
    public readonly int Spid;
    public long RowCount;
    public long? LastIdentity;
    public int TranCount;
    bool noCount;
    static readonly HashSet<string> Schemas = new(StringComparer.OrdinalIgnoreCase) { "dbo", "crm", "guest" };
    readonly Dictionary<string, string> colTypes = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<int, string> prepared = new();
    static readonly Dictionary<string, ProcDef> procCache = new();
    public Server Server;
    readonly HashSet<string> attached = new(StringComparer.OrdinalIgnoreCase);
    bool restoring;

    public Session(string path, string dbName, IOut output, int spid)
    {
        this.dbName = dbName; this.output = output; Spid = spid;
        conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        conn.Open();
        db = conn.Handle;
        raw.sqlite3_busy_timeout(db, 30000);
        Functions.Register(conn, dbName, ObjectId);
        Run("PRAGMA journal_mode=WAL");
        Prepare(false);
    }

    public void Dispose() { try { if (TranCount > 0) Run("ROLLBACK"); } catch { } conn.Dispose(); }

    public bool IsSchema(string name) => Schemas.Contains(name);

    /// <summary>The stand-in's own tables, and the per-connection sys./INFORMATION_SCHEMA. objects.</summary>
    public void Prepare(bool fresh)
    {
        if (fresh)
        {
            Run("CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT)");
            Run("CREATE TABLE IF NOT EXISTS __identity(tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, type TEXT, PRIMARY KEY(tbl, col))");
            return;
        }
        Run("CREATE TEMP TABLE IF NOT EXISTS \"sys.databases\"(name NVARCHAR(128), database_id INT, is_broker_enabled BIT, compatibility_level INT, collation_name NVARCHAR(128), state INT)");
        Run("DELETE FROM temp.\"sys.databases\"");
        // The sys.databases view lists only two rows: master with id 1, and this session's
        // database with the fixed id 5 and compatibility level 150. SQL Server lists every
        // database on the instance, with the ids and settings it assigned.
        Run("INSERT INTO temp.\"sys.databases\" VALUES ('master', 1, 0, 150, 'SQL_Latin1_General_CP1_CI_AS', 0), (db_name(), 5, 1, 150, 'SQL_Latin1_General_CP1_CI_AS', 0)");
        // Every table gets schema_id 1, and its object_id is the SQLite rowid of its sqlite_master
        // entry. SQL Server gives each object its real schema and an id the server assigns.
        Run("CREATE TEMP VIEW IF NOT EXISTS \"sys.tables\" AS SELECT name, rowid AS object_id, 1 AS schema_id, 'U' AS type FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite%'");
        Run("CREATE TEMP VIEW IF NOT EXISTS \"sys.views\" AS SELECT name, rowid AS object_id, 1 AS schema_id, 'V' AS type FROM main.sqlite_master WHERE type = 'view'");
        Run("CREATE TEMP VIEW IF NOT EXISTS \"sys.objects\" AS SELECT name, object_id, schema_id, type FROM \"sys.tables\" UNION ALL SELECT name, object_id, schema_id, type FROM \"sys.views\"");
        // Every table and view is reported under schema 'dbo', whatever schema it was created in.
        // SQL Server reports each object's own schema.
        Run("CREATE TEMP VIEW IF NOT EXISTS \"INFORMATION_SCHEMA.TABLES\" AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, CASE type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM main.sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE '\\_\\_%' ESCAPE '\\' AND name NOT LIKE 'sqlite%'");
        // DATA_TYPE is the declared type text exactly as SQLite stores it, lowercased. This view
        // has far fewer columns than SQL Server's INFORMATION_SCHEMA.COLUMNS.
        Run("CREATE TEMP VIEW IF NOT EXISTS \"INFORMATION_SCHEMA.COLUMNS\" AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name AS TABLE_NAME, p.name AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, lower(p.type) AS DATA_TYPE, CASE p.\"notnull\" WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE FROM main.sqlite_master m JOIN pragma_table_info(m.name) p WHERE m.type IN ('table', 'view') AND m.name NOT LIKE '\\_\\_%' ESCAPE '\\'");
    }

    public void Reset()
    {
        if (TranCount > 0) { try { Run("ROLLBACK"); } catch { } TranCount = 0; }
        noCount = false;
    }

    object ObjectId(string name)
    {
        if (name == null) return null;
        var parts = name.Split('.');
        string n = parts[^1].Trim('[', ']', '"');
        // Only the last dot-separated part of the name is matched, so schema and database prefixes
        // are ignored. Ids are SQLite rowids, with 1000000 added for temp objects and 2000000 for
        // procedures, not ids assigned as in SQL Server.
        using var q = new SqliteCommand("SELECT rowid FROM main.sqlite_master WHERE name = $n COLLATE NOCASE UNION ALL SELECT 1000000 + rowid FROM temp.sqlite_master WHERE name = $n COLLATE NOCASE UNION ALL SELECT 2000000 + rowid FROM __procs WHERE name = $n LIMIT 1", conn);
        q.Parameters.AddWithValue("$n", n);
        try { return q.ExecuteScalar(); } catch (SqliteException) { return null; }
    }

    public void RecordIdentity(string table, string col, string type)
    {
        Run("CREATE TABLE IF NOT EXISTS __identity(tbl TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, type TEXT, PRIMARY KEY(tbl, col))");
        using var q = new SqliteCommand("INSERT OR REPLACE INTO __identity VALUES ($t, $c, $y)", conn);
        q.Parameters.AddWithValue("$t", table); q.Parameters.AddWithValue("$c", col); q.Parameters.AddWithValue("$y", type);
        q.ExecuteNonQuery();
        colTypes.Remove(table + "." + col);
    }

    /// <summary>The declared T-SQL type of a table's column (IDENTITY columns keep the type they were declared with).</summary>
    public string ColumnType(string table, string col)
    {
        string key = table + "." + col;
        if (colTypes.TryGetValue(key, out var t)) return t;
        try
        {
            using var q = new SqliteCommand("SELECT type FROM __identity WHERE tbl = $t AND col = $c UNION ALL SELECT type FROM pragma_table_info($t) WHERE name = $c COLLATE NOCASE LIMIT 1", conn);
            q.Parameters.AddWithValue("$t", table); q.Parameters.AddWithValue("$c", col);
            t = q.ExecuteScalar() as string;
        }
        catch (SqliteException) { t = null; }
        if (t != null && t.Equals("INTEGER", StringComparison.OrdinalIgnoreCase)) t = null;
        return colTypes[key] = t;
    }

    /// <summary>The columns a positional INSERT fills: all but the IDENTITY column (null when the table has none).</summary>
    public List<string> InsertColumns(string table)
    {
        try
        {
            using var q = new SqliteCommand("SELECT name FROM pragma_table_info($t) WHERE NOT (pk = 1 AND lower(type) = 'integer' AND EXISTS (SELECT 1 FROM __identity WHERE tbl = $t AND col = name)) ORDER BY cid", conn);
            q.Parameters.AddWithValue("$t", table);
            using var r = q.ExecuteReader();
            var cols = new List<string>();
            while (r.Read()) cols.Add(r.GetString(0));
            using var all = new SqliteCommand("SELECT count(*) FROM pragma_table_info($t)", conn);
            all.Parameters.AddWithValue("$t", table);
            return cols.Count > 0 && Convert.ToInt32(all.ExecuteScalar()) > cols.Count ? cols : null;
        }
        catch (SqliteException) { return null; }
    }

    /// <summary>Attaches another database of the data folder (made from its schema scripts first when new) under its own name; false for this session's database.</summary>
    public bool Attach(string db)
    {
        if (Server == null || db.Equals(dbName, StringComparison.OrdinalIgnoreCase)) return false;
        if (attached.Contains(db)) return true;
        string file;
        using (var other = Server.Open(db, new NullOut(), Spid, false)) file = other.conn.DataSource;
        using var q = new SqliteCommand("ATTACH $f AS \"" + db.Replace("\"", "\"\"") + "\"", conn);
        q.Parameters.AddWithValue("$f", file);
        q.ExecuteNonQuery();
        attached.Add(db);
        return true;
    }

    /// <summary>Makes again, on this connection, the saved views that read other databases (SQLite keeps those as TEMP views only).</summary>
    public Session RestoreViews()
    {
        var defs = new List<string>();
        try
        {
            using var q = new SqliteCommand("SELECT def FROM __views ORDER BY rowid", conn);
            using var r = q.ExecuteReader();
            while (r.Read()) defs.Add(r.GetString(0));
        }
        catch (SqliteException) { return this; }
        restoring = true;
        try { foreach (var d in defs) RunSchemaBatch(d, "saved view"); }
        finally { restoring = false; }
        return this;
    }

    void SaveView(string name, string def)
    {
        if (restoring) return;
        Run("CREATE TABLE IF NOT EXISTS __views(name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT)");
        using var q = new SqliteCommand(def == null ? "DELETE FROM __views WHERE name = $n" : "INSERT OR REPLACE INTO __views(name, def) VALUES ($n, $d)", conn);
        q.Parameters.AddWithValue("$n", name);
        if (def != null) q.Parameters.AddWithValue("$d", def);
        q.ExecuteNonQuery();
    }

    void Run(string sql)
    {
        using var c = new SqliteCommand(sql, conn);
        c.ExecuteNonQuery();
    }

    // ---------------- entry points ----------------
    public void RunBatch(string sql, Frame frame)
    {
        frame ??= new Frame();
        try
        {
            foreach (var s in new Parser(Lexer.Lex(sql), sql).ParseAll())
            {
                Exec(s, frame);
                if (frame.Returned) break;
            }
            output.Done(0xFD, 0, 0, 0);
        }
        catch (SqlError e) { Fail(e, 0xFD); }
        catch (Exception e) when (e is not IOException) { Console.Error.WriteLine("batch failed: " + e); Fail(new SqlError(50000, e.Message), 0xFD); }
    }

    void Fail(SqlError e, int token)
    {
        // Every error is sent with class 16, whatever severity RAISERROR gave. SQL Server sends
        // the severity that was raised.
        output.Error(e.Number, e.Message, 16);
        output.Done(token, 0x02, 0, 0);
        if (TranCount > 0 && raw.sqlite3_get_autocommit(db) != 0) { TranCount = 0; output.TranChange(10); }
    }

    public void RunSchemaBatch(string sql, string file)
    {
        var keep = output;
        output = new NullOut();
        try
        {
            var frame = new Frame();
            List<Stmt> stmts;
            try { stmts = new Parser(Lexer.Lex(sql), sql).ParseAll(); }
            catch (SqlError e) { Console.Error.WriteLine($"schema error in {file}: {e.Message}\n  batch: {sql.Trim()}"); return; }
            foreach (var s in stmts)
            {
                try { Exec(s, frame); }
                catch (SqlError e) { Console.Error.WriteLine($"schema error in {file}: {e.Message}\n  statement: {s.Text}"); }
                catch (Exception e) { Console.Error.WriteLine($"schema error in {file}: {e.Message}\n  statement: {s.Text}"); }
            }
            if (TranCount > 0) { Run("COMMIT"); TranCount = 0; }
        }
        finally { output = keep; }
    }

    public void RunRpc(string name, List<RpcParam> pars)
    {
        try
        {
            string n = name.Split('.')[^1].Trim('[', ']');
            switch (n.ToLowerInvariant())
            {
                case "sp_executesql":
                {
                    var frame = new Frame { InProc = true };
                    string decl = pars.Count > 1 && (pars[1].Name == "" || pars[1].Name.Equals("@params", StringComparison.OrdinalIgnoreCase)) ? pars[1].Value as string : null;
                    var declared = ParseDecl(decl);
                    var rest = pars.Skip(decl != null || (pars.Count > 1 && pars[1].Value == null && pars[1].Name == "") ? 2 : 1).ToList();
                    BindRpc(frame, rest, declared);
                    RunInFrame(pars[0].Value as string ?? "", frame);
                    SendOutputs(rest, frame, 2);
                    output.Done(0xFE, 0, 0, 0);
                    return;
                }
                case "sp_prepare": case "sp_prepexec":
                {
                    int h = prepared.Count + 1;
                    prepared[h] = pars[2].Value as string;
                    output.ReturnValue(0, pars[0].Name, "int", (long)h);
                    if (n.Equals("sp_prepexec", StringComparison.OrdinalIgnoreCase))
                    {
                        var frame = new Frame { InProc = true };
                        var rest = pars.Skip(3).ToList();
                        BindRpc(frame, rest, ParseDecl(pars[1].Value as string));
                        RunInFrame(prepared[h], frame);
                    }
                    output.Done(0xFE, 0, 0, 0);
                    return;
                }
                case "sp_execute":
                {
                    var frame = new Frame { InProc = true };
                    var rest = pars.Skip(1).ToList();
                    BindRpc(frame, rest, new());
                    RunInFrame(prepared[(int)Conv.ToLong(pars[0].Value)], frame);
                    output.Done(0xFE, 0, 0, 0);
                    return;
                }
                // sp_unprepare keeps the handle's text in prepared, and sp_reset_connection resets
                // nothing here. SQL Server frees the handle, and resets session state such as open
                // transactions and SET options.
                case "sp_unprepare": case "sp_reset_connection":
                    output.Done(0xFE, 0, 0, 0); return;
            }
            var args = pars.Select(p => (Name: p.Name == "" ? null : p.Name, Value: Norm(p.Value, p.Type))).ToList();
            var (rv, outs) = CallProc(n, args);
            output.ReturnStatus((int)rv);
            for (int k = 0; k < pars.Count; k++)
                if (pars[k].Output && outs.TryGetValue(pars[k].Name ?? "", out var v))
                    output.ReturnValue(k, pars[k].Name, Conv.NormType(v.Type) ?? pars[k].Type, v.Value);
            output.Done(0xFE, 0, 0, 0);
        }
        catch (SqlError e) { Fail(e, 0xFE); }
        catch (Exception e) when (e is not IOException) { Console.Error.WriteLine("rpc failed: " + e); Fail(new SqlError(50000, e.Message), 0xFE); }
    }

    static object Norm(object v, string type) => v is string s && type == "nvarchar" && Conv.LooksLikeDate(s) ? Conv.NormDate(s) : v;

    void BindRpc(Frame frame, List<RpcParam> pars, Dictionary<string, string> declared)
    {
        foreach (var p in pars)
        {
            declared.TryGetValue(p.Name, out var dt);
            frame.Vars[p.Name] = new Variable { Type = dt ?? p.Type, Value = Conv.Coerce(Norm(p.Value, p.Type), dt ?? p.Type) };
        }
    }

    void SendOutputs(List<RpcParam> pars, Frame frame, int offset)
    {
        for (int k = 0; k < pars.Count; k++)
            if (pars[k].Output && frame.Vars.TryGetValue(pars[k].Name, out var v))
                output.ReturnValue(k + offset, pars[k].Name, Conv.NormType(v.Type) ?? pars[k].Type, v.Value);
    }

    static Dictionary<string, string> ParseDecl(string decl)
    {
        var r = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        if (string.IsNullOrWhiteSpace(decl)) return r;
        var t = Lexer.Lex(decl);
        foreach (var part in Lexer.SplitCommas(t, 0, t.Count))
            if (part.Count >= 2 && part[0].Kind == K.Var)
                r[part[0].Text] = string.Concat(part.Skip(1).TakeWhile(x => !x.Is("OUTPUT") && !x.Is("OUT") && !x.IsOp("=")).Select(x => x.Text));
        return r;
    }

    void RunInFrame(string sql, Frame frame)
    {
        foreach (var s in new Parser(Lexer.Lex(sql), sql).ParseAll())
        {
            Exec(s, frame);
            if (frame.Returned) break;
        }
    }

    // ---------------- transactions ----------------
    public void BeginTran()
    {
        // BEGIN IMMEDIATE takes SQLite's database-wide write lock at the outermost BEGIN TRAN.
        // Other sessions' writes then wait, up to the 30-second busy timeout set in the
        // constructor, rather than meeting SQL Server's row and page locks.
        if (TranCount == 0) { Run("BEGIN IMMEDIATE"); output.TranChange(8); }
        TranCount++;
    }

    public void CommitTran(bool all)
    {
        if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount = all ? 0 : TranCount - 1;
        if (TranCount == 0) { Run("COMMIT"); output.TranChange(9); }
    }

    public void RollbackTran()
    {
        if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount = 0;
        if (raw.sqlite3_get_autocommit(db) == 0) Run("ROLLBACK");
        output.TranChange(10);
    }

    // ---------------- statements ----------------
    void Exec(Stmt st, Frame f)
    {
        switch (st)
        {
            case SBlock b:
                foreach (var x in b.Body)
                {
                    Exec(x, f);
                    if (f.Returned || f.Break || f.Continue) break;
                }
                break;
            case SIf x:
                if (Cond(x.T, x.CondFrom, x.CondTo, f)) Exec(x.Then, f);
                else if (x.Else != null) Exec(x.Else, f);
                break;
            case SWhile x:
                for (int guard = 0; Cond(x.T, x.CondFrom, x.CondTo, f); guard++)
                {
                    // A loop is stopped with error 50000 after a million iterations. SQL Server
                    // sets no such limit.
                    if (guard > 1_000_000) throw new SqlError(50000, "WHILE loop ran more than a million times.");
                    Exec(x.Body, f);
                    if (f.Returned) break;
                    if (f.Break) { f.Break = false; break; }
                    f.Continue = false;
                }
                break;
            case SDeclare x:
                foreach (var (name, type, from, to) in x.Vars)
                    f.Vars[name] = new Variable { Type = type, Value = from >= 0 ? Conv.Coerce(Eval(x.T, from, to, f), type) : null };
                break;
            case SSet x:
                if (x.Var == null) { SetOption(x.T.GetRange(x.ExprFrom, x.ExprTo - x.ExprFrom)); break; }
                if (!f.Vars.TryGetValue(x.Var, out var var)) throw new SqlError(137, $"Must declare the scalar variable \"{x.Var}\".");
                var val = Eval(x.T, x.ExprFrom, x.ExprTo, f);
                if (x.Op != "=") val = Combine(var.Value, x.Op[0], val);
                var.Value = Conv.Coerce(val, var.Type);
                RowCount = 1;
                break;
            case SReturn x:
                f.Return = x.ExprTo > x.ExprFrom ? Conv.ToLong(Eval(x.T, x.ExprFrom, x.ExprTo, f) ?? 0L) : 0;
                f.Returned = true;
                break;
            case SExec x: RunExec(x, f); break;
            case STran x:
                if (x.Kind == "BEGIN") BeginTran();
                else if (x.Kind == "COMMIT") CommitTran(false);
                else RollbackTran();
                RowCount = 0;
                break;
            case STry x:
                try { Exec(x.Try, f); }
                catch (SqlError e)
                {
                    LastErrorMessage.Value = e.Message; LastErrorNumber.Value = (long)e.Number;
                    Exec(x.Catch, f);
                }
                break;
            case SCreateProc x: CreateProc(x); break;
            case SSimple x: Simple(x, f); break;
            case SSql x: ExecSql(x, f); break;
        }
    }

    static object Combine(object a, char op, object b)
    {
        if (a == null || b == null) return null;
        if (op == '+' && (a is string || b is string)) return Conv.ToStr(a) + Conv.ToStr(b);
        if (a is long x && b is long y) return op switch { '+' => x + y, '-' => x - y, '*' => x * y, _ => y == 0 ? throw new SqlError(8134, "Divide by zero error encountered.") : x / y };
        double p = Conv.ToDouble(a), q = Conv.ToDouble(b);
        // Float division by zero yields an infinity or NaN here. SQL Server, with default
        // settings, raises error 8134 as the integer branch above does.
        return op switch { '+' => p + q, '-' => p - q, '*' => p * q, _ => p / q };
    }

    void SetOption(List<Tok> t)
    {
        RowCount = 0;
        if (t.Count >= 2 && t[0].Is("NOCOUNT")) noCount = t[1].Is("ON");
    }

    void Simple(SSimple x, Frame f)
    {
        switch (x.Kind)
        {
            case "BREAK": f.Break = true; break;
            case "CONTINUE": f.Continue = true; break;
            case "PRINT": output.Info(0, Conv.ToStr(Eval(x.T, x.From + 1, x.To, f)) ?? ""); break;
            case "RAISERROR": case "THROW":
            {
                int a = x.From + 1, b = x.To;
                if (a < b && x.T[a].IsOp("(")) { b = Lexer.Match(x.T, a); a++; }
                var args = Lexer.SplitCommas(x.T, a, b).Where(p => p.Count > 0).Select(p => Eval(p, 0, p.Count, f)).ToList();
                if (x.Kind == "THROW")
                {
                    // With fewer than two arguments this rethrows the last error caught by TRY on
                    // this thread, even outside a CATCH block. If there is none, it throws number
                    // 50000 with an empty message. SQL Server rejects a THROW without arguments
                    // outside CATCH.
                    if (args.Count < 2) throw new SqlError(LastErrorNumber.Value is long ln ? (int)ln : 50000, LastErrorMessage.Value as string ?? "");
                    throw new SqlError((int)Conv.ToLong(args[0]), Conv.ToStr(args[1]));
                }
                string msg = Conv.ToStr(args.ElementAtOrDefault(0)) ?? "";
                // Each % specification, up to its first letter, is replaced by the argument's
                // plain text, ignoring width, precision and flags. SQL Server formats the argument
                // per the specification. For example, with '%5d' and 7, this gives "7", not "
                // 7".
                for (int k = 3; k < args.Count; k++)
                {
                    int at = msg.IndexOf('%');
                    if (at < 0) break;
                    int e = at + 1;
                    while (e < msg.Length && !char.IsLetter(msg[e])) e++;
                    msg = msg[..at] + Conv.ToStr(args[k]) + msg[Math.Min(e + 1, msg.Length)..];
                }
                if (args.Count > 1 && Conv.ToLong(args[1]) <= 10) { output.Info(50000, msg); break; }
                throw new SqlError(50000, msg);
            }
        }
    }

    // ---------------- expressions ----------------
    object Eval(List<Tok> t, int from, int to, Frame f)
    {
        if (to <= from) return null;
        var rw = new Rewriter(this, f);
        var sql = "SELECT " + rw.Rewrite(t.GetRange(from, to - from));
        var rows = Query(sql, f, out _, out _);
        return rows.Count > 0 ? rows[0][0] : null;
    }

    bool Cond(List<Tok> t, int from, int to, Frame f)
    {
        var rw = new Rewriter(this, f);
        var rows = Query("SELECT CASE WHEN " + rw.Rewrite(t.GetRange(from, to - from)) + " THEN 1 ELSE 0 END", f, out _, out _);
        return rows.Count > 0 && rows[0][0] is long l && l == 1;
    }

    // ---------------- procedures ----------------
    void CreateProc(SCreateProc x)
    {
        string text = x.Src[x.T[x.From].Pos..];
        var def = ProcDef.Parse(text);
        EnsureProcTable();
        if (!x.Alter && ObjectId(def.Name) != null) throw new SqlError(2714, $"There is already an object named '{def.Name}' in the database.");
        using var q = new SqliteCommand("INSERT OR REPLACE INTO __procs(name, def) VALUES ($n, $d)", conn);
        q.Parameters.AddWithValue("$n", def.Name); q.Parameters.AddWithValue("$d", text);
        q.ExecuteNonQuery();
    }

    void EnsureProcTable() => Run("CREATE TABLE IF NOT EXISTS __procs(name TEXT PRIMARY KEY COLLATE NOCASE, def TEXT)");

    ProcDef LoadProc(string name)
    {
        string text;
        try
        {
            using var q = new SqliteCommand("SELECT def FROM __procs WHERE name = $n", conn);
            q.Parameters.AddWithValue("$n", name);
            text = q.ExecuteScalar() as string;
        }
        catch (SqliteException) { text = null; }
        if (text == null) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        lock (procCache)
        {
            if (!procCache.TryGetValue(text, out var def)) procCache[text] = def = ProcDef.Parse(text);
            return def;
        }
    }

    (long, Dictionary<string, Variable>) CallProc(string name, List<(string Name, object Value)> args)
    {
        var def = LoadProc(name);
        var f = new Frame { InProc = true };
        for (int k = 0; k < def.Params.Count; k++)
        {
            var p = def.Params[k];
            int at = args.FindIndex(a => a.Name != null && a.Name.Equals(p.Name, StringComparison.OrdinalIgnoreCase));
            if (at < 0 && k < args.Count && args[k].Name == null) at = k;
            object v;
            if (at >= 0) v = args[at].Value;
            else if (p.DefFrom >= 0) v = Eval(def.T, p.DefFrom, p.DefTo, f);
            else throw new SqlError(201, $"Procedure or function '{def.Name}' expects parameter '{p.Name}', which was not supplied.");
            f.Vars[p.Name] = new Variable { Type = p.Type, Value = Conv.Coerce(v, p.Type) };
        }
        bool keepNoCount = noCount;
        try { Exec(def.Body, f); }
        finally { noCount = keepNoCount; }
        var outs = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        foreach (var p in def.Params) if (p.Output) outs[p.Name] = f.Vars[p.Name];
        return (f.Return ?? 0, outs);
    }

    void RunExec(SExec x, Frame f)
    {
        if (x.DynFrom >= 0)
        {
            string sql = Conv.ToStr(Eval(x.T, x.DynFrom, x.DynTo, f)) ?? "";
            RunInFrame(sql, new Frame { InProc = f.InProc });
            return;
        }
        var args = x.Args.Where(a => a.To > a.From).Select(a => (a.Name, Value: a.To - a.From == 1 && x.T[a.From].Is("DEFAULT") ? null
            : a.To - a.From == 1 && x.T[a.From].Kind == K.Word && !x.T[a.From].Is("NULL") ? x.T[a.From].Text : Eval(x.T, a.From, a.To, f))).ToList();
        if (x.Proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var frame = new Frame { InProc = true };
            var declared = ParseDecl(args.Count > 1 ? Conv.ToStr(args[1].Value) : null);
            foreach (var (name, value) in args.Skip(2))
                if (name != null) { declared.TryGetValue(name, out var dt); frame.Vars[name] = new Variable { Type = dt, Value = Conv.Coerce(value, dt) }; }
            RunInFrame(Conv.ToStr(args[0].Value) ?? "", frame);
            return;
        }
        // These procedures return without doing anything and send no return status. sp_rename
        // renames nothing and sp_configure changes nothing, whereas SQL Server carries them out.
        if (x.Proc.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) && x.Proc.ToLowerInvariant() is "sp_addextendedproperty" or "sp_rename" or "sp_configure" or "sp_reset_connection") return;
        var (rv, outs) = CallProc(x.Proc, args);
        for (int k = 0; k < x.Args.Count; k++)
        {
            var a = x.Args[k];
            if (!a.Output || a.To - a.From != 1 || x.T[a.From].Kind != K.Var) continue;
            var def = LoadProc(x.Proc);
            string pname = a.Name ?? (k < def.Params.Count ? def.Params[k].Name : null);
            if (pname != null && outs.TryGetValue(pname, out var ov) && f.Vars.TryGetValue(x.T[a.From].Text, out var target))
                target.Value = Conv.Coerce(ov.Value, target.Type);
        }
        if (x.ResultVar != null && f.Vars.TryGetValue(x.ResultVar, out var rvar)) rvar.Value = rv;
        output.ReturnStatus((int)rv);
        output.Done(0xFE, 0x01, 0, 0);
    }

    // ---------------- SQL statements ----------------
    void ExecSql(SSql x, Frame f)
    {
        var t = x.T.GetRange(x.From, x.To - x.From);
        if (t.Count == 0) return;
        string kind = x.Kind;
        switch (kind)
        {
            // GRANT, DENY, REVOKE, ALTER DATABASE, and ALTER TABLE statements that touch
            // CONSTRAINT or CHECK succeed here without any effect. SQL Server applies them.
            case "GRANT": case "DENY": case "REVOKE": return;
            case "ALTER":
                if (t.Count > 1 && t[1].Is("DATABASE")) return;
                if (t.Count > 3 && t[1].Is("TABLE") && t.Skip(3).Any(y => y.Is("CONSTRAINT") || y.Is("CHECK") || y.Is("NOCHECK"))) return;
                break;
            case "CREATE":
                // CREATE SCHEMA only adds the name to the static Schemas set, which all sessions
                // share. It creates no schema object, and CREATE DATABASE, USER, LOGIN, ROLE, TYPE
                // and the like are accepted without effect.
                if (t.Count > 2 && t[1].Is("SCHEMA")) { lock (Schemas) Schemas.Add(t[2].Text); return; }
                if (t.Count > 1 && (t[1].Is("DATABASE") || t[1].Is("USER") || t[1].Is("LOGIN") || t[1].Is("ROLE") || t[1].Is("TYPE") || t[1].Is("STATISTICS") || t[1].Is("QUEUE") || t[1].Is("SERVICE"))) return;
                break;
            case "CREATE FUNCTION": case "ALTER FUNCTION": case "CREATE TRIGGER": case "ALTER TRIGGER":
                // Functions and triggers are refused with error 50000, while SQL Server supports
                // them.
                throw new SqlError(50000, kind + " is not supported by the SQL Server stand-in.");
            case "DROP":
                if (t.Count > 2 && (t[1].Is("PROC") || t[1].Is("PROCEDURE")))
                {
                    var name = t.Last(y => y.IsName);
                    EnsureProcTable();
                    using var q = new SqliteCommand("DELETE FROM __procs WHERE name = $n", conn);
                    q.Parameters.AddWithValue("$n", name.Text);
                    if (q.ExecuteNonQuery() == 0 && !t[2].Is("IF")) throw new SqlError(3701, $"Cannot drop the procedure '{name.Text}', because it does not exist or you do not have permission.");
                    return;
                }
                // DROP FUNCTION, TRIGGER, SCHEMA and USER succeed without effect, even when the
                // object does not exist. SQL Server raises an error in that case unless IF EXISTS
                // is given.
                if (t.Count > 1 && (t[1].Is("FUNCTION") || t[1].Is("TRIGGER") || t[1].Is("SCHEMA") || t[1].Is("USER"))) return;
                break;
            case "SELECT":
                if (IsAssignSelect(t)) { AssignSelect(t, f); return; }
                break;
            case "MERGE": Merge(t, f); return;
        }
        var rw = new Rewriter(this, f);
        string sql = rw.Rewrite(t);
        int cmd = kind switch { "INSERT" => INSERT, "UPDATE" => UPDATE, "DELETE" => DELETE, "MERGE" => INSERT, "SELECT" => SELECT, _ => 0 };
        Execute(sql, f, rw.HintTypes, cmd, true, rw.BlankNames);
        if (rw.ViewName != null) SaveView(rw.ViewName, rw.CrossDb ? x.Text : null);
        if (kind == "DROP" && t.Count > 2 && t[1].Is("VIEW")) SaveView(t.Last(y => y.IsName).Text, null);
        foreach (var extra in rw.Extra) Execute(extra, f, null, 0, false);
    }

    /// <summary>MERGE ... USING (VALUES ...) AS i (...) ON 1=0 WHEN NOT MATCHED THEN INSERT ... OUTPUT ..., as EF Core sends for several inserted rows: one INSERT per row, one result set.</summary>
    void Merge(List<Tok> t0, Frame f)
    {
        var t = new Rewriter(this, f).StripNames(t0);
        int i = t[1].Is("INTO") ? 2 : 1;
        var target = t[i];
        int usingAt = t.FindIndex(x => x.Is("USING"));
        int ins = t.FindIndex(x => x.Is("INSERT"));
        // Any MERGE not of this shape fails with error 50000. SQL Server accepts general sources
        // and MATCHED clauses.
        if (usingAt < 0 || ins < 0 || !t[usingAt + 1].IsOp("(") || !t[usingAt + 2].Is("VALUES"))
            throw new SqlError(50000, "The SQL Server stand-in only runs MERGE ... USING (VALUES ...) ... WHEN NOT MATCHED THEN INSERT.");
        int vclose = Lexer.Match(t, usingAt + 1);
        var rowsSrc = Lexer.SplitCommas(t, usingAt + 3, vclose);
        int asAt = vclose + 1;
        if (t[asAt].Is("AS")) asAt++;
        string alias = t[asAt].Text;
        int cOpen = asAt + 1, cClose = Lexer.Match(t, cOpen);
        var srcCols = Lexer.SplitCommas(t, cOpen + 1, cClose).Select(c => c[0].Text).ToList();
        int tcOpen = ins + 1, tcClose = Lexer.Match(t, tcOpen);
        int valAt = tcClose + 1, vOpen = valAt + 1, vClose = Lexer.Match(t, vOpen);
        int outAt = t.FindIndex(vClose, x => x.Is("OUTPUT"));
        var tail = outAt >= 0 ? t.GetRange(outAt, t.Count - outAt) : new List<Tok>();
        string[] names = null, types = null;
        var all = new List<object[]>();
        foreach (var row in rowsSrc)
        {
            var vals = Lexer.SplitCommas(row, 1, row.Count - 1);
            List<Tok> Subst(List<Tok> src)
            {
                var o = new List<Tok>();
                for (int k = 0; k < src.Count; k++)
                {
                    if (src[k].IsName && src[k].Text.Equals(alias, StringComparison.OrdinalIgnoreCase) && k + 2 < src.Count && src[k + 1].IsOp("."))
                    {
                        int ci = srcCols.FindIndex(c => c.Equals(src[k + 2].Text, StringComparison.OrdinalIgnoreCase));
                        o.Add(new Tok(K.Op, "(")); o.AddRange(vals[ci]); o.Add(new Tok(K.Op, ")"));
                        k += 2; continue;
                    }
                    o.Add(src[k]);
                }
                return o;
            }
            var stmt = new List<Tok> { new(K.Word, "INSERT"), new(K.Word, "INTO"), target };
            stmt.AddRange(t.GetRange(tcOpen, tcClose - tcOpen + 1));
            stmt.AddRange(Subst(tail));
            stmt.Add(new Tok(K.Word, "VALUES"));
            stmt.AddRange(Subst(t.GetRange(vOpen, vClose - vOpen + 1)));
            var rw = new Rewriter(this, f);
            var res = Execute(rw.Rewrite(stmt), f, rw.HintTypes, INSERT, false);
            if (res.Names != null) { names = res.Names; types = res.Types; all.AddRange(res.Rows); }
        }
        if (names != null) output.Rows(names, types, all);
        RowCount = rowsSrc.Count;
        Done(f, INSERT, rowsSrc.Count);
    }

    static bool IsAssignSelect(List<Tok> t)
    {
        int i = 1;
        if (i < t.Count && t[i].Is("TOP")) i = t[i + 1].IsOp("(") ? Lexer.Match(t, i + 1) + 1 : i + 2;
        return i + 1 < t.Count && t[i].Kind == K.Var && !t[i].Text.StartsWith("@@") && t[i + 1].IsOp("=");
    }

    void AssignSelect(List<Tok> t, Frame f)
    {
        int i = 1;
        if (t[i].Is("TOP")) i = t[i + 1].IsOp("(") ? Lexer.Match(t, i + 1) + 1 : i + 2;
        int end = i, d = 0;
        for (; end < t.Count; end++)
        {
            if (t[end].IsOp("(")) d++; else if (t[end].IsOp(")")) d--;
            else if (d == 0 && t[end].Kind == K.Word && t[end].U is "FROM" or "WHERE" or "GROUP" or "ORDER" or "HAVING" or "UNION") break;
        }
        var targets = new List<string>();
        var nt = t.GetRange(0, i);
        foreach (var item in Lexer.SplitCommas(t, i, end))
        {
            if (item.Count < 3 || item[0].Kind != K.Var || !item[1].IsOp("=")) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            if (!f.Vars.ContainsKey(item[0].Text)) throw new SqlError(137, $"Must declare the scalar variable \"{item[0].Text}\".");
            targets.Add(item[0].Text);
            if (targets.Count > 1) nt.Add(new Tok(K.Op, ","));
            nt.AddRange(item.Skip(2));
        }
        nt.AddRange(t.Skip(end));
        var rw = new Rewriter(this, f);
        var rows = Query(rw.Rewrite(nt), f, out _, out _);
        foreach (var row in rows)
            for (int k = 0; k < targets.Count; k++) f.Vars[targets[k]].Value = Conv.Coerce(row[k], f.Vars[targets[k]].Type);
        RowCount = rows.Count;
    }

    /// <summary>Runs rewritten SQL (maybe several SQLite statements) and sends its results and DONE tokens.</summary>
    (string[] Names, string[] Types, List<object[]> Rows) Execute(string sql, Frame f, string[] hints, int cmd, bool send, bool[] blank = null)
    {
        (string[], string[], List<object[]>) last = default;
        string rest = sql;
        while (!string.IsNullOrWhiteSpace(rest))
        {
            int rc = raw.sqlite3_prepare_v2(db, rest, out sqlite3_stmt stmt, out string tail);
            if (rc != raw.SQLITE_OK) throw Translate(raw.sqlite3_errmsg(db).utf8_to_string(), rest);
            rest = tail;
            if (stmt == null || stmt.IsInvalid) continue;
            using (stmt)
            {
                Bind(stmt, f);
                int cols = raw.sqlite3_column_count(stmt);
                var rows = new List<object[]>();
                while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW) rows.Add(ReadRow(stmt, cols));
                if (rc != raw.SQLITE_DONE) throw Translate(raw.sqlite3_errmsg(db).utf8_to_string(), sql);
                bool dml = cmd is INSERT or UPDATE or DELETE;
                long changes = dml ? raw.sqlite3_changes(db) : 0;
                if (cmd == INSERT && changes > 0) LastIdentity = raw.sqlite3_last_insert_rowid(db);
                if (cols > 0)
                {
                    var names = new string[cols];
                    for (int i = 0; i < cols; i++) names[i] = blank != null && blank.Length == cols && blank[i] ? "" : raw.sqlite3_column_name(stmt, i).utf8_to_string();
                    var types = ResolveTypes(stmt, cols, rows, hints);
                    if (send) output.Rows(names, types, rows);
                    last = (names, types, rows);
                    RowCount = rows.Count;
                    if (send) Done(f, cmd == 0 ? SELECT : cmd, dml ? changes : rows.Count);
                }
                else if (dml) { RowCount = changes; if (send) Done(f, cmd, changes); }
                else RowCount = 0;
            }
        }
        return last;
    }

    void Done(Frame f, int cmd, long count) => output.Done(f.InProc ? 0xFF : 0xFD, 0x01 | (noCount ? 0 : 0x10), cmd, count);

    /// <summary>Runs SQL and returns its rows without sending them.</summary>
    List<object[]> Query(string sql, Frame f, out string[] names, out string[] decl)
    {
        int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt stmt, out string _);
        if (rc != raw.SQLITE_OK) throw Translate(raw.sqlite3_errmsg(db).utf8_to_string(), sql);
        using (stmt)
        {
            Bind(stmt, f);
            int cols = raw.sqlite3_column_count(stmt);
            var rows = new List<object[]>();
            while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW) rows.Add(ReadRow(stmt, cols));
            if (rc != raw.SQLITE_DONE) throw Translate(raw.sqlite3_errmsg(db).utf8_to_string(), sql);
            names = new string[cols]; decl = new string[cols];
            return rows;
        }
    }

    void Bind(sqlite3_stmt stmt, Frame f)
    {
        int n = raw.sqlite3_bind_parameter_count(stmt);
        for (int i = 1; i <= n; i++)
        {
            string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string();
            if (name == null) continue;
            if (!f.Vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
            switch (v.Value)
            {
                case null: raw.sqlite3_bind_null(stmt, i); break;
                case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
                case double d: raw.sqlite3_bind_double(stmt, i, d); break;
                case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
                default: raw.sqlite3_bind_text(stmt, i, Conv.ToStr(v.Value)); break;
            }
        }
    }

    static object[] ReadRow(sqlite3_stmt stmt, int cols)
    {
        var r = new object[cols];
        for (int i = 0; i < cols; i++)
            r[i] = raw.sqlite3_column_type(stmt, i) switch
            {
                raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
                raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
                raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
                raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
                _ => null
            };
        return r;
    }

    string[] ResolveTypes(sqlite3_stmt stmt, int cols, List<object[]> rows, string[] hints)
    {
        var types = new string[cols];
        for (int i = 0; i < cols; i++)
        {
            string t = null;
            if (hints != null && hints.Length == cols && hints[i] != null) t = Conv.NormType(hints[i]);
            if (t == null)
            {
                string decl = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
                if (decl != null && decl.Equals("INTEGER", StringComparison.OrdinalIgnoreCase))
                {
                    string tbl = null, col = null;
                    try { tbl = raw.sqlite3_column_table_name(stmt, i).utf8_to_string(); col = raw.sqlite3_column_origin_name(stmt, i).utf8_to_string(); } catch { }
                    if (tbl != null && col != null) t = Conv.NormType(ColumnType(tbl, col));
                }
                else t = Conv.NormType(decl);
            }
            types[i] = Check(t ?? FromValues(rows, i), rows, i);
        }
        return types;
    }

    static string FromValues(List<object[]> rows, int i)
    {
        bool anyLong = false, anyDouble = false, anyStr = false, anyBlob = false, allDates = true, fits = true;
        foreach (var r in rows)
        {
            switch (r[i])
            {
                case long l: anyLong = true; if (l < int.MinValue || l > int.MaxValue) fits = false; break;
                case double: anyDouble = true; break;
                case string s: anyStr = true; if (!Conv.IsCanonicalDate(s)) allDates = false; break;
                case byte[]: anyBlob = true; break;
            }
        }
        if (anyBlob) return "varbinary";
        if (anyStr) return !anyLong && !anyDouble && allDates ? "datetime" : "nvarchar";
        if (anyDouble) return "float";
        return fits ? "int" : "bigint";
    }

    /// <summary>Falls back to a type every value of the column fits.</summary>
    static string Check(string t, List<object[]> rows, int i)
    {
        string b = TdsConnection.BaseType(t);
        foreach (var r in rows)
        {
            var v = r[i];
            if (v == null) continue;
            try
            {
                switch (b)
                {
                    case "int": { long l = Conv.ToLong(v); if (l < int.MinValue || l > int.MaxValue) return Check("bigint", rows, i); if (v is double d && d != Math.Floor(d)) return "float"; break; }
                    case "smallint": { long l = Conv.ToLong(v); if (l < short.MinValue || l > short.MaxValue) return Check("int", rows, i); break; }
                    case "tinyint": { long l = Conv.ToLong(v); if (l < 0 || l > 255) return Check("int", rows, i); break; }
                    case "bigint": Conv.ToLong(v); break;
                    case "bit": Conv.ToBool(v); break;
                    case "float": case "money": case "decimal": Conv.ToDecimal(v); break;
                    case "datetime": if (Conv.ToDate(v) == null) return "nvarchar"; break;
                    case "uniqueidentifier": if (!Guid.TryParse(Conv.ToStr(v), out _)) return "nvarchar"; break;
                }
            }
            catch (Exception) { return "nvarchar"; }
        }
        return t;
    }

    static SqlError Translate(string msg, string sql)
    {
        msg ??= "unknown SQLite error";
        string detail = $" (SQLite: {msg}; SQL: {sql.Trim()})";
        Console.Error.WriteLine("statement failed: " + msg + "\n  SQL: " + sql.Trim());
        if (msg.StartsWith("no such table: ")) return new SqlError(208, $"Invalid object name '{msg[15..]}'.");
        if (msg.StartsWith("no such column: ")) return new SqlError(207, $"Invalid column name '{msg[16..]}'.");
        // The duplicate-key message omits the constraint, table and key value that SQL Server
        // names. Any SQLite error not matched here becomes number 50000, with the SQLite text and
        // the SQL appended.
        if (msg.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key." + detail);
        if (msg.StartsWith("NOT NULL constraint failed: "))
        {
            var tc = msg[28..].Split('.');
            return new SqlError(515, $"Cannot insert the value NULL into column '{tc[^1]}', table '{tc[0]}'; column does not allow nulls." + detail);
        }
        if (msg.Contains("syntax error")) return new SqlError(102, "Incorrect syntax" + detail);
        if (msg.StartsWith("table ") && msg.Contains("already exists")) return new SqlError(2714, "There is already an object with that name in the database." + detail);
        return new SqlError(50000, msg + detail);
    }
}
