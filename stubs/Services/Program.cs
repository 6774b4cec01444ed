// Stands in for the maker's servers that the program talks to: the SMEV service (SmevService.cs),
// the sync service (SyncService.cs) and the public site's upload address. Each named on the command
// line runs at the address given there until the process is stopped:
//   Services.exe --data <folder> --smev http://127.0.0.1:<port>/SMEVService.svc
//                --sync https://127.0.0.1:<port>/GTNExpertSyncService.svc --cert <pfx> --login <l> --password <p>
//                --site http://127.0.0.1:<port>/site/
using System;
using System.Collections.Generic;
using System.Threading;

namespace Services
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                options[args[i].TrimStart('-')] = args[i + 1];
            }
            string value;
            var data = options.TryGetValue("data", out value) ? value : Environment.CurrentDirectory;
            if (options.TryGetValue("smev", out value))
            {
                SmevService.Start(value, data);
            }
            if (options.TryGetValue("sync", out value))
            {
                SyncService.Start(value, data, options["cert"], options["login"], options["password"]);
            }
            if (options.TryGetValue("site", out value))
            {
                Site.Start(value, data);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
