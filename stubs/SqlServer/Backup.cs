// Stand-in for SQL Server: BACKUP DATABASE ... TO DISK and RESTORE DATABASE ... FROM DISK (the backup
// file is pg_dump's archive of the PostgreSQL database, loaded back with pg_restore), their STATS
// progress as message 3211, and KILL of a session.
using System.Collections.Concurrent;
using System.Diagnostics;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer;

/// <summary>An error with SQL Server's number for it.</summary>
sealed class ServerError : Exception
{
    public readonly int Number;

    public ServerError(int number, string message) : base(message)
    {
        Number = number;
    }
}

sealed partial class Session
{
    private static readonly ConcurrentDictionary<int, Session> Backends = new();
    private int _pid;

    private void Register(int pid)
    {
        Backends.TryRemove(new KeyValuePair<int, Session>(_pid, this));
        _pid = pid;
        if (pid != 0)
        {
            Backends[pid] = this;
        }
    }

    /// <summary>KILL n: ends session n (its PostgreSQL backend, as sysprocesses lists them) and its connection.</summary>
    private void Kill(int pid)
    {
        if (pid == _pid)
        {
            throw new ServerError(6104, "Cannot use KILL to kill your own process.");
        }
        var ended = Convert.ToBoolean(Scalar("SELECT pg_terminate_backend(@pid)", new List<Param> { new("pid", pid, NpgsqlDbType.Integer) }));
        if (Backends.TryGetValue(pid, out var session))
        {
            // Reset, not closed: a client's idle pooled connection then fails its check and reconnects.
            session._client.LingerState = new System.Net.Sockets.LingerOption(true, 0);
            session._client.Close();
            ended = true;
        }
        if (!ended)
        {
            throw new ServerError(6106, $"Process ID {pid} is not an active process ID.");
        }
    }

    /// <summary>BACKUP DATABASE db TO DISK = file [WITH ...] or RESTORE DATABASE db FROM DISK = file [WITH ...].</summary>
    private void BackupOrRestore(List<Tok> t, List<Param> ps)
    {
        var backup = t[0].Is("BACKUP");
        var verb = backup ? "BACKUP DATABASE" : "RESTORE DATABASE";
        // Only one DISK device is accepted; SQL Server also takes several devices separated by
        // commas, which here raise NotSupportedException.
        if (t.Count < 7 || !t[1].Is("DATABASE") || !t[3].Is(backup ? "TO" : "FROM") || !t[4].Is("DISK") || !t[5].Is("=") ||
            (t.Count > 7 && !t[7].Is("WITH")))
        {
            throw new NotSupportedException($"Поддерживается {verb} <база> {(backup ? "TO" : "FROM")} DISK = <файл> [WITH ...] с одним файлом");
        }
        var db = Value(t[2], ps);
        // The program names files the Windows way; here they are paths of this machine.
        var file = Value(t[6], ps).Replace('\\', '/');
        var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        for (var k = 7; ++k < t.Count;)
        {
            var name = t[k].Upper;
            string value = null;
            if (k + 2 < t.Count && t[k + 1].Is("="))
            {
                value = Value(t[k + 2], ps);
                k += 2;
            }
            // Options outside these lists, such as COMPRESSION, COPY_ONLY or MOVE, are rejected;
            // of those listed, only INIT, FORMAT, REPLACE and STATS change what happens, and the
            // rest are accepted and unused.
            var known = backup
                ? name is "INIT" or "NOINIT" or "FORMAT" or "NOFORMAT" or "NAME" or "DESCRIPTION" or "EXPIREDATE" or "RETAINDAYS" or
                    "SKIP" or "NOSKIP" or "REWIND" or "NOUNLOAD" or "CHECKSUM" or "CONTINUE_AFTER_ERROR" or "STATS"
                : name is "REPLACE" or "RECOVERY" or "FILE" or "NOUNLOAD" or "STATS";
            if (!known || (++k < t.Count && !t[k].Is(",")))
            {
                throw new NotSupportedException($"Параметр {name} в {verb} не поддерживается");
            }
            options[name] = value;
        }
        var step = options.TryGetValue("STATS", out var stats) ? (stats == null ? 10 : int.Parse(stats)) : 0;
        var started = DateTime.Now;
        if (backup)
        {
            if (!Directory.Exists(Path.GetDirectoryName(file)))
            {
                throw new ServerError(3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
            }
            // Without INIT or FORMAT, SQL Server appends a new backup set to an existing file;
            // here that is refused.
            if (File.Exists(file) && !options.ContainsKey("INIT") && !options.ContainsKey("FORMAT"))
            {
                throw new NotSupportedException("Дописывание в существующий файл резервной копии не поддерживается (нужен INIT)");
            }
            int tables;
            using (var pg = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(_opt.Pg) { Database = db, Pooling = false }.ConnectionString))
            {
                pg.Open();
                using var cmd = new NpgsqlCommand("SELECT count(*) FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace " +
                    "WHERE c.relkind = 'r' AND n.nspname NOT IN ('pg_catalog', 'information_schema') AND n.nspname NOT LIKE 'pg_toast%'", pg);
                tables = Convert.ToInt32(cmd.ExecuteScalar());
            }
            // The file written is a pg_dump custom-format archive, not a SQL Server backup, so SQL
            // Server itself cannot restore it.
            Tool("pg_dump", db, "dumping contents of table", tables, step, "-Fc", "-v", "-f", file);
        }
        else
        {
            if (!File.Exists(file))
            {
                throw new ServerError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
            }
            var list = Tool("pg_restore", null, null, 0, 0, "-l", file);
            var source = list.Select(x => x.TrimStart(';', ' ')).FirstOrDefault(x => x.StartsWith("dbname:", StringComparison.OrdinalIgnoreCase))?.Substring(7).Trim();
            if (!options.ContainsKey("REPLACE") && source != db)
            {
                throw new ServerError(3154, $"The backup set holds a backup of a database other than the existing '{db}' database.");
            }
            // pg_restore -d connects to db, so the database must already exist; SQL Server's
            // RESTORE creates a missing one.
            Tool("pg_restore", db, "processing data for table", list.Count(x => x.Contains(" TABLE DATA ")), step,
                "--clean", "--if-exists", "--single-transaction", "--no-owner", "-v", "-d", db, file);
        }
        // Pages come from the archive's size, not from the database's pages as SQL Server counts
        // them: 81920 bytes give 81920 / 8192 + 1 = 11 pages.
        var pages = new FileInfo(file).Length / 8192 + 1;
        var seconds = (DateTime.Now - started).TotalSeconds;
        _w.Message(false, 3014, 0, $"{verb} successfully processed {pages} pages in {seconds:0.000} seconds ({pages * 8192 / 1048576.0 / Math.Max(seconds, 0.001):0.000} MB/sec).", _server);
    }

    private static string Value(Tok tok, List<Param> ps)
    {
        if (tok.Kind == K.Param)
        {
            var p = ps?.FirstOrDefault(x => x.Name.Equals(tok.Text.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            return p == null ? throw new ServerError(137, $"Must declare the scalar variable \"{tok.Text}\".") : Convert.ToString(p.Value);
        }
        return tok.Kind == K.Str ? tok.Text.Substring(1, tok.Text.Length - 2).Replace("''", "'") : tok.Text;
    }

    /// <summary>
    /// Runs a PostgreSQL client program on the database db and returns its output lines. Its verbose lines that
    /// contain stepText count the tables done out of total; every step percent is sent at once as message 3211.
    /// </summary>
    private List<string> Tool(string program, string db, string stepText, int total, int step, params string[] args)
    {
        var pg = new NpgsqlConnectionStringBuilder(_opt.Pg);
        var psi = new ProcessStartInfo(program)
        {
            UseShellExecute = false,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        foreach (var a in args)
        {
            psi.ArgumentList.Add(a);
        }
        psi.Environment["PGHOST"] = pg.Host;
        psi.Environment["PGPORT"] = pg.Port.ToString();
        psi.Environment["PGUSER"] = pg.Username;
        psi.Environment["PGPASSWORD"] = pg.Password;
        psi.Environment["PGDATABASE"] = db;
        Trace(program + " " + string.Join(" ", args));
        using var p = Process.Start(psi);
        var output = p.StandardOutput.ReadToEndAsync();
        var errors = new List<string>();
        var done = 0;
        var sent = 0;
        string line;
        while ((line = p.StandardError.ReadLine()) != null)
        {
            if (stepText != null && line.Contains(stepText))
            {
                done++;
                sent = Progress(sent, total == 0 ? 0 : Math.Min(99, done * 100 / total), step);
            }
            else if (line.Contains("error:"))
            {
                errors.Add(line);
            }
        }
        p.WaitForExit();
        if (p.ExitCode != 0)
        {
            throw new ServerError(3013, $"{(program == "pg_dump" ? "BACKUP" : "RESTORE")} DATABASE is terminating abnormally. {string.Join(" ", errors)}");
        }
        if (stepText != null)
        {
            Progress(sent, 100, step);
        }
        return output.Result.Split('\n').ToList();
    }

    /// <summary>Sends "N percent processed." for every step past sent up to percent, and returns the last one sent.</summary>
    private int Progress(int sent, int percent, int step)
    {
        if (step <= 0 || sent + step > percent)
        {
            return sent;
        }
        for (; sent + step <= percent; sent += step)
        {
            _w.Message(false, 3211, 0, $"{sent + step} percent processed.", _server);
        }
        _tds.Send(4, _w.ToArray(), false);
        _w = new TdsWriter();
        return sent;
    }
}
