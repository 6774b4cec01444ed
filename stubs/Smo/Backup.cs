// Stands in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo.Backup, Restore):
// sends BACKUP DATABASE / RESTORE DATABASE over System.Data.SqlClient and raises PercentComplete
// from the server's progress messages (message 3211, "N percent processed.").
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// SqlBackup and SqlRestore build parameterised T-SQL, add the devices through AddDevices and
    /// pass the command to Execute. Execute appends the shared WITH options, runs the statement on
    /// the server's connection and gathers error messages into one exception. The action enums hold
    /// one member each and Action is never read. So every backup is a full or differential BACKUP
    /// DATABASE and every restore a RESTORE DATABASE, unlike SMO, where Action chooses a database,
    /// file or log operation.
    /// </summary>
    public enum DeviceType
    {
        File
    }

    public enum BackupActionType
    {
        Files
    }

    public enum RestoreActionType
    {
        Database
    }

    public enum BackupTruncateLogType
    {
        Truncate
    }

    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; }

        public DeviceType DeviceType { get; }
    }

    public class BackupDeviceList : List<BackupDeviceItem>
    {
    }

    public class PercentCompleteEventArgs : EventArgs
    {
        public PercentCompleteEventArgs(int percent)
        {
            Percent = percent;
        }

        public int Percent { get; }
    }

    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    public abstract class BackupRestoreBase
    {
        public string Database { get; set; }

        public BackupDeviceList Devices { get; } = new BackupDeviceList();

        public int PercentCompleteNotification { get; set; }

        public bool Checksum { get; set; }

        public bool ContinueAfterError { get; set; }

        public event PercentCompleteEventHandler PercentComplete;

        /// <summary>
        /// Adds "@db" and "DISK = @d0, DISK = @d1..." to the command and returns the device list.
        /// </summary>
        protected string AddDevices(SqlCommand command)
        {
            command.Parameters.AddWithValue("@db", Database);
            var disks = new List<string>();
            for (var i = 0; i < Devices.Count; i++)
            {
                disks.Add("DISK = @d" + i);
                command.Parameters.AddWithValue("@d" + i, Devices[i].Name);
            }
            return string.Join(", ", disks);
        }

        protected void Execute(Server server, SqlCommand command, List<string> options)
        {
            if (Checksum)
            {
                options.Add("CHECKSUM");
            }
            if (ContinueAfterError)
            {
                options.Add("CONTINUE_AFTER_ERROR");
            }
            if (PercentCompleteNotification > 0)
            {
                options.Add("STATS = " + PercentCompleteNotification);
            }
            if (options.Count > 0)
            {
                command.CommandText += " WITH " + string.Join(", ", options);
            }
            var connection = server.ConnectionContext.SqlConnectionObject;
            var errors = new List<string>();
            SqlInfoMessageEventHandler onMessage = (sender, e) =>
            {
                foreach (SqlError error in e.Errors)
                {
                    var match = Regex.Match(error.Message, @"\d+");
                    if (error.Class > 10)
                    {
                        errors.Add(error.Message);
                    }
                    else if (error.Number == 3211 && match.Success)
                    {
                        PercentComplete?.Invoke(this, new PercentCompleteEventArgs(int.Parse(match.Value)));
                    }
                }
            };
            connection.InfoMessage += onMessage;
            // Messages are then raised as they arrive, not when the statement ends; errors come as messages too.
            connection.FireInfoMessageEventOnUserErrors = true;
            try
            {
                command.Connection = connection;
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
            }
            finally
            {
                connection.FireInfoMessageEventOnUserErrors = false;
                connection.InfoMessage -= onMessage;
                command.Dispose();
            }
            if (errors.Count > 0)
            {
                // SMO reports a failed backup or restore as FailedOperationException, while this
                // stub throws InvalidOperationException with the joined messages of every error
                // above class 10.
                throw new InvalidOperationException(string.Join(Environment.NewLine, errors));
            }
        }
    }

    public class Backup : BackupRestoreBase
    {
        public BackupActionType Action { get; set; }

        public string BackupSetDescription { get; set; }

        public string BackupSetName { get; set; }

        public bool Initialize { get; set; }

        public bool Incremental { get; set; }

        public bool FormatMedia { get; set; }

        public DateTime ExpirationDate { get; set; }

        public int RetainDays { get; set; } = -1;

        /// <summary>
        /// Applies to log backups only, as in SMO.
        /// </summary>
        public BackupTruncateLogType LogTruncation { get; set; }

        public void SqlBackup(Server srv)
        {
            var command = new SqlCommand();
            command.CommandText = "BACKUP DATABASE @db TO " + AddDevices(command);
            var options = new List<string>();
            if (Incremental)
            {
                options.Add("DIFFERENTIAL");
            }
            options.Add(FormatMedia ? "FORMAT" : "NOFORMAT");
            options.Add(Initialize ? "INIT" : "NOINIT");
            if (BackupSetName != null)
            {
                options.Add("NAME = @name");
                command.Parameters.AddWithValue("@name", BackupSetName);
            }
            if (BackupSetDescription != null)
            {
                options.Add("DESCRIPTION = @description");
                command.Parameters.AddWithValue("@description", BackupSetDescription);
            }
            if (ExpirationDate != DateTime.MinValue)
            {
                options.Add("EXPIREDATE = @expiredate");
                command.Parameters.AddWithValue("@expiredate", ExpirationDate);
            }
            if (RetainDays >= 0)
            {
                options.Add("RETAINDAYS = @retaindays");
                command.Parameters.AddWithValue("@retaindays", RetainDays);
            }
            Execute(srv, command, options);
        }
    }

    public class Restore : BackupRestoreBase
    {
        public RestoreActionType Action { get; set; }

        public bool ReplaceDatabase { get; set; }

        public void SqlRestore(Server srv)
        {
            var command = new SqlCommand();
            command.CommandText = "RESTORE DATABASE @db FROM " + AddDevices(command);
            var options = new List<string>();
            if (ReplaceDatabase)
            {
                options.Add("REPLACE");
            }
            Execute(srv, command, options);
        }
    }
}
