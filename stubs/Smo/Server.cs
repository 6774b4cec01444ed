// Stands in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo.Server and its
// databases): reads server properties and ends sessions with T-SQL over System.Data.SqlClient.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
            Databases = new DatabaseCollection();
        }

        public ServerConnection ConnectionContext { get; }

        public DatabaseCollection Databases { get; }

        /// <summary>
        /// The server's default backup folder.
        /// </summary>
        public string BackupDirectory
        {
            get
            {
                using (var command = new SqlCommand("SELECT SERVERPROPERTY('InstanceDefaultBackupPath')", ConnectionContext.SqlConnectionObject))
                {
                    return Convert.ToString(command.ExecuteScalar());
                }
            }
        }

        /// <summary>
        /// Active Directory registration of the instance; not kept here.
        /// </summary>
        public object ActiveDirectory
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Ends every other session that uses the database.
        /// </summary>
        public void KillAllProcesses(string databaseName)
        {
            var connection = ConnectionContext.SqlConnectionObject;
            var sessions = new List<int>();
            using (var command = new SqlCommand("SELECT spid FROM master.dbo.sysprocesses WHERE dbid = DB_ID(@db) AND spid <> @@SPID", connection))
            {
                command.Parameters.AddWithValue("@db", databaseName);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        sessions.Add(Convert.ToInt32(reader[0]));
                    }
                }
            }
            foreach (var spid in sessions)
            {
                using (var command = new SqlCommand("KILL " + spid, connection))
                {
                    command.ExecuteNonQuery();
                }
            }
        }
    }

    public class DatabaseCollection
    {
        public Database this[string name]
        {
            get
            {
                return new Database { Name = name };
            }
        }
    }

    public class Database
    {
        public string Name { get; set; }

        /// <summary>
        /// Reaches the server only through Alter, as in SMO.
        /// </summary>
        public bool AutoShrink { get; set; }
    }
}
