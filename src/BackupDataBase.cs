/*
 * Runs SQL Server backup and restore for one database through SMO. Each public method opens its
 * own ServerConnection with the given credentials and attaches the caller's SetProgress handler to
 * PercentComplete, which fires every 10 percent. Instead of throwing, the methods return true or
 * false and put the full exception text in errorMessage. A backup is first written to the server's
 * BackupDirectory and then copied or zipped to the caller's folder, while a restore copies the
 * chosen file into that directory before it restores. SetNextDate moves the stored next backup
 * date forward by PeriodBackup days.
 */
using System;
using System.IO;
using System.Reflection;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using ICSharpCode.SharpZipLib.Zip;

namespace IxvoDex
{
    public class BackupDataBase
    {
        public delegate void SetProgress(object sender, PercentCompleteEventArgs e);

        public bool PrepearToSendDB(string databaseName, string userName, string password, string serverName, string destinationPath, string destinationPathforBackup,
            SetProgress setProgress, out string errorMessage)
        {
            bool result = false;
            errorMessage = "";
            try
            {
                ServerConnection connection = new ServerConnection(serverName, userName, password);
                Server sqlServer = new Server(connection);
                // The format string has no placeholders, so the date argument is ignored and the
                // name is always "Send_" plus the database name plus ".bak", for example
                // "Send_Gtn.bak" for database "Gtn".
                string bakFileName = string.Format("Send_" + databaseName + ".bak",
                    databaseName, DateTime.Now);
                // Spaces in the database name become underscores, so "My Db" gives
                // "Send_My_Db.bak".
                bakFileName = bakFileName.Replace(' ', '_');
                // The path is built from the server's backup directory and then checked, read and
                // deleted with local File calls.
                string bakFilePath = sqlServer.BackupDirectory + @"\" + bakFileName;
                // The fixed name would clash with the last run, so an old file with that name is
                // deleted before this backup is written.
                if (File.Exists(bakFilePath))
                {
                    File.Delete(bakFilePath);
                }
                Backup backup = new Backup
                {
                    Action = BackupActionType.Files,
                    BackupSetDescription = "ArchiveDataBase:" + DateTime.Now.ToShortDateString(),
                    BackupSetName = "Archive",
                    Database = databaseName
                };
                BackupDeviceItem deviceItem = new BackupDeviceItem(bakFilePath,
                    DeviceType.File);

                Database db = sqlServer.Databases[databaseName];
                db.AutoShrink = true;
                backup.Initialize = true;
                backup.Checksum = true;
                backup.ContinueAfterError = true;
                backup.Devices.Add(deviceItem);
                backup.Incremental = false;
                // The backup set expires three days after it is made.
                backup.ExpirationDate = DateTime.Now.AddDays(3);
                backup.LogTruncation = BackupTruncateLogType.Truncate;
                backup.FormatMedia = false;
                // With notification every 10 percent, setProgress is called at 10, 20, up to 100.
                backup.PercentCompleteNotification = 10;
                backup.PercentComplete += new PercentCompleteEventHandler(setProgress);
                backup.SqlBackup(sqlServer);
                connection.Disconnect();
                string workingDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + "\\DataBase\\";

                if (File.Exists(workingDirectory + @"\BaseForSend.zip"))
                {
                    File.Delete(workingDirectory + @"\BaseForSend.zip");
                }

                // File.Create overwrites any BaseForSend.zip already in destinationPath, and the
                // archive holds one entry named after the .bak file.
                using (ZipOutputStream s = new ZipOutputStream(File.Create(destinationPath + @"\BaseForSend.zip")))
                {
                    byte[] buffer = new byte[4096];
                    ZipEntry entry = new ZipEntry(Path.GetFileName(bakFilePath));
                    s.PutNextEntry(entry);
                    using (FileStream fs = File.OpenRead(bakFilePath))
                    {
                        int sourceBytes;
                        // Copies in 4096-byte chunks until Read returns 0. A 10000-byte file is
                        // read as 4096, 4096 and 1808 bytes, then 0, and writing those 0 bytes
                        // adds nothing.
                        do
                        {
                            sourceBytes = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, sourceBytes);

                        } while (sourceBytes > 0);
                    }
                    // Finish writes the zip's central directory, without which the archive cannot
                    // be opened.
                    s.Finish();
                    s.Close();
                }

                // Reached only when the backup, the disconnect and the zip all succeeded, and any
                // exception leaves result false.
                result = true;
            }
            catch (Exception e)
            {
                errorMessage = ExceptionHelper.GetFullMessage(e);
            }
            return result;
        }


        public void SetNextDate()
        {
            using (var unitOfWork = new UnitOfWork(false))
            {
                OptionManager.Load();
                // Next date = now plus PeriodBackup days, so a period of 7 schedules the next
                // backup a week ahead. Load runs first so the save writes the fields just read.
                OptionManager.NextDateBackup = DateTime.Now.AddDays(OptionManager.PeriodBackup);
                OptionManager.Save();
            }
        }

        public bool BackupDatabase(string databaseName, string userName, string password, string serverName, string destinationPath,
            SetProgress setProgress, out string errorMessage)
        {
            // Starts true and is set false only in the catch.
            bool result = true;

            try
            {
                ServerConnection connection = new ServerConnection(serverName, userName, password);
                Server sqlServer = new Server(connection);
                errorMessage = "";
                // Names have the form "Archive_<db>_date_dd_MM_yyyy_HH_mm_ss.bak".
                // BackupOptionEditViewModel.LoadBackupList parses the six numbers after "_date_",
                // so changing this pattern hides backups from the list.
                string bakFileName = string.Format("Archive_{0}_date_{1:dd_MM_yyyy_HH_mm_ss}.bak",
                    databaseName, DateTime.Now);
                bakFileName = bakFileName.Replace(' ', '_');
                string bakFilePath = sqlServer.BackupDirectory + @"\" + bakFileName;


                Backup backup = new Backup
                {
                    Action = BackupActionType.Files,
                    BackupSetDescription = "ArchiveDataBase:" + DateTime.Now.ToShortDateString(),
                    BackupSetName = "Archive",
                    Database = databaseName
                };



                BackupDeviceItem deviceItem = new BackupDeviceItem(bakFilePath, DeviceType.File);
                Database db = sqlServer.Databases[databaseName];
                backup.Initialize = true;
                backup.Checksum = true;
                backup.ContinueAfterError = true;
                backup.Devices.Add(deviceItem);
                backup.Incremental = false;
                // RetainDays = 1 marks the set as overwritable after one day.
                backup.RetainDays = 1;
                backup.LogTruncation = BackupTruncateLogType.Truncate;
                backup.FormatMedia = false;
                backup.PercentCompleteNotification = 10;
                backup.PercentComplete += new PercentCompleteEventHandler(setProgress);
                var act = sqlServer.ActiveDirectory;
                backup.SqlBackup(sqlServer);
                // File.Copy without overwrite throws if the target exists. The per-second
                // timestamp keeps names apart unless two backups start within the same second.
                File.Copy(bakFilePath, destinationPath + "\\" + bakFileName);
                // Once copied, the server-side file is removed, so the backup only remains in
                // destinationPath.
                File.Delete(bakFilePath);
            }
            catch (Exception e)
            {
                errorMessage = ExceptionHelper.GetFullMessage(e);
                // Every backup failure gets a hint to run the access-rights check, since the copy
                // and delete need access to the server's backup folder.
                errorMessage = errorMessage +
                               Environment.NewLine +
                               "Возможно у вас не хватает прав на доступ к резервной копии. Для проверки прав нажмите кнопку \"Проверка прав доступа\".";
                result = false;
            }

            return result;
        }


        public bool Restore(string databaseName, string userName, string password, string serverName, string destinationPath,
            SetProgress setProgress, out string errorMessage)
        {
            bool result = true;
            try
            {
                // Keeps the leading backslash (or slash, in a path of this machine), e.g. "C:\b\x.bak"
                // becomes "\x.bak", so it can be appended to BackupDirectory directly.
                string bakFilePath = destinationPath.Remove(0, destinationPath.LastIndexOfAny(new[] { '\\', '/' }));
                errorMessage = "";


                ServerConnection connection = new ServerConnection(serverName, userName, password);
                Server sqlServer = new Server(connection);
                // Ends the sessions on the database so that the restore can replace it. This
                // happens before the file copy, so sessions are ended even if the copy then fails.
                sqlServer.KillAllProcesses(databaseName);
                // With BackupDirectory "D:\Bak" and a chosen file "C:\b\x.bak", this gives
                // "D:\Bak\x.bak".
                bakFilePath = sqlServer.BackupDirectory + bakFilePath;

                // An existing file with the same name in the backup directory is overwritten,
                // unless it is the chosen file itself.
                bool sameFile = string.Equals(Path.GetFullPath(destinationPath), Path.GetFullPath(bakFilePath), StringComparison.OrdinalIgnoreCase);
                if (!sameFile)
                {
                    File.Copy(destinationPath, bakFilePath, true);
                }
                Restore restore = new Restore
                {
                    Action = RestoreActionType.Database,
                    Database = databaseName
                };

                BackupDeviceItem deviceItem = new BackupDeviceItem(bakFilePath, DeviceType.File);
                restore.Devices.Add(deviceItem);
                // ReplaceDatabase overwrites the existing database of that name with the backup's
                // contents.
                restore.ReplaceDatabase = true;
                restore.PercentCompleteNotification = 10;
                restore.PercentComplete += new PercentCompleteEventHandler(setProgress);
                restore.SqlRestore(sqlServer);

                // Deletes the server-side copy only when it was copied here.
                if (!sameFile)
                {
                    File.Delete(bakFilePath);
                }
            }
            catch (Exception e)
            {
                // Unlike BackupDatabase, a restore failure reports only the exception text.
                errorMessage = ExceptionHelper.GetFullMessage(e);
                result = false;
            }

            return result;
        }
    }
}
