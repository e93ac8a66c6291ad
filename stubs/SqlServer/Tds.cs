// Stand-in for SQL Server, used because no SQL Server can be had here: the TDS side (packets, login, requests, result tokens).
using System.Globalization;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

/// <summary>One client connection: reads TDS requests, runs them on its Session, writes the reply tokens.</summary>
sealed class TdsConnection : IOut
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static int nextSpid = 51;
    readonly Stream net;
    readonly Server server;
    readonly int spid = Interlocked.Increment(ref nextSpid);
    int packetSize = 4096;
    byte packetId;
    MemoryStream msg = new MemoryStream();
    BinaryWriter w;
    Session session;
    static readonly byte[] TranDescriptor = { 1, 0, 0, 0, 0, 0, 0, 0 };

    public TdsConnection(TcpClient client, Server server)
    {
        client.NoDelay = true;
        net = client.GetStream();
        this.server = server;
        w = new BinaryWriter(msg, Encoding.Unicode);
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = ReadMessage();
                if (data == null) break;
                if ((status & 0x08) != 0 && session != null) session.Reset();
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(data); break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    case 0x0E: TransactionManager(data); break;
                    case 0x06: Done(0xFD, 0x20, 0, 0); Flush(); break;
                    default: Error(50000, "Unsupported TDS packet type " + type, 16); Done(0xFD, 0x02, 0, 0); Flush(); break;
                }
            }
        }
        catch (IOException) { }
        catch (ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine("connection error: " + e); }
        finally { session?.Dispose(); net.Dispose(); }
    }

    (int, int, byte[]) ReadMessage()
    {
        var all = new MemoryStream();
        var hdr = new byte[8];
        int type = 0, status = 0, first = -1;
        while (true)
        {
            if (!ReadExact(hdr, 8)) return (0, 0, null);
            type = hdr[0]; status = hdr[1];
            if (first < 0) first = status;
            int len = (hdr[2] << 8) | hdr[3];
            var body = new byte[len - 8];
            if (!ReadExact(body, body.Length)) return (0, 0, null);
            all.Write(body);
            if ((status & 1) != 0 || type == 0x06) break;
        }
        return (type, first, all.ToArray());
    }

    bool ReadExact(byte[] b, int n)
    {
        int off = 0;
        while (off < n)
        {
            int r = net.Read(b, off, n - off);
            if (r <= 0) return false;
            off += r;
        }
        return true;
    }

    void Flush()
    {
        var data = msg.ToArray();
        msg.SetLength(0);
        int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off);
            bool last = off + n >= data.Length;
            var hdr = new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), (byte)(spid >> 8), (byte)spid, ++packetId, 0 };
            net.Write(hdr);
            net.Write(data, off, n);
            off += n;
        } while (off < data.Length);
        net.Flush();
    }

    // ---------- login ----------
    void PreLogin()
    {
        // options: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS
        var opts = new (byte tok, byte[] val)[] {
            (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, Array.Empty<byte>()), (4, new byte[] { 0 }) };
        // Encryption is always answered as not supported and no TLS handshake follows, unlike SQL
        // Server, which can negotiate TLS; a client that insists on encryption cannot connect
        // here.
        int off = opts.Length * 5 + 1;
        foreach (var (tok, val) in opts) { w.Write(tok); WriteBE16(off); WriteBE16(val.Length); off += val.Length; }
        w.Write((byte)0xFF);
        foreach (var (_, val) in opts) w.Write(val);
        Flush();
    }

    uint tdsVersion = 0x74000004;

    void Login(byte[] d)
    {
        uint clientVer = BitConverter.ToUInt32(d, 4);
        if (clientVer < tdsVersion && clientVer >= 0x72000000) tdsVersion = clientVer;
        int reqPacket = BitConverter.ToInt32(d, 8);
        string Field(int at) { int o = BitConverter.ToUInt16(d, at), n = BitConverter.ToUInt16(d, at + 2); return n == 0 ? "" : Encoding.Unicode.GetString(d, o, n * 2); }
        string db = Field(68);
        // An empty database name falls back to master here, whereas SQL Server uses the login's
        // default database.
        if (db == "") db = "master";
        if (reqPacket >= 512 && reqPacket <= 32767) packetSize = reqPacket;
        try { session = server.Open(db, this, spid); }
        catch (Exception e)
        {
            Error(4060, $"Cannot open database \"{db}\" requested by the login. {e.Message}", 11);
            Done(0xFD, 0x02, 0, 0); Flush(); return;
        }
        EnvChange(1, db, "master");
        Info(5701, $"Changed database context to '{db}'.");
        // collation
        w.Write((byte)0xE3); w.Write((ushort)(3 + Collation.Length)); w.Write((byte)7); w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0);
        // Language is always reported as us_english and the language named in the login packet is
        // not read, unlike SQL Server, which honours it.
        EnvChange(2, "us_english", "");
        Info(5703, "Changed language setting to us_english.");
        // LOGINACK
        var prog = "Microsoft SQL Server";
        w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + prog.Length * 2 + 4));
        w.Write((byte)1); WriteBE32(tdsVersion); BVarChar(prog); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
        Done(0xFD, 0, 0, 0);
        Flush();
    }

    // ---------- requests ----------
    static int SkipAllHeaders(byte[] d)
    {
        if (d.Length < 4) return 0;
        uint total = BitConverter.ToUInt32(d, 0);
        if (total >= 4 && total <= d.Length && (total == 4 || (d.Length >= 8 && BitConverter.ToUInt32(d, 4) <= total))) return (int)total;
        return 0;
    }

    void Batch(byte[] d)
    {
        int off = SkipAllHeaders(d);
        string sql = Encoding.Unicode.GetString(d, off, d.Length - off);
        if (session == null) { Error(50000, "Not logged in", 16); Done(0xFD, 2, 0, 0); Flush(); return; }
        session.RunBatch(sql, null);
        Flush();
    }

    void TransactionManager(byte[] d)
    {
        int off = SkipAllHeaders(d);
        int req = BitConverter.ToUInt16(d, off);
        try
        {
            // Save-point requests create nothing here, unlike SQL Server, which records a save
            // point that a later partial rollback can return to.
            if (req == 5) session.BeginTran();
            else if (req == 7) session.CommitTran(true);
            else if (req == 8) session.RollbackTran();
            else if (req == 9) { /* save point: ignored */ }
            Done(0xFD, 0, 0, 0);
        }
        catch (Exception e) when (e is not IOException) { Error(e is SqlError se ? se.Number : 50000, e.Message, 16); Done(0xFD, 2, 0, 0); }
        Flush();
    }

    void Rpc(byte[] d)
    {
        int p = SkipAllHeaders(d);
        while (p < d.Length)
        {
            string name; int procId = 0;
            int nlen = BitConverter.ToUInt16(d, p); p += 2;
            if (nlen == 0xFFFF) { procId = BitConverter.ToUInt16(d, p); p += 2; name = null; }
            else { name = Encoding.Unicode.GetString(d, p, nlen * 2); p += nlen * 2; }
            p += 2; // option flags
            var pars = new List<RpcParam>();
            try
            {
                while (p < d.Length && d[p] != 0x80 && d[p] != 0xFF && d[p] != 0xFE)
                    pars.Add(ReadParam(d, ref p));
            }
            catch (SqlError e) { Error(e.Number, e.Message, 16); Done(0xFE, 2, 0, 0); break; }
            if (name == null)
                name = procId switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_" + procId };
            session.RunRpc(name, pars);
            if (p < d.Length) p++; // batch separator
        }
        Flush();
    }

    static RpcParam ReadParam(byte[] d, ref int p)
    {
        var rp = new RpcParam();
        int nl = d[p++];
        rp.Name = Encoding.Unicode.GetString(d, p, nl * 2); p += nl * 2;
        rp.Output = (d[p++] & 1) != 0;
        byte t = d[p++];
        object v = null;
        string type;
        switch (t)
        {
            case 0x30: type = "tinyint"; v = (long)d[p]; p += 1; break;
            case 0x32: type = "bit"; v = (long)d[p]; p += 1; break;
            case 0x34: type = "smallint"; v = (long)BitConverter.ToInt16(d, p); p += 2; break;
            case 0x38: type = "int"; v = (long)BitConverter.ToInt32(d, p); p += 4; break;
            case 0x7F: type = "bigint"; v = BitConverter.ToInt64(d, p); p += 8; break;
            case 0x3B: type = "real"; v = (double)BitConverter.ToSingle(d, p); p += 4; break;
            case 0x3E: type = "float"; v = BitConverter.ToDouble(d, p); p += 8; break;
            case 0x3C: type = "money"; v = ReadMoney(d, p, 8); p += 8; break;
            case 0x7A: type = "money"; v = ReadMoney(d, p, 4); p += 4; break;
            case 0x3D: type = "datetime"; v = ReadDateTime(d, p, 8); p += 8; break;
            case 0x3A: type = "datetime"; v = ReadDateTime(d, p, 4); p += 4; break;
            case 0x1F: type = "int"; break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                p++; // max length
                int len = d[p++];
                type = t switch { 0x26 => len switch { 1 => "tinyint", 2 => "smallint", 8 => "bigint", _ => "int" }, 0x68 => "bit", 0x6D => "float", 0x6E => "money", 0x6F => "datetime", _ => "uniqueidentifier" };
                if (len > 0)
                    v = t switch
                    {
                        0x26 => len switch { 1 => (long)d[p], 2 => (long)BitConverter.ToInt16(d, p), 4 => (long)BitConverter.ToInt32(d, p), _ => BitConverter.ToInt64(d, p) },
                        0x68 => (long)d[p],
                        0x6D => len == 4 ? (double)BitConverter.ToSingle(d, p) : BitConverter.ToDouble(d, p),
                        0x6E => ReadMoney(d, p, len),
                        0x6F => ReadDateTime(d, p, len),
                        _ => new Guid(new ReadOnlySpan<byte>(d, p, 16)).ToString().ToUpperInvariant(),
                    };
                p += len;
                break;
            }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
            {
                p++; int prec = d[p++], scale = d[p++];
                type = $"decimal({prec},{scale})";
                int len = d[p++];
                if (len > 0)
                {
                    var mag = new System.Numerics.BigInteger(new ReadOnlySpan<byte>(d, p + 1, len - 1), isUnsigned: true);
                    decimal m = (decimal)mag / (decimal)Math.Pow(10, scale);
                    // Decimal parameters are turned into double, so digits beyond double precision
                    // are lost, unlike SQL Server, which keeps the exact value.
                    v = (double)(d[p] == 1 ? m : -m);
                }
                p += len;
                break;
            }
            case 0x28: // date
            {
                type = "datetime"; int len = d[p++];
                if (len == 3) v = Fmt(new DateTime(1, 1, 1).AddDays(d[p] | d[p + 1] << 8 | d[p + 2] << 16));
                p += len; break;
            }
            case 0x29: case 0x2A: case 0x2B: // time, datetime2, datetimeoffset
            {
                int scale = d[p++]; int len = d[p++];
                // Time parameters become strings, and datetime2 and datetimeoffset become datetime
                // text to the millisecond, unlike SQL Server, which keeps each type and its
                // precision.
                type = t == 0x29 ? "nvarchar" : "datetime";
                if (len > 0)
                {
                    int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                    long units = 0;
                    for (int i = tl - 1; i >= 0; i--) units = units << 8 | d[p + i];
                    long ticks = units * (long)Math.Pow(10, 7 - scale);
                    if (t == 0x29) v = new TimeSpan(ticks).ToString();
                    else
                    {
                        int days = d[p + tl] | d[p + tl + 1] << 8 | d[p + tl + 2] << 16;
                        var dt = new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
                        // The offset is added to the time and then dropped, so the value keeps no
                        // offset, unlike SQL Server's datetimeoffset.
                        if (t == 0x2B) dt = dt.AddMinutes(BitConverter.ToInt16(d, p + tl + 3));
                        v = Fmt(dt);
                    }
                }
                p += len; break;
            }
            case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
            {
                int max = BitConverter.ToUInt16(d, p); p += 2;
                bool chars = t != 0xA5 && t != 0xAD;
                if (chars) p += 5;
                byte[] raw = null;
                if (max == 0xFFFF)
                {
                    ulong total = BitConverter.ToUInt64(d, p); p += 8;
                    if (total != ulong.MaxValue)
                    {
                        var ms = new MemoryStream();
                        while (true) { int cl = BitConverter.ToInt32(d, p); p += 4; if (cl == 0) break; ms.Write(d, p, cl); p += cl; }
                        raw = ms.ToArray();
                    }
                }
                else
                {
                    int len = BitConverter.ToUInt16(d, p); p += 2;
                    if (len != 0xFFFF) { raw = new byte[len]; Array.Copy(d, p, raw, 0, len); p += len; }
                }
                type = chars ? "nvarchar" : "varbinary";
                if (raw != null) v = !chars ? raw : (t == 0xE7 || t == 0xEF) ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
                break;
            }
            case 0x23: case 0x63: case 0x22: // text, ntext, image
            {
                p += 4; if (t != 0x22) p += 5;
                int len = BitConverter.ToInt32(d, p); p += 4;
                type = t == 0x22 ? "varbinary" : "nvarchar";
                if (len >= 0)
                {
                    v = t == 0x63 ? Encoding.Unicode.GetString(d, p, len) : t == 0x23 ? Encoding.Latin1.GetString(d, p, len) : d.AsSpan(p, len).ToArray();
                    p += len;
                }
                break;
            }
            // Types not listed here, such as xml or table-valued parameters, end the request with
            // an error, whereas SQL Server accepts them.
            default: throw new SqlError(50000, $"Parameter '{rp.Name}' has TDS type 0x{t:X2}, which the stand-in does not read.");
        }
        rp.Type = type; rp.Value = v;
        return rp;
    }

    static double ReadMoney(byte[] d, int p, int len) =>
        len == 4 ? BitConverter.ToInt32(d, p) / 10000.0 : (((long)BitConverter.ToInt32(d, p) << 32) | BitConverter.ToUInt32(d, p + 4)) / 10000.0;

    static string ReadDateTime(byte[] d, int p, int len)
    {
        if (len == 4) return Fmt(new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, p)).AddMinutes(BitConverter.ToUInt16(d, p + 2)));
        int days = BitConverter.ToInt32(d, p); uint ticks = BitConverter.ToUInt32(d, p + 4);
        return Fmt(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks * 10 / 3.0)));
    }

    static string Fmt(DateTime dt) => dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    // ---------- IOut: result tokens ----------
    public void Rows(string[] names, string[] types, List<object[]> rows)
    {
        int n = names.Length;
        var plp = new bool[n];
        w.Write((byte)0x81); w.Write((ushort)n);
        for (int i = 0; i < n; i++)
        {
            // Every column is sent as nullable with the same fixed flags, whereas SQL Server
            // reports each column's own nullability and flags.
            w.Write(0u); w.Write((ushort)0x0009); // user type, flags: nullable, updatable unknown
            if (types[i] == "nvarchar") plp[i] = rows.Any(r => r[i] is string s && s.Length > 4000);
            TypeInfo(types[i], plp[i]);
            BVarChar(names[i] ?? "");
        }
        foreach (var r in rows)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < n; i++) Value(types[i], r[i], plp[i]);
        }
    }

    void TypeInfo(string type, bool plp)
    {
        switch (BaseType(type))
        {
            case "int": w.Write((byte)0x26); w.Write((byte)4); break;
            case "bigint": w.Write((byte)0x26); w.Write((byte)8); break;
            case "smallint": w.Write((byte)0x26); w.Write((byte)2); break;
            case "tinyint": w.Write((byte)0x26); w.Write((byte)1); break;
            case "bit": w.Write((byte)0x68); w.Write((byte)1); break;
            case "float": w.Write((byte)0x6D); w.Write((byte)8); break;
            case "money": w.Write((byte)0x6E); w.Write((byte)8); break;
            case "datetime": w.Write((byte)0x6F); w.Write((byte)8); break;
            case "uniqueidentifier": w.Write((byte)0x24); w.Write((byte)16); break;
            case "decimal": var (pr, sc) = PrecScale(type); w.Write((byte)0x6A); w.Write((byte)17); w.Write((byte)pr); w.Write((byte)sc); break;
            // varbinary columns are always described as varbinary(max) and sent in chunks,
            // whatever length SQL Server would declare for them.
            case "varbinary": w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
            // Any type not matched above, including date, time and varchar, goes out as nvarchar,
            // unlike SQL Server, which describes each column by its own type.
            default: w.Write((byte)0xE7); w.Write((ushort)(plp ? 0xFFFF : 8000)); w.Write(Collation); break;
        }
    }

    public static string BaseType(string type) { int i = type.IndexOf('('); return i < 0 ? type : type[..i]; }

    public static (int, int) PrecScale(string type)
    {
        int i = type.IndexOf('(');
        if (i < 0) return (18, 0);
        var parts = type[(i + 1)..].TrimEnd(')').Split(',');
        int p = int.TryParse(parts[0], out var a) ? a : 18, s = parts.Length > 1 && int.TryParse(parts[1], out var b) ? b : 0;
        return (Math.Clamp(p, 1, 38), Math.Clamp(s, 0, 38));
    }

    void Value(string type, object v, bool plp)
    {
        string bt = BaseType(type);
        if (v == null)
        {
            if (bt == "nvarchar" && !plp) w.Write((ushort)0xFFFF);
            else if (bt == "nvarchar" || bt == "varbinary") w.Write(ulong.MaxValue);
            else w.Write((byte)0);
            return;
        }
        switch (bt)
        {
            case "int": w.Write((byte)4); w.Write((int)Conv.ToLong(v)); break;
            case "bigint": w.Write((byte)8); w.Write(Conv.ToLong(v)); break;
            case "smallint": w.Write((byte)2); w.Write((short)Conv.ToLong(v)); break;
            case "tinyint": w.Write((byte)1); w.Write((byte)Conv.ToLong(v)); break;
            case "bit": w.Write((byte)1); w.Write((byte)(Conv.ToBool(v) ? 1 : 0)); break;
            case "float": w.Write((byte)8); w.Write(Conv.ToDouble(v)); break;
            case "money":
            {
                long m = (long)Math.Round(Conv.ToDecimal(v) * 10000m);
                w.Write((byte)8); w.Write((int)(m >> 32)); w.Write((uint)m); break;
            }
            case "datetime":
            {
                var dt = Conv.ToDate(v).Value;
                int days = (int)(dt.Date - new DateTime(1900, 1, 1)).TotalDays;
                long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                if (ticks >= 300L * 86400) { days++; ticks = 0; }
                w.Write((byte)8); w.Write(days); w.Write((uint)ticks); break;
            }
            case "uniqueidentifier": w.Write((byte)16); w.Write(Guid.Parse(v.ToString()).ToByteArray()); break;
            case "decimal":
            {
                var (_, sc) = PrecScale(type);
                decimal m = Math.Round(Conv.ToDecimal(v), sc);
                var mag = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(m * (decimal)Math.Pow(10, sc)));
                var bytes = new byte[16];
                mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                w.Write((byte)17); w.Write((byte)(m >= 0 ? 1 : 0)); w.Write(bytes); break;
            }
            case "varbinary":
            {
                var b = v as byte[] ?? Encoding.UTF8.GetBytes(v.ToString());
                w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); break;
            }
            default:
            {
                var b = Encoding.Unicode.GetBytes(Conv.ToStr(v));
                if (!plp) { w.Write((ushort)b.Length); w.Write(b); }
                else { w.Write((ulong)b.Length); if (b.Length > 0) { w.Write(b.Length); w.Write(b); } w.Write(0); }
                break;
            }
        }
    }

    public void Done(int token, int status, int curCmd, long count)
    {
        w.Write((byte)token); w.Write((ushort)status); w.Write((ushort)curCmd);
        w.Write(count);
    }

    public void Error(int number, string message, int cls) => Message(0xAA, number, message, cls);
    public void Info(int number, string message) => Message(0xAB, number, message, 0);

    void Message(byte token, int number, string message, int cls)
    {
        if (message.Length > 4000) message = message[..4000];
        string srv = "127.0.0.1";
        w.Write(token); w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + srv.Length * 2 + 1 + 4));
        w.Write(number); w.Write((byte)1); w.Write((byte)cls);
        w.Write((ushort)message.Length); w.Write(Encoding.Unicode.GetBytes(message));
        BVarChar(srv); w.Write((byte)0); w.Write(1);
    }

    public void ReturnStatus(int value) { w.Write((byte)0x79); w.Write(value); }

    public void ReturnValue(int ordinal, string name, string type, object value)
    {
        w.Write((byte)0xAC); w.Write((ushort)ordinal); BVarChar(name); w.Write((byte)1);
        w.Write(0u); w.Write((ushort)0x0009);
        bool plp = type == "nvarchar" && value is string s && s.Length > 4000;
        TypeInfo(type, plp);
        Value(type, value, plp);
    }

    public void TranChange(int kind)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + 1 + 8 + 1));
        w.Write((byte)kind);
        if (kind == 8) { w.Write((byte)8); w.Write(TranDescriptor); w.Write((byte)0); }
        else { w.Write((byte)0); w.Write((byte)8); w.Write(TranDescriptor); }
    }

    void EnvChange(byte kind, string nv, string ov)
    {
        w.Write((byte)0xE3); w.Write((ushort)(1 + 1 + nv.Length * 2 + 1 + ov.Length * 2));
        w.Write(kind); BVarChar(nv); BVarChar(ov);
    }

    void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
    void WriteBE16(int v) { w.Write((byte)(v >> 8)); w.Write((byte)v); }
    void WriteBE32(uint v) { w.Write((byte)(v >> 24)); w.Write((byte)(v >> 16)); w.Write((byte)(v >> 8)); w.Write((byte)v); }
}

sealed class RpcParam
{
    public string Name, Type;
    public object Value;
    public bool Output;
}

/// <summary>Where a Session sends its results (the TDS connection, or nowhere while schema scripts run).</summary>
interface IOut
{
    void Rows(string[] names, string[] types, List<object[]> rows);
    void Done(int token, int status, int curCmd, long count);
    void Error(int number, string message, int cls);
    void Info(int number, string message);
    void ReturnStatus(int value);
    void ReturnValue(int ordinal, string name, string type, object value);
    void TranChange(int kind);
}

sealed class SqlError : Exception
{
    public int Number;
    public SqlError(int number, string message) : base(message) { Number = number; }
}
