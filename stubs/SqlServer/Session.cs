// Stand-in for SQL Server: one client's session - PRELOGIN, LOGIN7, SQL batches, RPC, transaction
// requests and attention - executed on a PostgreSQL connection of its own.
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer;

/// <summary>
/// Serves one client connection over TDS by running its requests on PostgreSQL. Run does the
/// prelogin and login handshake, opens a PostgreSQL connection for the session, then Loop reads
/// requests on a background thread so that an attention can cancel the running command. Each reply
/// is built in _w and sent after the request finishes. Batches are split into T-SQL statements:
/// control flow, transactions, USE, SET and EXEC are handled here, and the rest is rewritten and
/// run on PostgreSQL, with result columns mapped to TDS types and errors returned as SQL
/// Server-style messages.
/// </summary>
sealed record Param(string Name, object Value, NpgsqlDbType Type);

sealed partial class Session
{
    private static int _nextSpid = 50;
    private readonly TcpClient _client;
    private readonly Options _opt;
    private readonly TdsStream _tds;
    private readonly string _server = Environment.MachineName;
    private NpgsqlConnection _pg;
    private string _loginDatabase;
    private string _database;
    private Catalog _cat;
    private Rewriter _rw;
    private TdsWriter _w;
    private bool _noCount;
    private bool _inProc;
    private (ushort Status, ushort Cmd, long Count)? _pendingDone;
    private long _tranId;
    private volatile NpgsqlCommand _running;

    public Session(TcpClient client, Options opt)
    {
        _client = client;
        _opt = opt;
        _tds = new TdsStream(client.GetStream()) { Spid = (ushort)Interlocked.Increment(ref _nextSpid) };
    }

    public void Run()
    {
        try
        {
            if (Login())
            {
                Loop();
            }
        }
        catch (IOException)
        {
        }
        catch (Exception ex)
        {
            Program.Log("session ended: " + ex);
        }
        finally
        {
            Register(0);
            _pg?.Dispose();
            _client.Close();
        }
    }

    private bool Login()
    {
        var msg = _tds.Read(out var type, out _);
        if (msg != null && type == 0x12)
        {
            var pre = new TdsWriter();
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator; then their data.
            var options = new (byte Token, byte[] Data)[]
            {
                (0, new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }),
                (3, new byte[4]), (4, new byte[] { 0 }),
            };
            var offset = options.Length * 5 + 1;
            foreach (var o in options)
            {
                pre.Byte(o.Token);
                pre.Byte((byte)(offset >> 8));
                pre.Byte((byte)offset);
                pre.Byte(0);
                pre.Byte((byte)o.Data.Length);
                offset += o.Data.Length;
            }
            pre.Byte(0xFF);
            foreach (var o in options)
            {
                pre.Bytes(o.Data);
            }
            _tds.Send(4, pre.ToArray());
            msg = _tds.Read(out type, out _);
        }
        if (msg == null || type != 0x10)
        {
            return false;
        }
        var r = new TdsReader(msg);
        string Field(int at, bool password = false)
        {
            r.Pos = at;
            var off = r.UShort();
            var len = r.UShort();
            if (!password)
            {
                r.Pos = off;
                return r.Chars(len);
            }
            var b = new TdsReader(msg, off).Bytes(len * 2);
            for (var i = 0; i < b.Length; i++)
            {
                var x = b[i] ^ 0xA5;
                b[i] = (byte)((x >> 4) | ((x & 0x0F) << 4));
            }
            return Encoding.Unicode.GetString(b);
        }
        r.Pos = 8;
        var packetSize = r.Int();
        var user = Field(40);
        var pass = Field(44, true);
        var db = Field(68);
        if (db.Length == 0)
        {
            db = _opt.Database;
        }
        // Idle connection resiliency (SQL Server 2014 on): session recovery, when the client asks for it, is
        // acknowledged; the client then reconnects by itself when its pooled connection was ended (KILL).
        var recovery = false;
        if ((msg[27] & 0x10) != 0)
        {
            r.Pos = 56;
            var at = BitConverter.ToInt32(msg, r.UShort());
            while (at + 5 <= msg.Length && msg[at] != 0xFF)
            {
                recovery |= msg[at] == 1;
                at += 5 + BitConverter.ToInt32(msg, at + 1);
            }
        }
        var w = new TdsWriter();
        // Only the one login and password from the options is accepted. SQL Server instead checks
        // the credentials against each of its own logins.
        if (user != _opt.Login || pass != _opt.Password)
        {
            Program.Log($"login failed for user '{user}'");
            w.Message(true, 18456, 14, $"Login failed for user '{user}'.", _server);
            w.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
            _tds.Send(4, w.ToArray());
            return false;
        }
        try
        {
            Connect(db);
        }
        catch (Exception ex)
        {
            Program.Log($"cannot open database '{db}': {ex.Message}");
            w.Message(true, 4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed. {ex.Message}", _server);
            w.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
            _tds.Send(4, w.ToArray());
            return false;
        }
        _loginDatabase = db;
        packetSize = packetSize < 512 || packetSize > 32767 ? 4096 : packetSize;
        w.EnvChange(1, db, "master");
        w.EnvChange(7, TdsWriter.Collation, Array.Empty<byte>());
        w.EnvChange(2, "us_english", "");
        w.LoginAck("Microsoft SQL Server", 13, 0, 4001);
        if (recovery)
        {
            w.Byte(0xAE);
            w.Byte(1);
            w.Int(0);
            w.Byte(0xFF);
        }
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.DoneToken(TdsWriter.Done, 0, 0, 0);
        _tds.Send(4, w.ToArray());
        _tds.PacketSize = packetSize;
        return true;
    }

    private void Connect(string db)
    {
        // One PostgreSQL backend per session, so that KILL of a session's backend ends the session.
        var csb = new NpgsqlConnectionStringBuilder(_opt.Pg) { Database = db, Pooling = false };
        var pg = new NpgsqlConnection(csb.ConnectionString);
        pg.Open();
        Register(pg.ProcessID);
        pg.Notice += (_, e) => _w?.Message(false, 0, 0, e.Notice.MessageText, _server);
        _pg?.Dispose();
        _pg = pg;
        _database = db;
        _cat = LoadCatalog();
        _rw = new Rewriter(_cat) { Login = _opt.Login, BackupDirectory = _opt.BackupDir };
    }

    private Catalog LoadCatalog()
    {
        var cat = new Catalog();
        const string sql = @"
SELECT c.relname, a.attname, t.typname,
       a.attidentity <> '' OR coalesce(pg_get_expr(d.adbin, d.adrelid), '') LIKE 'nextval(%',
       format_type(a.atttypid, a.atttypmod)
FROM pg_class c
JOIN pg_namespace n ON n.oid = c.relnamespace
JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped
JOIN pg_type t ON t.oid = a.atttypid
LEFT JOIN pg_attrdef d ON d.adrelid = c.oid AND d.adnum = a.attnum
WHERE n.nspname = 'public' AND c.relkind IN ('r', 'v', 'm', 'p', 'f', 'S');
SELECT p.proname, p.prokind, coalesce(p.proargnames, '{}')
FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
WHERE n.nspname = 'public';";
        using var cmd = new NpgsqlCommand(sql, _pg);
        using var r = cmd.ExecuteReader();
        while (r.Read())
        {
            var table = r.GetString(0);
            var column = r.GetString(1);
            cat.Names.TryAdd(table, table);
            cat.Names.TryAdd(column, column);
            cat.ColumnTypes[table + "." + column] = r.GetString(4);
            if (r.GetString(2) == "bool")
            {
                cat.BoolColumns.Add(column);
            }
            if (r.GetBoolean(3))
            {
                cat.Identity[table] = column;
            }
        }
        r.NextResult();
        while (r.Read())
        {
            var name = r.GetString(0);
            cat.Names.TryAdd(name, name);
            cat.Routines[name] = r.GetChar(1);
            foreach (var arg in r.GetFieldValue<string[]>(2))
            {
                cat.Names.TryAdd(arg, arg);
            }
        }
        return cat;
    }

    private void Loop()
    {
        // Requests are read on a thread of their own, so that an attention cancels the running statement.
        var inbox = new BlockingCollection<(byte[] Msg, byte Type, byte Status)>();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    var m = _tds.Read(out var t, out var st);
                    if (m == null)
                    {
                        break;
                    }
                    if (t == 6)
                    {
                        Trace("attention" + (_running == null ? "" : ", cancelling"));
                        _running?.Cancel();
                    }
                    inbox.Add((m, t, st));
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                inbox.CompleteAdding();
            }
        }) { IsBackground = true }.Start();
        foreach (var (msg, type, status) in inbox.GetConsumingEnumerable())
        {
            _w = new TdsWriter();
            if ((status & 0x08) != 0)
            {
                ResetConnection();
            }
            switch (type)
            {
                case 1:
                    var r = new TdsReader(msg);
                    r.SkipAllHeaders();
                    var sql = r.Chars((msg.Length - r.Pos) / 2);
                    Request(false, false, () => RunBatch(sql, null));
                    break;
                case 3:
                    Rpc(msg);
                    break;
                case 0x0E:
                    Request(false, false, () => Transaction(msg));
                    break;
                case 6:
                    _w.DoneToken(TdsWriter.Done, TdsWriter.DoneAttn, 0, 0);
                    break;
                default:
                    Request(false, false, () => throw new NotSupportedException($"Запрос типа {type} не поддерживается"));
                    break;
            }
            _tds.Send(4, _w.ToArray());
            _w = null;
        }
    }

    private void ResetConnection()
    {
        if (_rw.InTransaction)
        {
            Pg("ROLLBACK");
        }
        _rw.InTransaction = false;
        _noCount = false;
        if (_database != _loginDatabase)
        {
            Connect(_loginDatabase);
        }
        _w.EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>());
    }

    /// <summary>Runs one request and ends it with DONE (or RETURNSTATUS and DONEPROC), or with ERROR.</summary>
    private void Request(bool inProc, bool more, Action body)
    {
        _inProc = inProc;
        _pendingDone = null;
        var error = false;
        try
        {
            body();
        }
        catch (PostgresException ex)
        {
            error = true;
            Program.Log($"error {ex.SqlState}: {ex.MessageText}");
            // Every PostgreSQL error is sent with severity 16. Its SQLSTATE becomes a SQL Server
            // error number through Number, and any state not listed there becomes 50000.
            _w.Message(true, Number(ex.SqlState), 16, ex.MessageText, _server);
        }
        catch (Exception ex)
        {
            error = true;
            Program.Log("error: " + (ex is NotSupportedException or NpgsqlException or ServerError ? ex.Message : ex.ToString()));
            _w.Message(true, (ex as ServerError)?.Number ?? 50000, 16, ex.Message, _server);
        }
        var moreFlag = more ? TdsWriter.DoneMore : (ushort)0;
        if (inProc)
        {
            _w.ReturnStatus(error ? -6 : 0);
            _w.DoneToken(TdsWriter.DoneProc, (ushort)((error ? TdsWriter.DoneError : 0) | moreFlag), 0, 0);
            return;
        }
        if (_pendingDone is { } p)
        {
            _w.DoneToken(TdsWriter.Done, (ushort)(p.Status | (error ? TdsWriter.DoneMore : 0)), p.Cmd, p.Count);
            if (!error)
            {
                return;
            }
        }
        _w.DoneToken(TdsWriter.Done, error ? TdsWriter.DoneError : (ushort)0, 0, 0);
    }

    private static int Number(string state) => state switch
    {
        "23505" => 2627,
        "23503" => 547,
        "23502" => 515,
        "42P01" => 208,
        "42703" => 207,
        "42601" => 102,
        "42883" => 195,
        "22P02" => 245,
        "40001" or "40P01" => 1205,
        "25P02" => 3930,
        "57014" => 3617,
        _ => 50000,
    };

    private void StatementDone(ushort cmd, long count, bool hasCount)
    {
        var status = (ushort)(hasCount && !_noCount ? TdsWriter.DoneCount : 0);
        if (_inProc)
        {
            _w.DoneToken(TdsWriter.DoneInProc, (ushort)(status | TdsWriter.DoneMore), cmd, count);
            return;
        }
        if (_pendingDone is { } p)
        {
            _w.DoneToken(TdsWriter.Done, (ushort)(p.Status | TdsWriter.DoneMore), p.Cmd, p.Count);
        }
        _pendingDone = (status, cmd, count);
    }

    private void Rpc(byte[] msg)
    {
        var r = new TdsReader(msg);
        r.SkipAllHeaders();
        while (!r.End)
        {
            var nameLen = r.UShort();
            // Of the procedure IDs SQL Server accepts in an RPC, only 10 (sp_executesql) is
            // recognised here. Any other ID, such as those for sp_prepare or sp_execute, becomes
            // "?" and then fails as an unknown procedure.
            var proc = nameLen == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Chars(nameLen);
            r.UShort();
            var ps = new List<(string Name, object Value, byte Type)>();
            while (!r.End)
            {
                var b = new TdsReader(msg, r.Pos).Byte();
                if (b == 0x80 || b == 0xFF || b == 0xFE)
                {
                    r.Byte();
                    break;
                }
                var name = r.BVarChar();
                r.Byte();
                ps.Add((name, r.TypedValue(out var type), type));
            }
            var more = !r.End;
            Request(true, more, () => ExecuteRpc(proc, ps));
        }
    }

    private void ExecuteRpc(string proc, List<(string Name, object Value, byte Type)> ps)
    {
        var parts = TSql.Tokenize(proc).Where(x => x.IsName).ToList();
        var name = parts.Count > 0 ? parts[^1].Text : proc;
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var sql = (string)ps[0].Value;
            RunBatch(sql, ps.Skip(1).Where(p => p.Name.Length > 0).Select(p => ToParam(p.Name, p.Value, p.Type)).ToList());
            return;
        }
        var args = string.Join(", ", ps.Select((p, i) => p.Name.Length > 0 ? p.Name : "@p" + i));
        var list = ps.Select((p, i) => ToParam(p.Name.Length > 0 ? p.Name : "@p" + i, p.Value, p.Type)).ToList();
        Execute(Call(name, args), list, "EXEC");
    }

    private string Call(string name, string args)
    {
        if (!_cat.Routines.TryGetValue(name, out var kind))
        {
            // SQL Server reports an unknown procedure as error 2812. Here the exception reaches
            // Request as a NotSupportedException, so the client gets error number 50000.
            throw new NotSupportedException($"Could not find stored procedure '{name}'.");
        }
        return (kind == 'p' ? "CALL " : "SELECT * FROM ") + _rw.Name(name) + "(" + args + ")";
    }

    private static Param ToParam(string name, object v, byte tdsType)
    {
        name = name.TrimStart('@');
        return v switch
        {
            null => new Param(name, DBNull.Value, NpgsqlDbType.Unknown),
            int => new Param(name, v, NpgsqlDbType.Integer),
            long => new Param(name, v, NpgsqlDbType.Bigint),
            short => new Param(name, v, NpgsqlDbType.Smallint),
            byte b => new Param(name, (short)b, NpgsqlDbType.Smallint),
            bool => new Param(name, v, NpgsqlDbType.Boolean),
            decimal => new Param(name, v, NpgsqlDbType.Numeric),
            double => new Param(name, v, NpgsqlDbType.Double),
            float => new Param(name, v, NpgsqlDbType.Real),
            DateTime when tdsType == 0x28 => new Param(name, v, NpgsqlDbType.Date),
            DateTime d => new Param(name, v, d.Kind == DateTimeKind.Utc ? NpgsqlDbType.TimestampTz : NpgsqlDbType.Timestamp),
            TimeSpan => new Param(name, v, NpgsqlDbType.Time),
            byte[] => new Param(name, v, NpgsqlDbType.Bytea),
            Guid => new Param(name, v, NpgsqlDbType.Uuid),
            _ => new Param(name, v.ToString(), NpgsqlDbType.Unknown),
        };
    }

    private void Transaction(byte[] msg)
    {
        var r = new TdsReader(msg);
        r.SkipAllHeaders();
        var type = r.UShort();
        var current = BitConverter.GetBytes(_tranId);
        switch (type)
        {
            case 5:
                var iso = r.Byte();
                Begin(iso);
                break;
            case 7:
            case 8:
                var name = r.BVarChar();
                var flags = r.Byte();
                if (type == 8 && name.Length > 0)
                {
                    Pg("ROLLBACK TO SAVEPOINT " + _rw.Name(name));
                    break;
                }
                Pg(type == 7 ? "COMMIT" : "ROLLBACK");
                _rw.InTransaction = false;
                _w.EnvChange((byte)(type == 7 ? 9 : 10), Array.Empty<byte>(), current);
                if ((flags & 1) != 0)
                {
                    Begin(r.Byte());
                }
                break;
            case 9:
                Pg("SAVEPOINT " + _rw.Name(r.BVarChar()));
                break;
            default:
                // Only begin (5), commit (7), rollback (8) and save (9) are handled. SQL Server
                // also serves other transaction manager requests, such as DTC enlistment and
                // promotion, which fail here with an error.
                throw new NotSupportedException($"Запрос менеджера транзакций {type} не поддерживается");
        }
    }

    private void Begin(byte isolation)
    {
        // Isolation level 5 (snapshot) runs as PostgreSQL REPEATABLE READ. Level 2 (read
        // committed), or no level, leaves the backend's default in place.
        var level = isolation switch
        {
            1 => " ISOLATION LEVEL READ UNCOMMITTED",
            3 or 5 => " ISOLATION LEVEL REPEATABLE READ",
            4 => " ISOLATION LEVEL SERIALIZABLE",
            _ => "",
        };
        Pg("BEGIN" + level);
        _rw.InTransaction = true;
        _w.EnvChange(8, BitConverter.GetBytes(++_tranId), Array.Empty<byte>());
    }

    private void Pg(string sql)
    {
        Trace(sql);
        using var cmd = new NpgsqlCommand(sql, _pg);
        cmd.ExecuteNonQuery();
    }

    private void Trace(string sql)
    {
        if (_opt.Trace)
        {
            Program.Log($"[{_tds.Spid}] {sql}");
        }
    }

    private void RunBatch(string sql, List<Param> ps)
    {
        if (_opt.Trace)
        {
            Program.Log($"[{_tds.Spid}] T-SQL: {sql}");
        }
        var stmts = TSql.Split(TSql.Tokenize(sql));
        for (var i = 0; i < stmts.Count;)
        {
            i = Exec(stmts, i, ps);
        }
    }

    private static List<Tok> Rest(List<Tok> s, int words = 1)
    {
        var i = -1;
        for (var n = 0; n < words; n++)
        {
            i = TSql.NextSig(s, i);
        }
        return s.GetRange(i + 1, s.Count - i - 1);
    }

    private static string Word(List<Tok> s, int n)
    {
        var i = -1;
        for (var k = 0; k <= n && i < s.Count; k++)
        {
            i = TSql.NextSig(s, i);
            if (i < 0) return "";
        }
        return s[i].Kind == K.Word ? s[i].Upper : s[i].Text;
    }

    private static bool IsBlock(List<Tok> s) => TSql.Head(s) == "BEGIN" && Word(s, 1) is not ("TRAN" or "TRANSACTION" or "DISTRIBUTED");

    /// <summary>Executes the statement at i (a block or IF with what it governs) and returns the index after it.</summary>
    private int Exec(List<List<Tok>> stmts, int i, List<Param> ps)
    {
        var s = stmts[i];
        switch (TSql.Head(s))
        {
            case "BEGIN":
                if (IsBlock(s))
                {
                    var j = i + 1;
                    while (j < stmts.Count && TSql.Head(stmts[j]) != "END")
                    {
                        j = Exec(stmts, j, ps);
                    }
                    return j + 1;
                }
                Begin(0);
                StatementDone(0, 0, false);
                return i + 1;
            case "COMMIT":
            case "ROLLBACK":
                Pg(TSql.Head(s));
                if (_rw.InTransaction)
                {
                    _w.EnvChange((byte)(TSql.Head(s) == "COMMIT" ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(_tranId));
                }
                _rw.InTransaction = false;
                StatementDone(0, 0, false);
                return i + 1;
            case "IF":
                var cond = Convert.ToBoolean(Scalar("SELECT (" + _rw.Rewrite(Rest(s)) + ")", ps));
                var k = cond ? Exec(stmts, i + 1, ps) : Skip(stmts, i + 1);
                if (k < stmts.Count && TSql.Head(stmts[k]) == "ELSE")
                {
                    k = cond ? Skip(stmts, k + 1) : Exec(stmts, k + 1, ps);
                }
                return k;
            case "ELSE":
            case "END":
                return i + 1;
            case "USE":
                var db = Rest(s).First(x => x.IsName).Text;
                var old = _database;
                if (!db.Equals(_database, StringComparison.OrdinalIgnoreCase))
                {
                    Connect(db);
                }
                _w.EnvChange(1, _database, old);
                StatementDone(0, 0, false);
                return i + 1;
            case "SET":
                var option = Word(s, 1);
                if (option.StartsWith("@"))
                {
                    // SQL Server allows SET @variable, but here it is rejected, as is DECLARE
                    // below, so a batch that uses T-SQL variables fails at that statement.
                    throw new NotSupportedException("Переменные T-SQL не поддерживаются");
                }
                // Of all SET options, only NOCOUNT takes effect. Any other option is accepted and
                // ignored, whereas SQL Server would apply it to the session.
                if (option == "NOCOUNT")
                {
                    _noCount = Word(s, 2) == "ON";
                }
                StatementDone(0, 0, false);
                return i + 1;
            case "EXEC":
            case "EXECUTE":
                ExecProc(Rest(s), ps);
                return i + 1;
            case "PRINT":
                var text = Convert.ToString(Scalar("SELECT CAST((" + _rw.Rewrite(Rest(s)) + ") AS text)", ps));
                _w.Message(false, 0, 0, text, _server);
                return i + 1;
            case "BACKUP":
            case "RESTORE":
                BackupOrRestore(s.Where(x => x.Kind != K.Space).ToList(), ps);
                StatementDone(0, 0, false);
                return i + 1;
            case "KILL":
                Kill(Convert.ToInt32(Scalar("SELECT " + _rw.Rewrite(Rest(s)), ps)));
                StatementDone(0, 0, false);
                return i + 1;
            case "DECLARE":
                throw new NotSupportedException("DECLARE не поддерживается");
            default:
                var head = TSql.Head(s);
                Execute(_rw.Rewrite(s), ps, head);
                return i + 1;
        }
    }

    private int Skip(List<List<Tok>> stmts, int j)
    {
        if (j >= stmts.Count)
        {
            return j;
        }
        if (IsBlock(stmts[j]))
        {
            var k = j + 1;
            while (k < stmts.Count && TSql.Head(stmts[k]) != "END")
            {
                k = Skip(stmts, k);
            }
            return k + 1;
        }
        if (TSql.Head(stmts[j]) == "IF")
        {
            var k = Skip(stmts, j + 1);
            return k < stmts.Count && TSql.Head(stmts[k]) == "ELSE" ? Skip(stmts, k + 1) : k;
        }
        return j + 1;
    }

    /// <summary>EXEC name [@p =] arg, ...: a PostgreSQL procedure (CALL) or function (SELECT).</summary>
    private void ExecProc(List<Tok> t, List<Param> ps)
    {
        var i = TSql.NextSig(t, -1);
        var name = t[i].Text;
        while (true)
        {
            var dot = TSql.NextSig(t, i);
            if (dot < 0 || !t[dot].Is("."))
            {
                break;
            }
            i = TSql.NextSig(t, dot);
            name = t[i].Text;
        }
        var args = new List<Tok>();
        for (var j = i + 1; j < t.Count; j++)
        {
            var n = TSql.NextSig(t, j);
            if (t[j].Kind == K.Param && n >= 0 && t[n].Is("="))
            {
                args.Add(new Tok(K.Quoted, t[j].Text.Substring(1)));
                args.Add(new Tok(K.Op, "=>"));
                j = n;
                continue;
            }
            args.Add(t[j]);
        }
        Execute(Call(name, _rw.Rewrite(args)), ps, "EXEC");
    }

    private object Scalar(string sql, List<Param> ps)
    {
        using var cmd = Command(sql, ps);
        _running = cmd;
        try
        {
            return cmd.ExecuteScalar();
        }
        finally
        {
            _running = null;
        }
    }

    private NpgsqlCommand Command(string sql, List<Param> ps)
    {
        Trace(sql);
        var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 };
        foreach (var p in ps ?? new List<Param>())
        {
            if (sql.Contains("@" + p.Name, StringComparison.OrdinalIgnoreCase))
            {
                cmd.Parameters.Add(new NpgsqlParameter(p.Name, p.Type) { Value = p.Value });
            }
        }
        return cmd;
    }

    private void Execute(string sql, List<Param> ps, string head)
    {
        using var cmd = Command(sql, ps);
        _running = cmd;
        try
        {
            Execute(cmd, head);
        }
        finally
        {
            _running = null;
        }
    }

    private void Execute(NpgsqlCommand cmd, string head)
    {
        using var r = cmd.ExecuteReader();
        long count = 0;
        ushort curCmd = head switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, "EXEC" => 0xE0, _ => 0 };
        if (_rw.ReturnsIdentity)
        {
            while (r.Read())
            {
                _rw.Identity = Convert.ToInt64(r.GetValue(0));
                count++;
            }
        }
        else if (r.FieldCount > 0)
        {
            count = WriteResult(r);
            curCmd = 0xC1;
        }
        else
        {
            r.Close();
            count = Math.Max(0, r.RecordsAffected);
        }
        _rw.RowCount = count;
        StatementDone(curCmd, count, curCmd is 0xC1 or 0xC3 or 0xC4 or 0xC5);
    }

    private int WriteResult(NpgsqlDataReader r)
    {
        var cols = new List<Column>();
        for (var i = 0; i < r.FieldCount; i++)
        {
            cols.Add(MapColumn(r.GetName(i), r.GetDataTypeName(i), r.GetFieldType(i)));
        }
        var rows = new List<object[]>();
        while (r.Read())
        {
            var values = new object[cols.Count];
            for (var i = 0; i < cols.Count; i++)
            {
                values[i] = r.IsDBNull(i) ? null : r.GetValue(i) switch
                {
                    DateOnly d => d.ToDateTime(TimeOnly.MinValue),
                    TimeOnly t => t.ToTimeSpan(),
                    DateTime { Kind: DateTimeKind.Utc } u => u.ToLocalTime(),
                    var v => v,
                };
            }
            rows.Add(values);
        }
        // A numeric without a declared scale gets the largest scale among its values.
        for (var i = 0; i < cols.Count; i++)
        {
            if (cols[i].Kind == ColKind.Decimal && cols[i].Scale == 255)
            {
                cols[i].Scale = (byte)rows.Select(x => x[i] is decimal d ? (decimal.GetBits(d)[3] >> 16) & 0xFF : 0).DefaultIfEmpty(0).Max();
            }
        }
        _w.ColMetadata(cols);
        foreach (var row in rows)
        {
            _w.Row(cols, row);
        }
        return rows.Count;
    }

    private static Column MapColumn(string name, string typeName, Type clr)
    {
        var c = new Column { Name = name == "?column?" ? "" : name };
        var open = typeName.IndexOf('(');
        var args = open < 0 ? Array.Empty<int>() : typeName.Substring(open + 1, typeName.IndexOf(')') - open - 1).Split(',').Select(int.Parse).ToArray();
        if (clr == typeof(decimal))
        {
            c.Kind = ColKind.Decimal;
            c.Precision = (byte)(args.Length > 0 ? Math.Min(38, args[0]) : 38);
            c.Scale = (byte)(args.Length > 1 ? args[1] : args.Length == 1 ? 0 : 255);
            return c;
        }
        c.Kind = clr switch
        {
            _ when clr == typeof(int) => ColKind.Int4,
            _ when clr == typeof(long) || clr == typeof(uint) => ColKind.Int8,
            _ when clr == typeof(short) => ColKind.Int2,
            _ when clr == typeof(byte) => ColKind.Int1,
            _ when clr == typeof(bool) => ColKind.Bit,
            _ when clr == typeof(float) => ColKind.Float4,
            _ when clr == typeof(double) => ColKind.Float8,
            _ when clr == typeof(DateTime) || clr == typeof(DateOnly) => typeName == "date" ? ColKind.Date : ColKind.DateTime2,
            _ when (clr == typeof(TimeSpan) || clr == typeof(TimeOnly)) && typeName.StartsWith("time") => ColKind.Time,
            _ when clr == typeof(byte[]) => ColKind.Binary,
            _ when clr == typeof(Guid) => ColKind.Guid,
            _ when clr == typeof(string) && args.Length == 1 && args[0] <= 4000 => ColKind.NVarChar,
            _ => ColKind.NVarCharMax,
        };
        c.Length = args.Length == 1 ? args[0] : 0;
        return c;
    }
}
