// Stand-in for SQL Server, used because no SQL Server can be had here: T-SQL tokens, statements and their rewriting into SQLite.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Splits T-SQL text into tokens, parses them into statements and procedure definitions, and
/// rewrites single statements into SQLite SQL with type hints for their result columns. Lexer.Lex
/// gives tokens that carry their source positions. Parser records token ranges instead of copying
/// tokens, and each statement's Text is cut back out of the source. ProcDef.Parse reads a procedure
/// header and hands the body to Parser. Rewriter.Rewrite strips schema names and sends some DDL to
/// its own builders; otherwise it runs Transform, then Concat and Blank, reading variables from a
/// Frame and counters and table metadata from a Session.
/// </summary>
enum K { Word, QWord, Str, Num, Var, Op }

sealed class Tok
{
    public K Kind;
    public string Text;
    public int Pos, EndPos;
    public Tok(K kind, string text, int pos = 0, int end = 0) { Kind = kind; Text = text; Pos = pos; EndPos = end; }
    public bool Is(string w) => Kind == K.Word && Text.Equals(w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => Kind == K.Op && Text == o;
    public bool IsName => Kind == K.Word || Kind == K.QWord;
    public string U => Text.ToUpperInvariant();
    public override string ToString() => Kind switch
    {
        K.QWord => "\"" + Text.Replace("\"", "\"\"") + "\"",
        K.Str => "'" + Text.Replace("'", "''") + "'",
        K.Var => Text.ToLowerInvariant(),
        K.Num when Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase) => "X'" + (Text.Length % 2 == 1 ? "0" : "") + Text[2..] + "'",
        _ => Text
    };
}

static class Lexer
{
    static readonly string[] TwoChar = { "<>", "!=", "<=", ">=", "||", "+=", "-=", "*=", "/=", "!<", "!>" };

    public static List<Tok> Lex(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            int st = i;
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                while (i < n)
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                    else i++;
                }
                continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                i++;
                var sb = new StringBuilder();
                while (true)
                {
                    if (i >= n) throw new SqlError(105, "Unclosed quotation mark after the character string '" + sb + "'.");
                    if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(K.Str, sb.ToString(), st, i));
                continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                i++;
                var sb = new StringBuilder();
                while (true)
                {
                    if (i >= n) throw new SqlError(105, "Unclosed quoted identifier " + sb);
                    if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                    sb.Append(s[i++]);
                }
                r.Add(new Tok(K.QWord, sb.ToString(), st, i));
                continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) { i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++; }
                else
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '-' || s[i + 1] == '+') && i + 2 < n && char.IsDigit(s[i + 2]))))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                }
                r.Add(new Tok(K.Num, s[st..i], st, i));
                continue;
            }
            if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                string w = s[st..i];
                r.Add(new Tok(c == '@' ? K.Var : w.StartsWith('#') ? K.QWord : K.Word, w, st, i));
                continue;
            }
            if (i + 1 < n && TwoChar.Contains(s.Substring(i, 2))) { r.Add(new Tok(K.Op, s.Substring(i, 2), st, i + 2)); i += 2; continue; }
            r.Add(new Tok(K.Op, c.ToString(), st, i + 1));
            i++;
        }
        return r;
    }

    public static string Render(IEnumerable<Tok> toks) => string.Join(" ", toks.Select(t => t.ToString()));

    /// <summary>Index of the ")" matching the "(" at i.</summary>
    public static int Match(List<Tok> t, int i)
    {
        int d = 0;
        for (int j = i; j < t.Count; j++)
        {
            if (t[j].IsOp("(")) d++;
            else if (t[j].IsOp(")") && --d == 0) return j;
        }
        throw new SqlError(102, "Incorrect syntax: missing ')'.");
    }

    /// <summary>Splits t[from..to) on commas at paren depth 0.</summary>
    public static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
    {
        var r = new List<List<Tok>> { new() };
        int d = 0;
        for (int j = from; j < to; j++)
        {
            if (t[j].IsOp("(")) d++;
            else if (t[j].IsOp(")")) d--;
            if (d == 0 && t[j].IsOp(",")) { r.Add(new()); continue; }
            r[^1].Add(t[j]);
        }
        return r;
    }
}

// ---------------- statements ----------------
abstract class Stmt { public List<Tok> T; public string Src; public int From, To; public string Text => T.Count == 0 || From >= T.Count ? "" : Src[T[From].Pos..T[Math.Max(From, Math.Min(To, T.Count) - 1)].EndPos]; }
sealed class SBlock : Stmt { public List<Stmt> Body = new(); }
sealed class SIf : Stmt { public int CondFrom, CondTo; public Stmt Then, Else; }
sealed class SWhile : Stmt { public int CondFrom, CondTo; public Stmt Body; }
sealed class SDeclare : Stmt { public List<(string Name, string Type, int From, int To)> Vars = new(); }
sealed class SSet : Stmt { public string Var, Op; public int ExprFrom, ExprTo; }
sealed class SReturn : Stmt { public int ExprFrom, ExprTo; }
sealed class SExec : Stmt { public string ResultVar, Proc; public int DynFrom = -1, DynTo; public List<Arg> Args = new(); }
sealed class Arg { public string Name; public int From, To; public bool Output; }
sealed class STran : Stmt { public string Kind; }
sealed class STry : Stmt { public SBlock Try, Catch; }
sealed class SSql : Stmt { public string Kind; }
sealed class SCreateProc : Stmt { public bool Alter; }
sealed class SSimple : Stmt { public string Kind; }

sealed class Parser
{
    public static readonly HashSet<string> Starters = new(StringComparer.OrdinalIgnoreCase) {
        "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "RETURN", "EXEC", "EXECUTE", "CREATE", "DROP", "ALTER",
        "WHILE", "PRINT", "RAISERROR", "THROW", "COMMIT", "ROLLBACK", "TRUNCATE", "MERGE", "USE", "BREAK", "CONTINUE", "GO", "SAVE", "GRANT", "DENY", "REVOKE" };
    readonly List<Tok> t;
    readonly string src;
    int i;

    public Parser(List<Tok> toks, string source, int start = 0) { t = toks; src = source; i = start; }

    Tok P(int k = 0) => i + k < t.Count ? t[i + k] : null;
    bool PIs(string w, int k = 0) => P(k)?.Is(w) == true;
    void SkipSemis() { while (i < t.Count && t[i].IsOp(";")) i++; }
    X New<X>(X s, int from) where X : Stmt { s.T = t; s.Src = src; s.From = from; s.To = i; return s; }

    public List<Stmt> ParseAll()
    {
        var l = new List<Stmt>();
        while (true) { SkipSemis(); if (i >= t.Count) break; l.Add(Statement()); }
        return l;
    }

    Stmt Statement()
    {
        SkipSemis();
        if (i >= t.Count) throw new SqlError(102, "Incorrect syntax near the end of the batch.");
        int start = i;
        var k = t[i];
        if (k.Kind != K.Word) return Generic("SELECT", start);
        switch (k.U)
        {
            case "BEGIN":
                if (PIs("TRAN", 1) || PIs("TRANSACTION", 1) || PIs("DISTRIBUTED", 1))
                {
                    i += PIs("DISTRIBUTED", 1) ? 3 : 2; SkipTranName();
                    return New(new STran { Kind = "BEGIN" }, start);
                }
                if (PIs("TRY", 1))
                {
                    i += 2;
                    var tr = BlockUntil("TRY");
                    if (!(PIs("BEGIN") && PIs("CATCH", 1))) throw new SqlError(102, "Incorrect syntax: BEGIN TRY needs BEGIN CATCH.");
                    i += 2;
                    var ca = BlockUntil("CATCH");
                    return New(new STry { Try = tr, Catch = ca }, start);
                }
                i++;
                return BlockUntil(null);
            case "IF":
            {
                i++; int cf = i; SkipExpr(false);
                var s = new SIf { CondFrom = cf, CondTo = i };
                s.Then = Statement();
                int save = i; SkipSemis();
                if (PIs("ELSE")) { i++; s.Else = Statement(); } else i = save;
                return New(s, start);
            }
            case "WHILE":
            {
                i++; int cf = i; SkipExpr(false);
                var s = new SWhile { CondFrom = cf, CondTo = i };
                s.Body = Statement();
                return New(s, start);
            }
            case "DECLARE":
            {
                i++;
                var d = new SDeclare();
                while (P()?.Kind == K.Var)
                {
                    string name = t[i++].Text;
                    if (PIs("AS")) i++;
                    int tf = i; i++;
                    if (P()?.IsOp("(") == true) i = Lexer.Match(t, i) + 1;
                    string type = string.Concat(t.GetRange(tf, i - tf).Select(x => x.Text));
                    if (type.Equals("TABLE", StringComparison.OrdinalIgnoreCase) || type.StartsWith("TABLE(", StringComparison.OrdinalIgnoreCase))
                        throw new SqlError(50000, "Table variables are not supported by the SQL Server stand-in.");
                    int ef = -1, et = -1;
                    if (P()?.IsOp("=") == true) { i++; ef = i; SkipExpr(true); et = i; }
                    d.Vars.Add((name, type, ef, et));
                    if (P()?.IsOp(",") == true) i++; else break;
                }
                return New(d, start);
            }
            case "SET":
            {
                i++;
                if (P()?.Kind == K.Var && P(1)?.Kind == K.Op && P(1).Text is "=" or "+=" or "-=" or "*=" or "/=")
                {
                    var s = new SSet { Var = t[i].Text, Op = t[i + 1].Text };
                    i += 2; s.ExprFrom = i; SkipExpr(false); s.ExprTo = i;
                    return New(s, start);
                }
                int of = i; SkipExpr(false);
                return New(new SSet { ExprFrom = of, ExprTo = i }, start);
            }
            case "RETURN":
            {
                i++; int rf = i; SkipExpr(false);
                return New(new SReturn { ExprFrom = rf, ExprTo = i }, start);
            }
            case "EXEC": case "EXECUTE": return Exec(start);
            case "COMMIT": case "ROLLBACK":
                i++;
                if (PIs("TRAN") || PIs("TRANSACTION") || PIs("WORK")) i++;
                SkipTranName();
                return New(new STran { Kind = k.U }, start);
            case "SAVE":
                i++; if (PIs("TRAN") || PIs("TRANSACTION")) i++; SkipTranName();
                // SAVE TRANSACTION does nothing here, so no savepoint exists; in SQL Server it
                // marks a point that ROLLBACK TRANSACTION with that name returns to.
                return New(new SSimple { Kind = "NOOP" }, start);
            case "CREATE": case "ALTER":
            {
                int j = i + 1; bool orAlter = false;
                if (j + 1 < t.Count && t[j].Is("OR") && t[j + 1].Is("ALTER")) { j += 2; orAlter = true; }
                if (j < t.Count && (t[j].Is("PROC") || t[j].Is("PROCEDURE")))
                {
                    i = t.Count;
                    return New(new SCreateProc { Alter = orAlter || k.Is("ALTER") }, start);
                }
                if (j < t.Count && (t[j].Is("VIEW") || t[j].Is("FUNCTION") || t[j].Is("TRIGGER")))
                {
                    i = t.Count;
                    return New(new SSql { Kind = (orAlter || k.Is("ALTER") ? "ALTER " : "CREATE ") + t[j].U }, start);
                }
                return Generic(k.U, start);
            }
            case "BREAK": case "CONTINUE": case "GO":
                // GO is taken as a statement here, while SQL Server itself does not accept it,
                // since only client tools treat GO as a batch separator.
                i++; return New(new SSimple { Kind = k.U }, start);
            case "PRINT": case "RAISERROR": case "THROW":
                i++; SkipExpr(false); return New(new SSimple { Kind = k.U }, start);
            case "USE":
                // USE keeps the current database here and only skips the name; SQL Server switches
                // the database context for the rest of the session.
                i += 2; return New(new SSimple { Kind = "NOOP" }, start);
            case "END": case "ELSE":
                throw new SqlError(156, $"Incorrect syntax near the keyword '{k.Text}'.");
            default: return Generic(k.U, start);
        }
    }

    SBlock BlockUntil(string tail)
    {
        int start = i;
        var b = new SBlock();
        while (true)
        {
            SkipSemis();
            if (i >= t.Count) throw new SqlError(102, "Incorrect syntax: missing END" + (tail != null ? " " + tail : "") + ".");
            if (PIs("END") && (tail == null || PIs(tail, 1))) { i += tail == null ? 1 : 2; break; }
            b.Body.Add(Statement());
        }
        return New(b, start);
    }

    void SkipTranName()
    {
        if (P() != null && (P().Kind == K.Var || (P().IsName && !Starters.Contains(P().Text)))) i++;
    }

    /// <summary>Moves to the next statement keyword at depth 0 (or ';', or the end); stops at a depth-0 comma when asked.</summary>
    void SkipExpr(bool comma)
    {
        int depth = 0, cd = 0;
        while (i < t.Count)
        {
            var x = t[i];
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) { if (depth == 0) break; depth--; }
            else if (depth == 0)
            {
                if (x.IsOp(";") || (comma && x.IsOp(","))) break;
                if (x.Is("CASE")) cd++;
                else if (x.Is("END") && cd > 0) cd--;
                else if (x.Kind == K.Word && Starters.Contains(x.Text) && !(cd > 0 && x.Is("ELSE"))) break;
            }
            i++;
        }
    }

    Stmt Generic(string kind, int start)
    {
        i = t[start].Kind == K.Word ? start + 1 : start;
        int depth = 0, cd = 0;
        bool sawSet = false, sawSel = false, sawValues = false;
        string kd = kind;
        while (i < t.Count)
        {
            var x = t[i];
            if (x.IsOp("(")) depth++;
            else if (x.IsOp(")")) { if (depth == 0) break; depth--; }
            else if (depth == 0)
            {
                if (x.IsOp(";")) break;
                if (x.Is("CASE")) cd++;
                else if (x.Is("END") && cd > 0) cd--;
                else if (x.Is("VALUES") && kd == "INSERT") sawValues = true;
                else if (x.Kind == K.Word && Starters.Contains(x.Text))
                {
                    string u = x.U; var prev = t[i - 1];
                    bool ok = false;
                    if (cd > 0 && u == "ELSE") ok = true;
                    else if (kd == "MERGE") ok = true;
                    else if (u == "SELECT" && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) ok = true;
                    else if (kd == "INSERT" && !sawSel && !sawValues && u is "SELECT" or "EXEC" or "EXECUTE") ok = sawSel = true;
                    else if ((kd == "UPDATE" || kd == "ALTER") && u == "SET" && !sawSet) ok = sawSet = true;
                    else if (kd == "ALTER" && u == "ROLLBACK" && prev.Is("WITH")) ok = true;
                    else if (kd == "WITH" && u is "SELECT" or "INSERT" or "UPDATE" or "DELETE") { ok = true; kd = u; }
                    if (!ok) break;
                }
            }
            i++;
        }
        return New(new SSql { Kind = kd }, start);
    }

    Stmt Exec(int start)
    {
        i++;
        var e = new SExec();
        if (P()?.Kind == K.Var && P(1)?.IsOp("=") == true) { e.ResultVar = t[i].Text; i += 2; }
        if (P()?.IsOp("(") == true)
        {
            int c = Lexer.Match(t, i);
            e.DynFrom = i + 1; e.DynTo = c; i = c + 1;
            return New(e, start);
        }
        if (P() == null || !P().IsName) throw new SqlError(102, "Incorrect syntax near EXEC.");
        e.Proc = t[i++].Text;
        // Only the last part of a dotted name is kept, so EXEC otherdb.dbo.p runs p as found here,
        // whereas SQL Server runs the procedure in the named database.
        while (P()?.IsOp(".") == true && P(1)?.IsName == true) { e.Proc = t[i + 1].Text; i += 2; }
        while (i < t.Count && !t[i].IsOp(";") && !(t[i].Kind == K.Word && Starters.Contains(t[i].Text)))
        {
            var a = new Arg();
            if (P()?.Kind == K.Var && P(1)?.IsOp("=") == true) { a.Name = t[i].Text; i += 2; }
            a.From = i;
            int depth = 0;
            while (i < t.Count)
            {
                var x = t[i];
                if (x.IsOp("(")) depth++;
                else if (x.IsOp(")")) depth--;
                else if (depth == 0 && (x.IsOp(",") || x.IsOp(";") || x.Is("OUTPUT") || x.Is("OUT") || (x.Kind == K.Word && Starters.Contains(x.Text)))) break;
                i++;
            }
            a.To = i;
            if (PIs("OUTPUT") || PIs("OUT")) { a.Output = true; i++; }
            e.Args.Add(a);
            if (P()?.IsOp(",") == true) i++; else break;
        }
        return New(e, start);
    }
}

/// <summary>A stored procedure's parsed definition.</summary>
sealed class ProcDef
{
    public string Name;
    public List<(string Name, string Type, int DefFrom, int DefTo, bool Output)> Params = new();
    public SBlock Body;
    public List<Tok> T;

    public static ProcDef Parse(string text)
    {
        var t = Lexer.Lex(text);
        int i = 1;
        if (t[i].Is("OR")) i += 2;
        i++; // PROC
        var d = new ProcDef { T = t, Name = t[i++].Text };
        while (i + 1 < t.Count && t[i].IsOp(".") && t[i + 1].IsName) { d.Name = t[i + 1].Text; i += 2; }
        if (t[i].IsOp(";")) i += 2;
        bool paren = t[i].IsOp("(");
        if (paren) i++;
        while (i < t.Count && t[i].Kind == K.Var)
        {
            string name = t[i++].Text;
            if (t[i].Is("AS")) i++;
            int tf = i; i++;
            if (t[i].IsOp("(")) i = Lexer.Match(t, i) + 1;
            string type = string.Concat(t.GetRange(tf, i - tf).Select(x => x.Text));
            if (t[i].Is("VARYING")) i++;
            int df = -1, dt = -1;
            if (t[i].IsOp("="))
            {
                i++; df = i;
                while (i < t.Count && !t[i].IsOp(",") && !t[i].Is("OUTPUT") && !t[i].Is("OUT") && !t[i].Is("READONLY") && !t[i].Is("AS") && !(paren && t[i].IsOp(")"))) i++;
                dt = i;
            }
            bool output = false;
            if (t[i].Is("OUTPUT") || t[i].Is("OUT")) { output = true; i++; }
            if (t[i].Is("READONLY")) i++;
            d.Params.Add((name, type, df, dt, output));
            if (t[i].IsOp(",")) i++;
        }
        if (paren && t[i].IsOp(")")) i++;
        if (t[i].Is("WITH"))
        {
            i++;
            while (i < t.Count && !(t[i].Is("AS") && !t[i - 1].Is("EXECUTE") && !t[i - 1].Is("EXEC"))) i++;
        }
        if (i >= t.Count || !t[i].Is("AS")) throw new SqlError(102, $"Incorrect syntax in procedure '{d.Name}': expected AS before the body.");
        i++;
        var body = new SBlock { T = t, Src = text, From = i, To = t.Count };
        body.Body.AddRange(new Parser(t, text, i).ParseAll());
        d.Body = body;
        return d;
    }
}

/// <summary>Rewrites one T-SQL statement into SQLite SQL, with type hints for its result columns.</summary>
sealed class Rewriter
{
    readonly Session s;
    readonly Frame f;
    static readonly HashSet<string> StringFns = new(StringComparer.OrdinalIgnoreCase) { "concat", "ltrim", "rtrim", "trim", "upper", "lower", "substring", "replace", "tleft", "tright", "char", "nchar", "datename", "newid", "space", "replicate" };
    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase) { "NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "PAGLOCK", "NOWAIT", "READUNCOMMITTED", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD", "XLOCK", "INDEX", "FORCESEEK" };
    public string[] HintTypes;
    public bool[] BlankNames;
    public List<string> Extra = new();
    /// <summary>Set when a name reached another database (db.schema.name, db..name); ViewName is the view a CREATE/ALTER VIEW makes.</summary>
    public bool CrossDb;
    public string ViewName;
    bool ddl;
    static readonly HashSet<string> ExprKeywords = new(StringComparer.OrdinalIgnoreCase) { "SELECT", "WHERE", "AND", "OR", "NOT", "THEN", "ELSE", "WHEN", "CASE", "LIKE", "IN", "BETWEEN", "ON", "HAVING", "RETURN", "DISTINCT", "IS", "EXISTS", "ESCAPE", "ALL", "RETURNING", "VALUES", "SET" };

    public Rewriter(Session session, Frame frame) { s = session; f = frame; }

    static Tok W(string w) => new(K.Word, w);
    static Tok O(string o) => new(K.Op, o);

    /// <summary>Removes schema prefixes (dbo., [CRM]., db..) and turns sys./INFORMATION_SCHEMA. names into the stand-in's own objects.</summary>
    public List<Tok> StripNames(List<Tok> t)
    {
        var o = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsName && i + 2 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsName && (i == 0 || !t[i - 1].IsOp(".")))
            {
                if (x.Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || x.Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
                {
                    o.Add(new Tok(K.QWord, x.Text.ToLowerInvariant() == "sys" ? "sys." + t[i + 2].Text.ToLowerInvariant() : "INFORMATION_SCHEMA." + t[i + 2].Text.ToUpperInvariant(), x.Pos, t[i + 2].EndPos));
                    i += 2; continue;
                }
                // db.schema.name or schema.name
                if (i + 4 < t.Count && t[i + 3].IsOp(".") && t[i + 4].IsName && s.IsSchema(t[i + 2].Text))
                {
                    if (s.Attach(x.Text)) { CrossDb = true; o.Add(new Tok(K.QWord, x.Text, x.Pos, x.EndPos)); o.Add(t[i + 1]); }
                    i += 3; continue;
                }
                if (s.IsSchema(x.Text)) { i += 1; continue; }
            }
            if (x.IsName && i + 3 < t.Count && t[i + 1].IsOp(".") && t[i + 2].IsOp(".") && t[i + 3].IsName)
            {
                if (s.Attach(x.Text)) { CrossDb = true; o.Add(new Tok(K.QWord, x.Text, x.Pos, x.EndPos)); o.Add(t[i + 1]); }
                i += 2; continue;
            }
            if (x.Kind == K.Word && SqliteWords.Contains(x.Text) && !(x.U is "REPLACE" or "ISNULL" && i + 1 < t.Count && t[i + 1].IsOp("(")) && !(x.Is("OFFSET") && OffsetClause(t, i)))
                x = new Tok(K.QWord, x.Text, x.Pos, x.EndPos);
            o.Add(x);
        }
        return o;
    }

    /// <summary>Words SQLite reserves that T-SQL takes as plain names (a column "Limit"): they are quoted.</summary>
    static readonly HashSet<string> SqliteWords = new(StringComparer.OrdinalIgnoreCase) {
        "LIMIT", "OFFSET", "GLOB", "REGEXP", "MATCH", "ISNULL", "NOTNULL", "NATURAL", "INDEXED", "AUTOINCREMENT", "DEFERRABLE", "NOTHING", "RETURNING",
        "ABORT", "ANALYZE", "ATTACH", "CONFLICT", "DEFERRED", "DETACH", "EXCLUSIVE", "EXPLAIN", "FAIL", "IGNORE", "IMMEDIATE", "INITIALLY", "PRAGMA", "RAISE",
        "RECURSIVE", "REINDEX", "RELEASE", "RENAME", "REPLACE", "SAVEPOINT", "VACUUM", "VIRTUAL", "NULLS", "GROUPS", "EXCLUDE", "OTHERS", "MATERIALIZED",
        "TEMP", "TEMPORARY", "QUERY", "DO", "EACH", "WITHOUT", "GENERATED", "ALWAYS" };

    /// <summary>Whether the OFFSET at i starts "OFFSET n ROWS" (an expression without names up to ROW/ROWS) rather than naming a column.</summary>
    static bool OffsetClause(List<Tok> t, int i)
    {
        int d = 0;
        for (int j = i + 1; j < t.Count; j++)
        {
            var x = t[j];
            if (x.IsOp("(")) d++;
            else if (x.IsOp(")")) { if (d == 0) return false; d--; }
            else if (d == 0 && (x.Is("ROWS") || x.Is("ROW"))) return j > i + 1;
            else if (d == 0 && (x.IsName || x.Kind == K.Str || x.IsOp(",") || x.IsOp(";"))) return false;
        }
        return false;
    }

    public string Rewrite(List<Tok> input)
    {
        var t = StripNames(input);
        if (t.Count == 0) return "";
        string k = t[0].U;
        if (k == "SELECT") HintTypes = SelectHints(t);
        if (k == "CREATE" && t.Count > 2 && (t[1].Is("TABLE"))) return CreateTable(t);
        if (k == "CREATE" && t.Count > 2 && (t[1].Is("INDEX") || t[1].Is("UNIQUE") || t[1].Is("CLUSTERED") || t[1].Is("NONCLUSTERED"))) return CreateIndex(t);
        if ((k == "CREATE" || k == "ALTER") && t.Any(x => x.Is("VIEW"))) return CreateView(t);
        if (k == "DROP" && t.Count > 3 && t[1].Is("INDEX"))
        {
            int on = t.FindIndex(x => x.Is("ON"));
            if (on > 0) t = t.GetRange(0, on);
        }
        if (k == "TRUNCATE") t = new List<Tok> { W("DELETE"), W("FROM") }.Concat(t.Skip(2)).ToList();
        if (k == "INSERT" && t.Count > 1 && !t[1].Is("INTO")) t.Insert(1, W("INTO"));
        if (k == "INSERT" && t.Count > 3 && t[2].IsName && (t[3].Is("VALUES") || t[3].Is("SELECT") || t[3].Is("OUTPUT")) && s.InsertColumns(t[2].Text) is List<string> cols)
        {
            var list = new List<Tok> { O("(") };
            foreach (var c in cols) { if (list.Count > 1) list.Add(O(",")); list.Add(new Tok(K.QWord, c)); }
            list.Add(O(")"));
            t.InsertRange(3, list);
        }
        if (k == "DELETE" && t.Count > 1 && !t[1].Is("FROM") && !t[1].IsOp("(") && !t[1].Is("TOP")) t.Insert(1, W("FROM"));
        if (k == "ALTER" && t.Count > 4 && t[1].Is("TABLE") && t[3].Is("ADD") && !t[4].Is("COLUMN") && !t[4].Is("CONSTRAINT"))
        {
            var col = ColumnDef(t.GetRange(4, t.Count - 4), t[2].Text, out _, out _);
            ddl = true;
            return "ALTER TABLE " + t[2] + " ADD COLUMN " + Lexer.Render(Transform(col, 0, col.Count, true));
        }
        if (k == "UPDATE" || k == "DELETE") t = AliasFrom(t);
        var o = Transform(t, 0, t.Count, true);
        return Lexer.Render(Blank(Concat(o)));
    }

    /// <summary>"x = ''" and "x <> ''" as SQL Server compares them: '' is 0 next to a number and trailing blanks do not count (tblank).</summary>
    static List<Tok> Blank(List<Tok> o)
    {
        for (int p = o.Count - 1; p >= 2; p--)
        {
            if (o[p].Kind != K.Str || o[p].Text.Trim(' ') != "" || !(o[p - 1].IsOp("=") || o[p - 1].IsOp("<>") || o[p - 1].IsOp("!="))) continue;
            int end = p + 2 < o.Count && o[p + 1].Is("COLLATE") ? p + 2 : p, start = OperandStart(o, p - 2);
            var next = end + 1 < o.Count ? o[end + 1] : null;
            if (!(next == null || next.Kind == K.Op && next.Text is ")" or "," or ";" || next.Kind == K.Word && next.U is "AND" or "OR" or "THEN" or "ORDER" or "GROUP" or "HAVING" or "UNION" or "EXCEPT" or "INTERSECT" or "ELSE" or "END" or "WHEN" or "LIMIT" or "RETURNING")) continue;
            var prev = start > 0 ? o[start - 1] : null;
            if (!(prev == null || prev.IsOp("(") || prev.Kind == K.Word && prev.U is "WHERE" or "AND" or "OR" or "NOT" or "ON" or "WHEN" or "HAVING")) continue;
            var r = new List<Tok> { W("tblank"), O("(") };
            r.AddRange(o.GetRange(start, p - 1 - start));
            r.AddRange(new[] { O(")"), O("="), new Tok(K.Num, o[p - 1].IsOp("=") ? "1" : "0") });
            o.RemoveRange(start, end + 1 - start);
            o.InsertRange(start, r);
            p = start;
        }
        return o;
    }

    /// <summary>UPDATE a SET a.x = ... FROM T AS a WHERE ... and DELETE FROM a FROM T AS a WHERE ... (one table) become SQLite's UPDATE/DELETE on "T AS a".</summary>
    static List<Tok> AliasFrom(List<Tok> t)
    {
        bool upd = t[0].Is("UPDATE");
        int target = upd ? 1 : 2, setAt = -1, fromAt = -1, whereAt = t.Count, d = 0;
        if (target >= t.Count || !t[target].IsName) return t;
        for (int j = target + 1; j < t.Count; j++)
        {
            if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
            else if (d == 0 && t[j].Is("SET") && setAt < 0) setAt = j;
            else if (d == 0 && t[j].Is("FROM") && fromAt < 0) fromAt = j;
            else if (d == 0 && (t[j].Is("WHERE") || t[j].Is("OUTPUT") || t[j].Is("RETURNING")) && fromAt >= 0 && whereAt == t.Count) whereAt = j;
        }
        string alias = t[target].Text;
        var o = new List<Tok>(t);
        if (fromAt > 0)
        {
            var src = t.GetRange(fromAt + 1, whereAt - fromAt - 1);
            if (src.Count is 2 or 3 && src[0].IsName && src[^1].IsName && src[^1].Text.Equals(alias, StringComparison.OrdinalIgnoreCase) && (src.Count == 2 || src[1].Is("AS")))
            {
                o = t.GetRange(0, target).Concat(new[] { src[0], W("AS"), src[^1] }).Concat(upd ? t.GetRange(target + 1, fromAt - target - 1) : new()).Concat(t.Skip(whereAt)).ToList();
                if (upd) setAt = o.FindIndex(x => x.Is("SET"));
            }
            else if (upd && src.Count == 1 && src[0].Text.Equals(alias, StringComparison.OrdinalIgnoreCase))
            {
                o = t.GetRange(0, fromAt).Concat(t.Skip(whereAt)).ToList();
            }
            else if (JoinFrom(t, target, setAt, fromAt, whereAt, upd) is List<Tok> joined) return joined;
        }
        if (upd && setAt > 0)
        {
            for (int j = setAt + 1, dd = 0; j + 2 < o.Count; j++)
            {
                if (o[j].IsOp("(")) dd++; else if (o[j].IsOp(")")) dd--;
                else if (dd == 0 && (o[j].Is("WHERE") || o[j].Is("FROM") || o[j].Is("OUTPUT"))) break;
                if (dd == 0 && o[j].IsName && o[j + 1].IsOp(".") && o[j + 2].IsName && j + 3 < o.Count && o[j + 3].Kind == K.Op && o[j + 3].Text is "=" or "+=" or "-=" && (o[j - 1].Is("SET") || o[j - 1].IsOp(",")))
                { o.RemoveRange(j, 2); }
            }
        }
        return o;
    }

    /// <summary>DELETE a FROM T a JOIN ... WHERE ... becomes DELETE FROM T WHERE rowid IN (SELECT a.rowid FROM T a JOIN ... WHERE ...);
    /// UPDATE a SET x = e FROM T a JOIN ... becomes SQLite's UPDATE T SET x = j.v FROM (SELECT a.rowid, e FROM T a JOIN ...) j WHERE rowid = j.rowid.</summary>
    static List<Tok> JoinFrom(List<Tok> t, int target, int setAt, int fromAt, int whereAt, bool upd)
    {
        string alias = t[target].Text;
        List<Tok> table = null;
        Tok name = null;
        for (int j = fromAt + 1, d = 0; j < whereAt; j++)
        {
            if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
            if (d != 0 || !t[j].IsName || !(j == fromAt + 1 || t[j - 1].Is("JOIN") || t[j - 1].IsOp(","))) continue;
            int k = j + 2 < whereAt && t[j + 1].IsOp(".") && t[j + 2].IsName ? j + 3 : j + 1;
            var a = k + 1 < whereAt && t[k].Is("AS") ? t[k + 1]
                : k < whereAt && t[k].IsName && !(t[k].Kind == K.Word && t[k].U is "JOIN" or "INNER" or "LEFT" or "RIGHT" or "FULL" or "CROSS" or "OUTER" or "ON" or "WITH" or "WHERE") ? t[k] : null;
            if ((a ?? t[k - 1]).Text.Equals(alias, StringComparison.OrdinalIgnoreCase)) { table = t.GetRange(j, k - j); name = a ?? t[k - 1]; break; }
            if (table == null && t[k - 1].Text.Equals(alias, StringComparison.OrdinalIgnoreCase)) { table = t.GetRange(j, k - j); name = a; }
        }
        var src = t.GetRange(fromAt + 1, whereAt - fromAt - 1);
        if (table == null)
        {
            if (upd) return null;
            name = t[target];
            table = new List<Tok> { name };
            src = new List<Tok> { name, O(",") }.Concat(src).ToList();
        }
        var rest = t.Skip(whereAt).ToList();
        if (!upd)
            return new List<Tok> { t[0], W("FROM") }.Concat(table).Concat(t.GetRange(target + 1, fromAt - target - 1))
                .Concat(new[] { W("WHERE"), W("rowid"), W("IN"), O("("), W("SELECT"), name, O("."), W("rowid"), W("FROM") }).Concat(src).Concat(rest).Append(O(")")).ToList();
        int setEnd = fromAt;
        for (int j = setAt + 1, d = 0; j < fromAt; j++)
        {
            if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
            else if (d == 0 && t[j].Is("OUTPUT")) { setEnd = j; break; }
        }
        var sets = new List<Tok>();
        var vals = new List<Tok> { W("SELECT"), name, O("."), W("rowid"), W("AS"), W("__rid") };
        int n = 0;
        foreach (var item in Lexer.SplitCommas(t, setAt + 1, setEnd))
        {
            int op = item.Count >= 5 && item[1].IsOp(".") ? 3 : item.Count >= 3 ? 1 : -1;
            if (op < 0 || !item[op - 1].IsName || item[op].Kind != K.Op || item[op].Text is not ("=" or "+=" or "-=" or "*=" or "/=")) return null;
            n++;
            sets.AddRange(new[] { sets.Count > 0 ? O(",") : null, item[op - 1], O("="), W("__j"), O("."), W("__v" + n) }.Where(x => x != null));
            vals.Add(O(","));
            if (item[op].Text != "=") { vals.AddRange(item.GetRange(0, op)); vals.Add(O(item[op].Text[..1])); vals.Add(O("(")); }
            vals.AddRange(item.Skip(op + 1));
            if (item[op].Text != "=") vals.Add(O(")"));
            vals.Add(W("AS")); vals.Add(W("__v" + n));
        }
        return new List<Tok> { t[0] }.Concat(table).Concat(new[] { W("AS"), W("__u"), t[setAt] }).Concat(sets).Concat(t.GetRange(setEnd, fromAt - setEnd))
            .Concat(new[] { W("FROM"), O("(") }).Concat(vals).Append(W("FROM")).Concat(src).Concat(rest)
            .Concat(new[] { O(")"), W("AS"), W("__j"), W("WHERE"), W("__u"), O("."), W("rowid"), O("="), W("__j"), O("."), W("__rid") }).ToList();
    }

    /// <summary>The main rewrite of tokens t[from..to).</summary>
    List<Tok> Transform(List<Tok> t, int from, int to, bool top)
    {
        var o = new List<Tok>();
        var pending = new Dictionary<int, List<Tok>>();
        int depth = 0;
        string kind = top && to > from ? t[from].U : "";
        List<Tok> returning = null;
        void Flush(int d) { if (pending.Remove(d, out var lim)) { o.Add(W("LIMIT")); o.AddRange(lim); } }
        for (int i = from; i < to; i++)
        {
            var x = t[i];
            var nx = i + 1 < to ? t[i + 1] : null;
            if (x.IsOp("("))
            {
                if (nx != null && nx.Kind == K.Word && Hints.Contains(nx.Text) && i > from && (t[i - 1].IsName || t[i - 1].Is("WITH")))
                { i = Lexer.Match(t, i); continue; }
                depth++; o.Add(x); continue;
            }
            if (x.IsOp(")")) { Flush(depth); depth--; o.Add(x); continue; }
            if (x.Kind == K.Var)
            {
                switch (x.U)
                {
                    case "@@ROWCOUNT": o.Add(new Tok(K.Num, s.RowCount.ToString())); break;
                    // @@IDENTITY and SCOPE_IDENTITY() both give the session's LastIdentity here;
                    // SQL Server limits SCOPE_IDENTITY to the current scope, while @@IDENTITY also
                    // sees values made by triggers.
                    case "@@IDENTITY": o.Add(s.LastIdentity is long id ? new Tok(K.Num, id.ToString()) : W("NULL")); break;
                    case "@@SPID": o.Add(new Tok(K.Num, s.Spid.ToString())); break;
                    case "@@TRANCOUNT": o.Add(new Tok(K.Num, s.TranCount.ToString())); break;
                    // Always 0 here; in SQL Server @@ERROR holds the error number of the previous
                    // statement and @@FETCH_STATUS the outcome of the last cursor fetch.
                    case "@@ERROR": case "@@FETCH_STATUS": o.Add(new Tok(K.Num, "0")); break;
                    // A fixed text, where SQL Server reports the build and platform it actually
                    // runs on.
                    case "@@VERSION": o.Add(new Tok(K.Str, "Microsoft SQL Server 2019 - 15.0.2000 (stand-in over SQLite)")); break;
                    // Fixed values here; SQL Server gives the server's own name and the name of
                    // its service.
                    case "@@SERVERNAME": case "@@SERVICENAME": o.Add(new Tok(K.Str, "127.0.0.1")); break;
                    // Fixed here; SQL Server reports the language set for the session, which SET
                    // LANGUAGE changes.
                    case "@@LANGUAGE": o.Add(new Tok(K.Str, "us_english")); break;
                    default: o.Add(x); if (!ddl && f.Vars.TryGetValue(x.Text, out var sv) && sv.Value is string && CollatePos(o)) { o.Add(W("COLLATE")); o.Add(W("NOCASE")); } break;
                }
                continue;
            }
            if (x.Kind == K.Str && !ddl)
            {
                o.Add(x);
                if (CollatePos(o) && !(nx != null && nx.Is("COLLATE"))) { o.Add(W("COLLATE")); o.Add(W("NOCASE")); }
                continue;
            }
            if (x.Kind == K.Word)
            {
                string u = x.U;
                bool call = nx?.IsOp("(") == true;
                if (call)
                {
                    switch (u)
                    {
                        case "SCOPE_IDENTITY":
                            o.Add(s.LastIdentity is long id ? new Tok(K.Num, id.ToString()) : W("NULL")); i = Lexer.Match(t, i + 1); continue;
                        case "ISNULL": o.Add(W("ifnull")); continue;
                        case "GETDATE": case "SYSDATETIME": case "SYSDATETIMEOFFSET": o.Add(W("getdate")); continue;
                        case "GETUTCDATE": case "SYSUTCDATETIME": o.Add(W("getutcdate")); continue;
                        case "LEFT": o.Add(W("tleft")); continue;
                        case "RIGHT": o.Add(W("tright")); continue;
                        case "COUNT_BIG": o.Add(W("count")); continue;
                        case "DATEDIFF": case "DATEDIFF_BIG": case "DATEADD": case "DATEPART": case "DATENAME":
                            if (i + 2 < to && t[i + 2].IsName)
                            {
                                o.Add(W(u == "DATEDIFF_BIG" ? "datediff" : u.ToLowerInvariant())); o.Add(O("(")); o.Add(new Tok(K.Str, t[i + 2].Text));
                                depth++; i += 2; continue;
                            }
                            break;
                        case "CAST": case "TRY_CAST":
                        {
                            int c = Lexer.Match(t, i + 1), asAt = -1, d = 0;
                            for (int j = i + 2; j < c; j++)
                            {
                                if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
                                else if (d == 0 && t[j].Is("AS")) asAt = j;
                            }
                            if (asAt < 0) break;
                            o.Add(W("tcast")); o.Add(O("("));
                            o.AddRange(Transform(t, i + 2, asAt, false));
                            o.Add(O(",")); o.Add(new Tok(K.Str, string.Concat(t.GetRange(asAt + 1, c - asAt - 1).Select(y => y.Text)))); o.Add(O(")"));
                            i = c; continue;
                        }
                        case "CONVERT": case "TRY_CONVERT":
                        {
                            int c = Lexer.Match(t, i + 1), comma = -1, d = 0;
                            for (int j = i + 2; j < c; j++)
                            {
                                if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--;
                                else if (d == 0 && t[j].IsOp(",")) { comma = j; break; }
                            }
                            if (comma < 0) break;
                            o.Add(W("tconvert")); o.Add(O("(")); o.Add(new Tok(K.Str, string.Concat(t.GetRange(i + 2, comma - i - 2).Select(y => y.Text)))); o.Add(O(","));
                            o.AddRange(Transform(t, comma + 1, c, false)); o.Add(O(")"));
                            i = c; continue;
                        }
                    }
                }
                if (u == "CURRENT_TIMESTAMP") { o.Add(W("getdate")); o.Add(O("(")); o.Add(O(")")); continue; }
                if (u == "TOP" && o.Count > 0 && (o[^1].Is("SELECT") || o[^1].Is("DISTINCT") || o[^1].Is("ALL")))
                {
                    List<Tok> lim;
                    if (nx != null && nx.IsOp("(")) { int c = Lexer.Match(t, i + 1); lim = Transform(t, i + 2, c, false); i = c; }
                    else { lim = Transform(t, i + 1, i + 2, false); i++; }
                    // TOP n PERCENT sets no limit here, so every row comes back; SQL Server
                    // returns that percentage of the rows.
                    if (i + 1 < to && t[i + 1].Is("PERCENT")) { i++; lim = null; }
                    // WITH TIES is skipped, so only n rows come back; SQL Server adds the rows
                    // that tie with the last one on the ORDER BY.
                    if (i + 2 < to && t[i + 1].Is("WITH") && t[i + 2].Is("TIES")) i += 2;
                    if (lim != null) pending[depth] = lim;
                    continue;
                }
                if (u == "OFFSET" && i + 1 < to)
                {
                    int j = i + 1;
                    while (j < to && !t[j].Is("ROWS") && !t[j].Is("ROW")) j++;
                    var off = Transform(t, i + 1, j, false);
                    List<Tok> lim = new() { new Tok(K.Num, "-1") };
                    j++;
                    if (j < to && t[j].Is("FETCH"))
                    {
                        int k2 = j + 2, e = k2;
                        while (e < to && !t[e].Is("ROWS") && !t[e].Is("ROW")) e++;
                        lim = Transform(t, k2, e, false);
                        j = e + 2;
                    }
                    o.Add(W("LIMIT")); o.AddRange(lim); o.Add(W("OFFSET")); o.AddRange(off);
                    i = j - 1; continue;
                }
                if (u == "OUTPUT" && depth == 0 && kind is "INSERT" or "UPDATE" or "DELETE")
                {
                    int j = i + 1, d = 0;
                    while (j < to && !(d == 0 && (t[j].Is("VALUES") || t[j].Is("SELECT") || t[j].Is("FROM") || t[j].Is("WHERE") || t[j].Is("DEFAULT") || t[j].Is("INTO"))))
                    { if (t[j].IsOp("(")) d++; else if (t[j].IsOp(")")) d--; j++; }
                    var cols = new List<Tok>();
                    for (int m = i + 1; m < j; m++)
                    {
                        if ((t[m].Is("INSERTED") || t[m].Is("DELETED")) && m + 1 < j && t[m + 1].IsOp(".")) { m++; continue; }
                        cols.Add(t[m]);
                    }
                    returning = Transform(cols, 0, cols.Count, false);
                    ReturningHints(t, from, cols);
                    i = j - 1; continue;
                }
                if (u == "WITH" && nx != null && nx.IsOp("(") && i + 2 < to && t[i + 2].Kind == K.Word && Hints.Contains(t[i + 2].Text))
                { i = Lexer.Match(t, i + 1); continue; }
                // Any named collation becomes NOCASE here, where SQL Server compares with the
                // collation that is named.
                if (u == "COLLATE" && nx != null) { o.Add(x); o.Add(W("NOCASE")); i++; continue; }
                if (u is "CLUSTERED" or "NONCLUSTERED") continue;
            }
            o.Add(x);
        }
        Flush(0);
        if (returning != null) { o.Add(W("RETURNING")); o.AddRange(returning); }
        return o;
    }

    /// <summary>Whether the token just added to o stands where an expression starts (so it is no alias), so SQL Server's case-insensitive comparison can be asked for.</summary>
    static bool CollatePos(List<Tok> o)
    {
        if (o.Count < 2) return false;
        var p = o[^2];
        return (p.Kind == K.Op && p.Text != ")" && p.Text != "." && p.Text != ";") || (p.Kind == K.Word && ExprKeywords.Contains(p.Text));
    }

    void ReturningHints(List<Tok> t, int from, List<Tok> cols)
    {
        string table = null;
        for (int j = from; j < t.Count - 1; j++)
            if (t[j].Is("INTO") || t[j].Is("UPDATE") || (t[j].Is("FROM") && t[from].Is("DELETE"))) { if (t[j + 1].IsName && !t[j + 1].Is("TOP")) { table = t[j + 1].Text; break; } }
        var items = Lexer.SplitCommas(cols, 0, cols.Count);
        HintTypes = items.Select(it => it.Count == 1 && it[0].IsName && table != null ? s.ColumnType(table, it[0].Text) : it.Count == 1 && it[0].Kind == K.Num ? "int" : null).ToArray();
    }

    /// <summary>Turns "+" into "||" in chains where an operand is plainly a string.</summary>
    List<Tok> Concat(List<Tok> o)
    {
        var mark = new bool[o.Count];
        bool any = false;
        for (int p = 0; p < o.Count; p++)
            if (o[p].IsOp("+") && p > 0 && p + 1 < o.Count && (IsStringEnd(o, p - 1) || IsStringStart(o, p + 1))) { mark[p] = true; any = true; }
        if (!any) return o;
        for (int p = 0; p < o.Count; p++)
        {
            if (!mark[p]) continue;
            for (int q = OperandStart(o, p - 1) - 1; q > 0 && o[q].IsOp("+"); q = OperandStart(o, q - 1) - 1) mark[q] = true;
            for (int q = OperandEnd(o, p + 1) + 1; q < o.Count - 1 && o[q].IsOp("+"); q = OperandEnd(o, q + 1) + 1) mark[q] = true;
        }
        for (int p = 0; p < o.Count; p++) if (mark[p]) o[p] = O("||");
        return o;
    }

    bool IsStringVar(Tok x) => x.Kind == K.Var && f.Vars.TryGetValue(x.Text, out var v) && (v.Type != null && Conv.NormType(v.Type) != null ? Conv.NormType(v.Type) == "nvarchar" : v.Value is string);

    bool IsStringEnd(List<Tok> o, int p)
    {
        if (p >= 2 && o[p - 1].Is("COLLATE")) p -= 2;
        var x = o[p];
        if (x.Kind == K.Str || IsStringVar(x)) return true;
        if (x.IsOp(")"))
        {
            int j = OperandStart(o, p);
            return j < p && o[j].Kind == K.Word && IsStringCall(o, j);
        }
        return false;
    }

    bool IsStringStart(List<Tok> o, int p)
    {
        var x = o[p];
        if (x.Kind == K.Str || IsStringVar(x)) return true;
        return x.Kind == K.Word && p + 1 < o.Count && o[p + 1].IsOp("(") && IsStringCall(o, p);
    }

    static bool IsStringCall(List<Tok> o, int j)
    {
        string n = o[j].Text;
        if (StringFns.Contains(n)) return true;
        if (n == "tcast") { int c = Lexer.Match(o, j + 1); return o[c - 1].Kind == K.Str && Conv.NormType(o[c - 1].Text) == "nvarchar"; }
        if (n == "tconvert") return o[j + 2].Kind == K.Str && Conv.NormType(o[j + 2].Text) == "nvarchar";
        return false;
    }

    static int OperandStart(List<Tok> o, int p)
    {
        if (p < 0) return 0;
        if (p >= 2 && o[p - 1].Is("COLLATE")) p -= 2;
        if (o[p].IsOp(")"))
        {
            int d = 0, j = p;
            for (; j >= 0; j--) { if (o[j].IsOp(")")) d++; else if (o[j].IsOp("(") && --d == 0) break; }
            if (j > 0 && o[j - 1].Kind == K.Word) j--;
            return Math.Max(j, 0);
        }
        while (p >= 2 && o[p - 1].IsOp(".")) p -= 2;
        return p;
    }

    static int OperandEnd(List<Tok> o, int p)
    {
        if (p >= o.Count) return o.Count - 1;
        if (o[p].Kind == K.Word && p + 1 < o.Count && o[p + 1].IsOp("(")) p++;
        if (o[p].IsOp("(")) p = Lexer.Match(o, p);
        else while (p + 2 < o.Count && o[p + 1].IsOp(".")) p += 2;
        if (p + 2 < o.Count && o[p + 1].Is("COLLATE")) p += 2;
        return p;
    }

    /// <summary>T-SQL types of a SELECT's columns where the SQL shows them (CAST, COUNT, GETDATE, literals...).</summary>
    string[] SelectHints(List<Tok> t)
    {
        int i = 1;
        if (i < t.Count && (t[i].Is("DISTINCT") || t[i].Is("ALL"))) i++;
        if (i < t.Count && t[i].Is("TOP"))
        {
            i = t[i + 1].IsOp("(") ? Lexer.Match(t, i + 1) + 1 : i + 2;
            if (i < t.Count && t[i].Is("PERCENT")) i++;
            if (i + 1 < t.Count && t[i].Is("WITH") && t[i + 1].Is("TIES")) i += 2;
        }
        int end = i, d = 0;
        for (; end < t.Count; end++)
        {
            if (t[end].IsOp("(")) d++; else if (t[end].IsOp(")")) d--;
            else if (d == 0 && t[end].Kind == K.Word && t[end].U is "FROM" or "INTO" or "WHERE" or "GROUP" or "ORDER" or "HAVING" or "UNION" or "EXCEPT" or "INTERSECT" or "OPTION" or "FOR") break;
        }
        var items = Lexer.SplitCommas(t, i, end);
        var hints = new string[items.Count];
        var blank = new bool[items.Count];
        for (int n = 0; n < items.Count; n++)
        {
            var it = items[n];
            if (it.Count == 0) return null;
            if (it[^1].IsOp("*")) return null;
            bool alias = true;
            if (it.Count >= 3 && it[0].IsName && it[1].IsOp("=")) it = it.GetRange(2, it.Count - 2);
            else if (it.Count >= 3 && it[^2].Is("AS")) it = it.GetRange(0, it.Count - 2);
            else if (it.Count >= 2 && (it[^1].Kind is K.QWord or K.Str || (it[^1].Kind == K.Word && !it[^1].Is("END"))) && (it[^2].IsOp(")") || it[^2].Kind is K.Word or K.QWord or K.Num or K.Var or K.Str) && !it[^2].Is("CASE"))
                it = it.GetRange(0, it.Count - 1);
            else alias = false;
            bool nameRef = it.Count % 2 == 1 && it.Select((x, j) => j % 2 == 0 ? x.IsName : x.IsOp(".")).All(b => b);
            blank[n] = !alias && !nameRef;
            hints[n] = HintFor(it);
        }
        BlankNames = blank;
        return hints;
    }

    string HintFor(List<Tok> it)
    {
        if (it.Count == 1)
        {
            var x = it[0];
            if (x.Kind == K.Str) return "nvarchar";
            if (x.Kind == K.Var)
                return x.U switch { "@@ROWCOUNT" or "@@SPID" or "@@TRANCOUNT" or "@@ERROR" => "int", "@@IDENTITY" => "decimal(38,0)", "@@VERSION" => "nvarchar", _ => f.Vars.TryGetValue(x.Text, out var v) ? v.Type : null };
            return null;
        }
        if (it[0].Kind == K.Word && it[1].IsOp("(") && Lexer.Match(it, 1) == it.Count - 1)
        {
            switch (it[0].U)
            {
                case "CAST": case "TRY_CAST":
                {
                    int asAt = -1, d = 0;
                    for (int j = 2; j < it.Count - 1; j++) { if (it[j].IsOp("(")) d++; else if (it[j].IsOp(")")) d--; else if (d == 0 && it[j].Is("AS")) asAt = j; }
                    return asAt < 0 ? null : string.Concat(it.GetRange(asAt + 1, it.Count - asAt - 2).Select(y => y.Text));
                }
                case "CONVERT": case "TRY_CONVERT":
                {
                    int c = -1, d = 0;
                    for (int j = 2; j < it.Count - 1 && c < 0; j++) { if (it[j].IsOp("(")) d++; else if (it[j].IsOp(")")) d--; else if (d == 0 && it[j].IsOp(",")) c = j; }
                    return c < 0 ? null : string.Concat(it.GetRange(2, c - 2).Select(y => y.Text));
                }
                case "COUNT": case "DATEDIFF": case "LEN": case "CHARINDEX": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "DATALENGTH": return "int";
                case "COUNT_BIG": case "DATEDIFF_BIG": return "bigint";
                // SYSDATETIME and SYSUTCDATETIME are hinted as datetime, where SQL Server returns
                // datetime2; there DATEADD also takes the type of its date argument.
                case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "SYSUTCDATETIME": case "DATEADD": return "datetime";
                case "SCOPE_IDENTITY": return "decimal(38,0)";
                case "CONCAT": case "LEFT": case "RIGHT": case "SUBSTRING": case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "REPLACE": case "DATENAME": return "nvarchar";
                case "NEWID": return "uniqueidentifier";
            }
        }
        if (it[0].Is("CASE"))
        {
            int th = it.FindIndex(y => y.Is("THEN"));
            if (th > 0 && th + 2 < it.Count && it[th + 1].Is("CAST") && it[th + 2].IsOp("("))
            {
                int c = Lexer.Match(it, th + 2);
                return HintFor(it.GetRange(th + 1, c - th));
            }
        }
        if (it.Any(y => y.IsOp("+")) && it.Any(y => y.Kind == K.Str)) return "nvarchar";
        return null;
    }

    // ---------- DDL ----------
    static bool IsCharType(string type) => Conv.NormType(type) is "nvarchar" or "uniqueidentifier" && !type.StartsWith("time", StringComparison.OrdinalIgnoreCase);

    /// <summary>One column definition rebuilt for SQLite; tells whether it is an IDENTITY column and whether it holds dates.</summary>
    List<Tok> ColumnDef(List<Tok> e, string table, out bool identity, out bool isDate)
    {
        identity = false; isDate = false;
        var o = new List<Tok> { e[0] };
        if (e.Count > 1 && e[1].Is("AS"))
        {
            int end = e.Count;
            // PERSISTED is dropped and the column is made VIRTUAL, so its value is computed on
            // each read; SQL Server stores a persisted computed column.
            if (e[^1].Is("PERSISTED")) end--;
            o.Add(W("GENERATED")); o.Add(W("ALWAYS")); o.Add(W("AS")); o.Add(O("("));
            o.AddRange(e.GetRange(2, end - 2)); o.Add(O(")")); o.Add(W("VIRTUAL"));
            return o;
        }
        int i = 1;
        string type = "";
        if (i < e.Count && e[i].IsName && !e[i].Is("CONSTRAINT") && !e[i].Is("NOT") && !e[i].Is("NULL"))
        {
            type = e[i++].Text;
            if (i < e.Count && e[i].IsOp("("))
            {
                int c = Lexer.Match(e, i);
                var args = e.GetRange(i, c - i + 1);
                if (!args.Any(a => a.Is("MAX"))) type += string.Concat(args.Select(a => a.Text));
                i = c + 1;
            }
        }
        var cons = e.GetRange(i, e.Count - i);
        int idn = cons.FindIndex(x => x.Is("IDENTITY"));
        if (idn >= 0)
        {
            identity = true;
            // IDENTITY(seed, increment) loses its arguments here, so numbering follows SQLite's
            // AUTOINCREMENT instead; SQL Server starts at the seed and steps by the increment.
            int end = idn + 1 < cons.Count && cons[idn + 1].IsOp("(") ? Lexer.Match(cons, idn + 1) + 1 : idn + 1;
            cons.RemoveRange(idn, end - idn);
            int pk = cons.FindIndex(x => x.Is("PRIMARY"));
            if (pk >= 0)
            {
                int rm = pk + 2 < cons.Count + 0 && pk + 2 < cons.Count && (cons[pk + 2].Is("CLUSTERED") || cons[pk + 2].Is("NONCLUSTERED")) ? 3 : 2;
                cons.RemoveRange(pk, Math.Min(rm, cons.Count - pk));
                if (pk >= 2 && cons[pk - 2].Is("CONSTRAINT")) cons.RemoveRange(pk - 2, 2);
            }
            // The column always becomes INTEGER PRIMARY KEY whatever its declared type, while SQL
            // Server lets IDENTITY sit on a column that is not the key.
            o.Add(W("INTEGER")); o.Add(W("PRIMARY")); o.Add(W("KEY")); o.Add(W("AUTOINCREMENT"));
            s.RecordIdentity(table, e[0].Text, type);
        }
        else
        {
            if (type != "") o.Add(new Tok(K.Word, type));
            if (IsCharType(type)) { o.Add(W("COLLATE")); o.Add(W("NOCASE")); }
            isDate = Conv.NormType(type) == "datetime";
        }
        for (int j = 0; j < cons.Count; j++)
        {
            var x = cons[j];
            if (x.Is("ROWGUIDCOL") || x.Is("SPARSE") || x.Is("FILESTREAM") || x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) continue;
            if (x.Is("NOT") && j + 2 < cons.Count && cons[j + 1].Is("FOR") && cons[j + 2].Is("REPLICATION")) { j += 2; continue; }
            if (x.Is("COLLATE")) { j++; continue; }
            if (x.Is("DEFAULT") && j + 1 < cons.Count && !cons[j + 1].IsOp("("))
            {
                o.Add(x); o.Add(O("("));
                int end = cons[j + 1].Kind == K.Word && j + 2 < cons.Count && cons[j + 2].IsOp("(") ? Lexer.Match(cons, j + 2) : j + 1;
                if (cons[j + 1].IsOp("-") && j + 2 < cons.Count) end = j + 2;
                o.AddRange(cons.GetRange(j + 1, end - j)); o.Add(O(")"));
                j = end; continue;
            }
            o.Add(x);
        }
        return o;
    }

    string CreateTable(List<Tok> t)
    {
        string table = t[2].Text;
        bool temp = table.StartsWith('#');
        int open = t.FindIndex(3, x => x.IsOp("("));
        int close = Lexer.Match(t, open);
        var elems = Lexer.SplitCommas(t, open + 1, close);
        string identityCol = null;
        foreach (var e in elems)
            if (e.Count > 1 && !e[0].Is("CONSTRAINT") && !e[0].Is("PRIMARY") && e.Any(x => x.Is("IDENTITY"))) identityCol = e[0].Text;
        var outElems = new List<List<Tok>>();
        var dateCols = new List<string>();
        foreach (var e0 in elems)
        {
            if (e0.Count == 0) continue;
            var e = e0;
            var head = new List<Tok>();
            if (e[0].Is("CONSTRAINT")) { head = e.GetRange(0, 2); e = e.GetRange(2, e.Count - 2); }
            if (e[0].Is("PRIMARY") || e[0].Is("UNIQUE") || e[0].Is("FOREIGN") || e[0].Is("CHECK") || e[0].Is("INDEX"))
            {
                // An inline INDEX clause is dropped, so no index is made; SQL Server creates it
                // with the table.
                if (e[0].Is("INDEX")) continue;
                var c = new List<Tok>(head);
                for (int j = 0; j < e.Count; j++)
                {
                    var x = e[j];
                    if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) continue;
                    if (x.Is("WITH") && j + 1 < e.Count && e[j + 1].IsOp("(")) { j = Lexer.Match(e, j + 1); continue; }
                    if (x.Is("ON") && j + 1 < e.Count && !e[j + 1].Is("DELETE") && !e[j + 1].Is("UPDATE")) { j++; continue; }
                    c.Add(x);
                }
                if (e[0].Is("PRIMARY") && identityCol != null)
                {
                    var cols = c.Where(x => x.IsName && !x.Is("PRIMARY") && !x.Is("KEY") && !x.Is("ASC") && !x.Is("DESC") && !x.Is("CONSTRAINT")).Skip(head.Count > 0 ? 1 : 0).ToList();
                    if (cols.Count == 1 && cols[0].Text.Equals(identityCol, StringComparison.OrdinalIgnoreCase)) continue;
                    int pk = c.FindIndex(x => x.Is("PRIMARY"));
                    // When an identity column exists, a PRIMARY KEY over other columns is kept
                    // only as UNIQUE, because the identity column already holds the SQLite primary
                    // key; in SQL Server it stays the primary key.
                    c[pk] = W("UNIQUE"); c.RemoveAt(pk + 1);
                }
                outElems.Add(c);
                continue;
            }
            var col = ColumnDef(e, table, out _, out bool isDate);
            if (isDate) dateCols.Add(e[0].Text);
            outElems.Add(col);
        }
        var sb = new StringBuilder();
        sb.Append(temp ? "CREATE TEMP TABLE " : "CREATE TABLE ").Append(t[2]).Append(" (");
        ddl = true;
        sb.Append(string.Join(", ", outElems.Select(e => Lexer.Render(Transform(e, 0, e.Count, false)))));
        sb.Append(')');
        if (dateCols.Count > 0 && !temp)
        {
            string q(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";
            string sets = string.Join(", ", dateCols.Select(c => $"{q(c)} = tdt({q(c)})"));
            string tn = q(table), trig = table.Replace("\"", "");
            Extra.Add($"CREATE TRIGGER {q("__dt_i_" + trig)} AFTER INSERT ON {tn} BEGIN UPDATE {tn} SET {sets} WHERE rowid = NEW.rowid; END");
            Extra.Add($"CREATE TRIGGER {q("__dt_u_" + trig)} AFTER UPDATE OF {string.Join(", ", dateCols.Select(q))} ON {tn} BEGIN UPDATE {tn} SET {sets} WHERE rowid = NEW.rowid; END");
        }
        return sb.ToString();
    }

    string CreateIndex(List<Tok> t)
    {
        var o = new List<Tok>();
        for (int j = 0; j < t.Count; j++)
        {
            var x = t[j];
            if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) continue;
            // INCLUDE columns and WITH options are dropped, so the index holds only its key
            // columns, unlike the SQL Server index that also carries the included columns.
            if ((x.Is("INCLUDE") || x.Is("WITH")) && j + 1 < t.Count && t[j + 1].IsOp("(")) { j = Lexer.Match(t, j + 1); continue; }
            if (x.Is("ON") && j > 0 && t[j - 1].IsOp(")")) break;
            o.Add(x);
        }
        return Lexer.Render(o);
    }

    string CreateView(List<Tok> t)
    {
        int v = t.FindIndex(x => x.Is("VIEW"));
        int asAt = v + 2;
        if (t[asAt].IsOp("(")) asAt = Lexer.Match(t, asAt) + 1;
        if (t[asAt].Is("WITH")) asAt += 2;
        while (asAt < t.Count && !t[asAt].Is("AS")) asAt++;
        var name = t[v + 1];
        string cols = t[v + 2].IsOp("(") ? Lexer.Render(t.GetRange(v + 2, Lexer.Match(t, v + 2) - v - 1)) : "";
        var body = Transform(t, asAt + 1, t.Count, true);
        ViewName = name.Text;
        // SQLite keeps a view that reads another database only as a TEMP view; the session saves it and makes it again on every connection.
        if (CrossDb) return $"DROP VIEW IF EXISTS temp.{name}; CREATE TEMP VIEW {name}{cols} AS " + Lexer.Render(Blank(Concat(body)));
        return (t[0].Is("ALTER") || t[1].Is("OR") ? $"DROP VIEW IF EXISTS {name}; " : "") + $"CREATE VIEW {name}{cols} AS " + Lexer.Render(Blank(Concat(body)));
    }
}
