/*
 * Imports synchronization files from a download folder into the server database, running on a
 * BackgroundWorker either on a schedule or on demand. Start loops until _totalstop is set, calling
 * ImportFromFilesBySchedule, which decides whether a run is due and then calls ImportFromFiles.
 * ImportFromFiles passes each .cld file to ImportFromFile, which reads length-prefixed zipped XML
 * blocks, checks their version header against dbo.dbVersionSet and merges each table's rows
 * through generated SQL. Progress and log lines reach the UI through ReportProgress, using
 * negative progress codes as message kinds. After the files are handled, three stored procedures
 * run in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.SyncDB;
using System.Xml;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;

namespace IxvoDex
{
    public class SyncFileServerDownload : IDisposable
    {
        private MainForm _mainForm;
        /// <summary>
        /// Checked between files, tables and rows; setting it makes the current import return
        /// early, and ImportFromFiles clears it again after reporting the end.
        /// </summary>
        public bool stopDownload;
        private SqlConnection _connection;
        private MemoryStream exportStream;
        public string filePath;
        private long maxVersion;
        public int countErrors;
        private long maxVersionForWorkplace;
        private string _fileLogPath;
        private bool _isOptimize;
        /// <summary>
        /// Ends the outer loop in Start; it is polled every 100 ms during the wait between passes.
        /// </summary>
        public bool _totalstop;
        /// <summary>
        /// Requests a single immediate import on the next pass even when no scheduled run is due;
        /// ImportFromFilesBySchedule clears it after that run.
        /// </summary>
        public bool oneLoad;
        /// <summary>
        /// Pause between schedule checks in Start. With 0 the wait loop runs no iterations, so
        /// passes follow each other with no pause.
        /// </summary>
        public int periodInSeconds;
        /// <summary>
        /// Table names from the file are spliced into SQL text, so they must consist only of word
        /// characters, dots and square brackets, as in "[dbo].[LogDeleteSet]"; anything else makes
        /// the table be rejected with an ArgumentException.
        /// </summary>
        private static readonly Regex tableNamePattern = new Regex(@"^[\w\.\[\]]+$");
        /// <summary>
        /// Column names are also spliced into SQL text, so only word characters are accepted.
        /// </summary>
        private static readonly Regex columnNamePattern = new Regex(@"^\w+$");
        /// <summary>
        /// Closes and reopens the shared connection; ImportFromFile calls it after each table that
        /// finishes without a table-level exception.
        /// </summary>
        public void RefreshConnection()
        {
            _connection.Close();
            _connection = new SqlConnection(ConnectionConsts.ConnectionStringServer);
            _connection.Open();
        }
        public bool CheckActive = true;

        /// <summary>
        /// Every exception here is swallowed, so a failure leaves the object with a connection that
        /// may be null or unopened; later commands on _connection then fail inside the import's own
        /// handlers.
        /// </summary>
        public SyncFileServerDownload(MainForm form)
        {
            try
            {
                _fileLogPath = "";
                _mainForm = form;
                _isOptimize = OptionManager.OptimizeDownload;
                filePath = OptionManager.FolderDownload;
                _connection = new SqlConnection(ConnectionConsts.ConnectionStringServer);
                _connection.Open();
                maxVersion = (long)new SqlCommand("SELECT CAST(MIN_ACTIVE_ROWVERSION() AS bigint)", _connection).ExecuteScalar() - 1;
                maxVersionForWorkplace = 0;
                exportStream = new MemoryStream();
            }
            catch { }


        }
        /// <summary>
        /// Set only in Start; every print helper and ImportFromFile report through it, so Start
        /// must have run before any import method is called.
        /// </summary>
        private BackgroundWorker _worker = null;

        /// <summary>
        /// CancellationPending is checked only once on entry; after that, only _totalstop ends the
        /// loop.
        /// </summary>
        public void Start(BackgroundWorker worker, DoWorkEventArgs e)
        {
            this._worker = worker;

            if (worker.CancellationPending == true)
            {
                e.Cancel = true;
            }
            else
            {
                do
                {
                    ImportFromFilesBySchedule();

                    // Splits the pause into 100 ms sleeps so a stop request is noticed quickly;
                    // for example, periodInSeconds = 30 gives 300 sleeps of 100 ms.
                    for (int i = 0; i < (periodInSeconds * 10); i++)
                    {
                        if (_totalstop)
                        {
                            break;
                        }

                        Thread.Sleep(100);
                    }
                } while (!_totalstop);
            }

        }
        /// <summary>
        /// Runs one full import pass: creates a fresh log file, imports every pending file in turn,
        /// then runs the post-processing procedures if any file was found.
        /// </summary>
        public void ImportFromFiles()
        {
            printStart();

            try
            {

                if (!Directory.Exists(AdministrationDAO.GetAppDataFolder() + "\\LOGS"))
                {
                    Directory.CreateDirectory(AdministrationDAO.GetAppDataFolder() + "\\LOGS");
                }

                // Each pass gets its own log file named after the current time down to hundredths
                // of a second; printLog and printError append to it, and any failure to create it
                // is ignored.
                _fileLogPath = AdministrationDAO.GetAppDataFolder() + "\\LOGS\\LogMD_" + String.Format("{0:yyyy_MM_dd_HH_mm_ss_ff}", DateTime.Now) + ".txt";

                FileStream f = File.Create(_fileLogPath);
                f.Flush();
                f.Close();

            }
            catch { }


            int counter = 1;
            string[] files;
            if (Directory.Exists(filePath))
            {
                // Archived copies are renamed with an "Archive" prefix in the same folder, so this
                // filter keeps them from being imported again. The test runs on the full path, so
                // a download folder whose own path contains "Archive" yields no files at all.
                files = Directory.GetFiles(filePath, "*.cld", SearchOption.TopDirectoryOnly).Where(x => !x.Contains("Archive")).ToArray();
            }
            else
            {
                files = new string[0];
            }
                        
            foreach (var file in files)
            {
                if (!stopDownload)
                {
                    // Once stopDownload is set, the remaining files are skipped, but the loop
                    // still runs through them without importing anything.
                    printFileNumber(counter, files.Count<string>());

                    ImportFromFile(file);
                    counter++;
                }
            }

            // Runs whenever at least one file was found, even if every import failed or the pass
            // was stopped; the procedures run one after another with no timeout.
            if (files.Count() > 0)
            {
                RebuildIndexes();
                FillCarSetSpecialDocuments();
                DeleteDeleteLog();
            }

            // The end report carries whether the pass was stopped; the flag is cleared afterwards
            // so the next pass is not stopped at once.
            printEnd(stopDownload);
            stopDownload = false;

        }

        /// <summary>
        /// A due scheduled run advances NextDateDownload, saves it, reports it and imports;
        /// otherwise a pending oneLoad request triggers one import.
        /// </summary>
        public void ImportFromFilesBySchedule()
        {
            if (OptionManager.UseDownload)
            {
                if (OptionManager.NextDateDownload != null)
                {
                    if (OptionManager.NextDateDownload <= DateTime.Now)
                    {

                        // Options are reloaded before the next date is computed, so the interval
                        // settings read below are the stored ones.
                        OptionManager.Load(null);

                        var dt = OptionManager.NextDateDownload;

                        //считаем следующую дату в зависимости от периода

                        if (OptionManager.IntervalTypeDownload.ToString() == "Hour")
                        {
                            if (OptionManager.NextDateDownload != null)
                            {
                                // Moves the date forward by the smallest whole number of periods
                                // that reaches or passes now: with period 2 hours, next date 10:00
                                // and now 13:30, 3.5 / 2 = 1.75 rounds up to 2, giving 14:00.
                                var x = Math.Ceiling((double)(DateTime.Now - dt.Value).TotalHours / Convert.ToDouble(OptionManager.PeriodDownload));
                                dt = dt.Value.AddHours(x * Convert.ToDouble(OptionManager.PeriodDownload));
                            }
                        }
                        if (OptionManager.IntervalTypeDownload.ToString() == "Day")
                        {
                            if (OptionManager.NextDateDownload != null)
                            {
                                // Same rounding in days: period 3, next date the 1st, now the 8th
                                // gives ceil(7 / 3) = 3 steps, so the 10th.
                                var x = Math.Ceiling((double)(DateTime.Now - dt.Value).TotalDays / Convert.ToDouble(OptionManager.PeriodDownload));
                                dt = dt.Value.AddDays(x * Convert.ToDouble(OptionManager.PeriodDownload));
                            }
                        }
                        if (OptionManager.IntervalTypeDownload.ToString() == "Week")
                        {
                            if (OptionManager.NextDateDownload != null)
                            {
                                // Weeks are counted in days: period 1 week and 10 days elapsed
                                // gives ceil(10 / 7) = 2, so 14 days are added.
                                var x = Math.Ceiling((double)(DateTime.Now - dt.Value).TotalDays / (Convert.ToDouble(OptionManager.PeriodDownload) * 7));
                                dt = dt.Value.AddDays(7 * x * Convert.ToDouble(OptionManager.PeriodDownload));
                            }
                        }

                        // An interval type other than Hour, Day or Week leaves the date unchanged
                        // before it is saved.
                        OptionManager.NextDateDownload = dt ?? null;
                        OptionManager.Save();

                        printDate((DateTime)OptionManager.NextDateDownload);

                        ImportFromFiles();
                        // Returning here skips the oneLoad check below, so a pending oneLoad
                        // request stays set and triggers its import on a later pass.
                        return;
                    }
                }

            }

            if (oneLoad)
            {
                ImportFromFiles();
                oneLoad = false;
            }
           
        }

        /// <summary>
        /// Imports one file and, on success, records a SynchronizationLog entry and renames it with
        /// the "Archive" prefix. A region or version mismatch, an invalid code or a stop request
        /// returns early, so the file is not renamed and is picked up again on the next pass.
        /// countErrors is reset for each file.
        /// </summary>
        public void ImportFromFile(string _fileName)
        {
            int inspCode = 0;
            countErrors = 0;
            printLog("Приём файла " + _fileName);
            try
            {
                FileStream sourceStream = new FileStream(_fileName, FileMode.Open, FileAccess.Read);
                _worker.ReportProgress(0, new SyncFileServerLoaderState { percentParentToolbar = 0 });
                long sourceStreamSize = sourceStream.Length;
                long inspectorate_Id = 0;
                // The file is a sequence of blocks, each an 8-byte Int64 length followed by that
                // many bytes of zipped data.
                while (sourceStream.Position < sourceStream.Length)
                {
                    
                    MemoryStream ms = new MemoryStream();


                    byte[] ar = new byte[8];

                    sourceStream.Read(ar, 0, 8);
                    long dataSize = BitConverter.ToInt64(ar, 0);

                    byte[] data = new byte[dataSize];

                    // A length above int.MaxValue throws OverflowException in Convert.ToInt32,
                    // which the outer handler logs, and the file is not archived.
                    sourceStream.Read(data, 0, Convert.ToInt32(dataSize));
                    ms.Write(data, 0, data.Length);
                    ms.Position = 0;
                    // The extracted bytes are decoded as UTF-8 and parsed as XML with a
                    // SyncContainer root.
                    MemoryStream Dms = ZipMethods.Extract(ms);
                    string result = Encoding.UTF8.GetString(Dms.ToArray());

                    XmlDocument xml = new XmlDocument();
                    xml.InnerXml = result;

                    // Each block's DBVersion header carries the inspectorate, schema version,
                    // region code and region timestamp; inspectorate_Id from the last block read
                    // is used later for the log record.
                    XmlNode dbNode = xml.SelectNodes("SyncContainer/DBVersion")[0];
                    inspectorate_Id = Convert.ToInt64(dbNode.Attributes["Inspectorate_Id"].Value);
                    int version = Convert.ToInt32(dbNode.Attributes["Version"].Value);

                    Convert.ToInt32(dbNode.Attributes["InspectorateCode"].Value);

                    // inspCode holds the RegionCode attribute; it is compared with the database
                    // region and used in the log record text.
                    inspCode = Convert.ToInt32(dbNode.Attributes["RegionCode"].Value);
                    maxVersionForWorkplace = Convert.ToInt64(dbNode.Attributes["RegionTimestamp"].Value);

                    int currentVersion = 0;
                    int currentInspectorateCode=0;
                    int currentRegionCode = 0;

                    // The database's own version and region are read for every block through a
                    // separate short-lived connection. The (int) casts need each value to be a
                    // non-null int.
                    using (SqlConnection con = new SqlConnection(ConnectionConsts.ConnectionStringServer))
                    {
                        con.Open();
                        currentVersion = (int) (new SqlCommand($"Select Version From dbo.dbVersionSet", con).ExecuteScalar());
                        currentInspectorateCode = (int) (new SqlCommand($"Select InspectorateCode From dbo.dbVersionSet", con).ExecuteScalar());
                        currentRegionCode = (int) (new SqlCommand($"Select RegionCode From dbo.dbVersionSet", con).ExecuteScalar());
                        con.Close();
                    }

                    // The three checks run in this order, so a file from another region is
                    // reported as a region mismatch even if its version also differs.
                    if (inspCode != currentRegionCode)
                    {
                        printLog("Несовпадение регионов. Регион текущей версии базы: " + currentRegionCode.ToString() + ". Версия в файле: " + inspCode.ToString());
                        countErrors++; 
                        sourceStream.Close();
                        return;
                    }

                    if (version != currentVersion)
                    {
                        printLog("Несовпадение версий. Текущая версия базы: " + currentVersion.ToString() + ". Версия в файле: " + version.ToString());
                        countErrors++;
                        sourceStream.Close();
                        return;
                    }

                    if (inspCode <= 0)
                    {
                        printLog("Неверный код инспекции: " + inspCode.ToString());
                        countErrors++; 
                        sourceStream.Close();
                        return;
                    }
                    bool flag = true;


                    // Each DataTable node holds a DataSet serialized with its schema as inner
                    // text; only its first table is used.
                    foreach (XmlNode node in xml.SelectNodes("SyncContainer/DataTables/DataTable"))
                    {
                        if (flag)
                        {
                            if (stopDownload)
                            {
                                sourceStream.Close();
                                return;
                            }

                            int errors = 0;
                            DataSet ds = new DataSet();
                            string tableName = node.Attributes["TableName"].Value;

                            ds.ReadXml(new XmlTextReader(new StringReader(node.InnerText)), XmlReadMode.ReadSchema);
                            DataTable dt = ds.Tables[0];

                            try
                            {
                                // Four lists are built from the columns for the merge command: the
                                // parameter select list, the update assignments, the insert
                                // columns and the insert values.
                                StringBuilder updateCommandKeys = new StringBuilder();
                                StringBuilder selectCommandKeys = new StringBuilder();
                                StringBuilder insertCommandKeys = new StringBuilder();
                                StringBuilder insertCommandValues = new StringBuilder();

                                if (!tableNamePattern.IsMatch(tableName))
                                {
                                    throw new ArgumentException("Недопустимое имя таблицы: " + tableName);
                                }

                                // UpdateTimestamp is left out of every list, InspectorateId and Id
                                // are not updated, and InspectorateId is not inserted. For columns
                                // Id, Name and UpdateTimestamp the lists become "@Id AS Id,@Name
                                // AS Name,@UpdateTimestamp AS ReplicateTimestamp", "o.Name =
                                // n.Name,o.ReplicateTimestamp = n.ReplicateTimestamp",
                                // "Id,Name,ReplicateTimestamp" and
                                // "n.Id,n.Name,n.ReplicateTimestamp".
                                foreach (DataColumn column in dt.Columns)
                                {
                                    if (!columnNamePattern.IsMatch(column.ColumnName))
                                    {
                                        throw new ArgumentException("Недопустимое имя столбца: " + column.ColumnName);
                                    }

                                    if (column.ColumnName != "UpdateTimestamp")
                                    {
                                        if (column.ColumnName != "ReplicateTimestamp")
                                        {
                                            selectCommandKeys.Append($"@{column.ColumnName} AS {column.ColumnName},");
                                        }
                                        if (column.ColumnName != "InspectorateId")
                                        {
                                            if (column.ColumnName != "Id")
                                            {
                                                updateCommandKeys.Append($"o.{column.ColumnName} = n.{column.ColumnName},");
                                            }
                                            insertCommandKeys.Append($"{column.ColumnName},");
                                            insertCommandValues.Append($"n.{column.ColumnName},");
                                        }
                                    }

                                }
                                // The incoming UpdateTimestamp is stored as the local
                                // ReplicateTimestamp, which the optimize check below compares
                                // against.
                                selectCommandKeys.Append( $"@UpdateTimestamp AS ReplicateTimestamp");
                                updateCommandKeys.Append( $"o.{"ReplicateTimestamp"} = n.{"ReplicateTimestamp"},");
                                insertCommandKeys.Append($"{"ReplicateTimestamp"},");
                                insertCommandValues.Append($"n.{"ReplicateTimestamp"},");
                                // Trailing commas are trimmed from the three lists that end with
                                // one; the select list ends with no comma, so it is left as is.
                                updateCommandKeys.Remove(updateCommandKeys.Length - 1, 1);
                                insertCommandKeys.Remove(insertCommandKeys.Length - 1, 1);
                                insertCommandValues.Remove(insertCommandValues.Length - 1, 1);


                                // Returns an Id only when the row already exists with the same
                                // ReplicateTimestamp as the incoming UpdateTimestamp.
                                SqlCommand tableCheckCommand = new SqlCommand(string.Format("SELECT TOP(1) Id FROM {0} WHERE Id = @Id AND ReplicateTimestamp = @UpdateTimestamp", tableName), _connection);
                                      // The text from GetRegionMergeInsertCommand is used as a
                                      // composite format string with the table name, the four
                                      // lists, the bare table name and 1. The bare name strips
                                      // "[dbo].[" and the closing bracket: "[dbo].[LogDeleteSet]"
                                      // (20 characters) gives Substring(7, 12) = "LogDeleteSet".
                                      SqlCommand selectCommand = new SqlCommand(string.Format(IS.GTNExpert.Platform.SyncDB.Consts.GetRegionMergeInsertCommand(_connection, tableName), tableName, selectCommandKeys.ToString(), updateCommandKeys.ToString(), insertCommandKeys.ToString(),
                                      insertCommandValues.ToString(), tableName.Substring(7, tableName.Length - 8), 1), _connection);

                                
                                int index = 0;
                                // Row count of the table, used as the denominator of the per-table
                                // progress percentage; an empty table runs no iterations, so no
                                // division by zero occurs.
                                int percent = dt.Select(string.Empty, "UpdateTimestamp").Count<DataRow>();
                                _worker.ReportProgress(0, new SyncFileServerLoaderState { percentParentToolbar = Convert.ToInt32((sourceStream.Position * 100) / sourceStreamSize) });
                                // Rows are applied in ascending UpdateTimestamp order.
                                foreach (var row in dt.Select(string.Empty, "UpdateTimestamp"))
                                {
                                    if (stopDownload)
                                    {
                                        sourceStream.Close();
                                        return;
                                    }
                                    try
                                    {
                                        index++;

                                        // Reports every tenth row and the last one: row 30 of 120
                                        // reports 25 percent, while the file-level bar uses the
                                        // stream position, such as 40 percent when 400 of 1000
                                        // bytes are read.
                                        if (index % 10 == 0 || index == percent)
                                        {
                                            _worker.ReportProgress(((index * 100) / percent), new SyncFileServerLoaderState { percentParentToolbar = Convert.ToInt32((sourceStream.Position * 100) / sourceStreamSize) });
                                        }

                                        long? tableData;
                                        tableData = null;

                                        // With optimization off, tableData stays null, so every
                                        // row is merged.
                                        if (_isOptimize)
                                        {
                                            tableCheckCommand.Parameters.Clear();
                                            tableCheckCommand.Parameters.AddWithValue("Id", row["Id"]);

                                            tableCheckCommand.Parameters.AddWithValue("UpdateTimestamp", row["UpdateTimestamp"]);

                                            // ExecuteScalar returns null when no row matches, so a
                                            // null here means the row is missing or has a
                                            // different timestamp and must be written.
                                            tableData = (long?)tableCheckCommand.ExecuteScalar();

                                        }

                                        if (tableData == null)
                                        {
                                            selectCommand.Parameters.Clear();
                                            foreach (DataColumn column in dt.Columns)
                                            {
                                                // Every column except ReplicateTimestamp becomes a
                                                // parameter, including UpdateTimestamp and
                                                // InspectorateId, which the select list or the merge
                                                // text may refer to.
                                                if (column.ColumnName != "ReplicateTimestamp")
                                                {
                                                    
                                                    DateTime dat = new DateTime();
                                                    bool isDate = false;
                                                    // AddWithValue maps a DateTime to
                                                    // SqlDbType.DateTime, which has a narrower range and
                                                    // precision, so dates are passed explicitly as
                                                    // DateTime2.
                                                    if (row[column].GetType() == typeof(DateTime))
                                                    {
                                                        dat = (DateTime)row[column];
                                                        isDate = true;
                                                    }

                                                    if (!isDate)
                                                    {
                                                        selectCommand.Parameters.AddWithValue(column.ColumnName, row[column]);
                                                    }
                                                    else
                                                    {
                                                        SqlParameter par = null;
                                                        par = new SqlParameter(column.ColumnName, SqlDbType.DateTime2);
                                                        par.Value = dat;

                                                        selectCommand.Parameters.Add(par);
                                                    }
                                                }
                                            }

                                            // Rows of the deletion log first delete the record
                                            // they point to, and then the log row itself is
                                            // merged.
                                            if (tableName == "[dbo].[LogDeleteSet]")
                                            {
                                                string localTableName="";
                                                long localId = 0;
                                                long localInspectorateId = 0;
                                                foreach (DataColumn column in dt.Columns)
                                                {
                                                    if (column.ColumnName == "TableName")
                                                    {
                                                        localTableName = (string)row[column];
                                                    }
                                                    if (column.ColumnName == "RecordDeletedId")
                                                    {
                                                        localId = (long)row[column];
                                                    }
                                                    if (column.ColumnName == "Inspectorate_Id")
                                                    {
                                                        // A non-long Inspectorate_Id, including DBNull,
                                                        // counts as 0, which does not match a positive
                                                        // inspectorate.
                                                        localInspectorateId = ((row[column] is long) ? (long)row[column] : 0);
                                                    }

                                                }

                                                // Only deletions from the same inspectorate as the
                                                // block header are applied; for other inspectorates
                                                // neither the delete nor the log row merge runs.
                                                if (inspectorate_Id == localInspectorateId)
                                                {
                                                    if (!tableNamePattern.IsMatch(localTableName))
                                                    {
                                                        throw new ArgumentException("Недопустимое имя таблицы: " + localTableName);
                                                    }
                                                    // Inside one transaction a row is inserted into
                                                    // DisableTriggersSet, the target record is deleted
                                                    // if it exists, and the marker row is removed before
                                                    // the commit.
                                                    string comm = $"begin transaction; insert into DisableTriggersSet (disable) Values (1); if exists(select * from {localTableName} where Id={localId.ToString()}) Delete from {localTableName} where Id={localId.ToString()}; delete from DisableTriggersSet; commit;";                                                    
                                                    new SqlCommand(comm, _connection).ExecuteNonQuery();

                                                    selectCommand.ExecuteNonQuery();
                                                }
                                            }
                                            else
                                            {
                                                selectCommand.ExecuteNonQuery();
                                            }
                                        }
                                    }

                                    catch (Exception ex)
                                    {
                                        // A failed row is logged and counted, and the loop moves
                                        // on to the next row. The lookup in TableNames throws if
                                        // the name has no entry, which then reaches the
                                        // table-level handler.
                                        printError("Ошибка при сохранении данных для таблицы " + IS.GTNExpert.Platform.SyncDB.Consts.TableNames[tableName] + ". " + ExceptionHelper.GetFullMessage(ex));
                                        countErrors++; 
                                        errors++;
                                    }
                                }

                                // The reported count is rows minus failed rows, so rows skipped by
                                // the optimize check are counted as saved. printError writes only
                                // to the log file.
                                printError("Данные для таблицы " + IS.GTNExpert.Platform.SyncDB.Consts.TableNames[tableName] + " сохранены успешно. Количество  записей: " + (dt.Rows.Count - errors).ToString());
                                RefreshConnection();
                            }

                            catch (Exception ex)
                            {
                                // A rejected name, a bad format string or an error while building
                                // the commands skips the whole table and counts as a single error.
                                countErrors++; 
                                printError("Ошибка при сохранении данных для таблицы " + IS.GTNExpert.Platform.SyncDB.Consts.TableNames[tableName] + ". " + ExceptionHelper.GetFullMessage(ex));
                            }

                        }

                    }
                }
                // Reached only when every block passed its checks and no stop was requested.
                sourceStream.Close();               

                _worker.ReportProgress(100, new SyncFileServerLoaderState { percentParentToolbar = 100 });

                printLog("Файл " + _fileName + " был принят c " + countErrors.ToString()+" ошибками");
                try
                {

                    // The success record goes to the database through a separate unit of work; any
                    // failure while writing it is ignored and does not stop the archiving below.
                    using (UnitOfWork unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                        SynchronizationLog record = new SynchronizationLog();
                        record.RecordDate = DateTime.Now;
                        record.RecordText = "Приём файла " + _fileName.Substring(_fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1) + " из инспекции №" + inspCode.ToString() + " выполнен успешно";
                        record.SynchronizationLogType = unitOfWork.DbSet<SynchronizationLogType>().FirstOrDefault(x => x.Id == SynchronizationLogTypeConsts.FileImport);
                        record.Inspectorate = unitOfWork.DbSet<Inspectorate>().FirstOrDefault(x => x.Id == inspectorate_Id);
                        new IS.GTNExpert.DAL.Common.SynchronizationLogDAO(unitOfWork).Add(record);
                        unitOfWork.SaveChangesWithoutCheck();
                    }
                }
                catch
                {
                }

                // Inserts "Archive" before the file name in the same folder: "C:\in\a.cld" becomes
                // "C:\in\Archivea.cld".
                string newtmp = _fileName.Substring(0, _fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1) + "Archive" + _fileName.Substring(_fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1, _fileName.Length - _fileName.LastIndexOfAny(new[] { '\\', '/' }) - 1);


                // An earlier archive of the same name is deleted first because File.Move does not
                // overwrite.
                if (System.IO.File.Exists(newtmp))
                {
                    System.IO.File.Delete(newtmp);
                }
                System.IO.File.Move(_fileName, newtmp);
            
            }
            catch (System.Exception ex)
            {
                // Errors outside the per-table handlers, such as unreadable files, bad XML or
                // failures while archiving, land here and leave the file where it was.
                countErrors++; 
                printLog("Ошибка при сохранении данных из файла " + _fileName + ". " + ExceptionHelper.GetFullMessage(ex));
           }            
        }

        /// <summary>
        /// Only the shared connection is released; per-block and per-procedure connections are
        /// closed by their own using blocks.
        /// </summary>
        public void Dispose()
        {
         
            if (_connection != null)
            {
                _connection.Close();
                _connection.Dispose();
            }

        }

        /// <summary>
        /// Payload of ReportProgress calls; which fields are set depends on the progress code used.
        /// </summary>
        public class SyncFileServerLoaderState
        {
            public string log;
            public int percentParentToolbar;
            public int fileNumber;
            public int fileCount;
            public DateTime date;
            public bool interrupted;
        }

        /// <summary>
        /// Sends the text to the UI with code -1 and appends it to the current log file, ignoring
        /// write failures such as an empty log path.
        /// </summary>
        private void printLog(string text)
        {
            _worker.ReportProgress(-1, new SyncFileServerLoaderState { log = text });

            try
            {
                System.IO.File.AppendAllLines(_fileLogPath, new string[] { text }, Encoding.UTF8);
            }
            catch { }
        }

        /// <summary>
        /// Code -4 reports which file of how many is being imported.
        /// </summary>
        private void printFileNumber(int num, int count)
        {
            _worker.ReportProgress(-4, new SyncFileServerLoaderState { fileNumber = num, fileCount = count });
        }

        /// <summary>
        /// Writes only to the log file; nothing reaches the UI.
        /// </summary>
        private void printError(string text)
        {
            try
            {
                System.IO.File.AppendAllLines(_fileLogPath, new string[] { text }, Encoding.UTF8);
            }
            catch { }
        }

        /// <summary>
        /// Code -3 carries a completion message.
        /// </summary>
        private void printComplete(string text)
        {
            _worker.ReportProgress(-3, new SyncFileServerLoaderState { log = text });
        }

        /// <summary>
        /// Code -5 marks the start of a pass.
        /// </summary>
        private void printStart()
        {
            _worker.ReportProgress(-5, new SyncFileServerLoaderState { });
        }

        /// <summary>
        /// Code -6 marks the end of a pass and whether it was stopped.
        /// </summary>
        private void printEnd(bool intd)
        {
            _worker.ReportProgress(-6, new SyncFileServerLoaderState { interrupted = intd });

        }

        /// <summary>
        /// Code -7 reports the newly computed next scheduled date.
        /// </summary>
        private void printDate(DateTime nd)
        {
            _worker.ReportProgress(-7, new SyncFileServerLoaderState { date = nd });

        }

        /// <summary>
        /// Runs on an administrator connection built by UnitOfWorkBase, with CommandTimeout 0, so
        /// the call waits for as long as the procedure runs.
        /// </summary>
        public void RebuildIndexes()
        {
            using (SqlConnection con = new SqlConnection(UnitOfWorkBase.BuildAdminConnectionString()))
            {
                con.Open();
                new SqlCommand("exec dbo.spRebuildIndexes", con) { CommandTimeout = 0 }.ExecuteScalar();
                con.Close();
            }
        }

        /// <summary>
        /// Second post-import step, called after the index rebuild with the same connection and
        /// timeout settings.
        /// </summary>
        public void FillCarSetSpecialDocuments()
        {
            using (SqlConnection con = new SqlConnection(UnitOfWorkBase.BuildAdminConnectionString()))
            {
                con.Open();
                new SqlCommand("exec dbo.spFillCarSetSpecialDocuments", con) { CommandTimeout = 0 }.ExecuteScalar();
                con.Close();
            }
        }

        /// <summary>
        /// Last post-import step, run after the other two procedures have completed.
        /// </summary>
        public void DeleteDeleteLog()
        {
            using (SqlConnection con = new SqlConnection(UnitOfWorkBase.BuildAdminConnectionString()))
            {
                con.Open();
                new SqlCommand("exec dbo.spDeleteDeleteLog", con) { CommandTimeout = 0 }.ExecuteScalar();
                con.Close();
            }
        }
    }
}
