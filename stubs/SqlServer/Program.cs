// Stand-in for SQL Server: listens for TDS on 127.0.0.1 and serves each client with a session on PostgreSQL.
// Usage: SqlServer --port 14330 --login sa --password X --pg "Host=127.0.0.1;Username=u;Password=p"
//                  [--database GTNExpert] [--backup-dir DIR] [--trace]
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServer;

sealed class Options
{
    public int Port = 14330;
    public string Login = "sa";
    public string Password = "";
    public string Pg = "Host=127.0.0.1";
    public string Database = "GTNExpert";
    public string BackupDir = Path.Combine(AppContext.BaseDirectory, "backup");
    public bool Trace;
}

static class Program
{
    private static readonly object LogLock = new object();

    public static void Log(string text)
    {
        lock (LogLock)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text);
        }
    }

    public static int Main(string[] args)
    {
        var opt = new Options();
        for (var i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": opt.Port = int.Parse(args[++i]); break;
                case "--login": opt.Login = args[++i]; break;
                case "--password": opt.Password = args[++i]; break;
                case "--pg": opt.Pg = args[++i]; break;
                case "--database": opt.Database = args[++i]; break;
                case "--backup-dir": opt.BackupDir = Path.GetFullPath(args[++i]); break;
                case "--trace": opt.Trace = true; break;
                default:
                    Console.Error.WriteLine("Неизвестный параметр " + args[i]);
                    return 2;
            }
        }
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        Directory.CreateDirectory(opt.BackupDir);
        // Listens only on the loopback address, on port 14330 by default; SQL Server's default
        // instance uses 1433 and can accept remote clients.
        var listener = new TcpListener(IPAddress.Loopback, opt.Port);
        listener.Start();
        Log($"SQL Server stand-in listening on 127.0.0.1,{opt.Port}, login {opt.Login}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            client.NoDelay = true;
            new Thread(() => new Session(client, opt).Run()) { IsBackground = true }.Start();
        }
    }
}
