/*
 * Exports the server database's replication data into one .srf file per run, driven by a
 * BackgroundWorker. Start repeatedly runs the schedule check; when a run is due, the check
 * advances the stored next-run date and calls ExportToFile. ExportToFile fixes a rowversion upper
 * bound, then for each listed table calls UploadTable batch by batch. Each call reads one batch
 * into the shared XmlDocument, and ExportToFile appends that batch to the file as a
 * length-prefixed zip archive. The shared connection, document, bound and error count tie these
 * steps together, so ExportToFile must build the document before UploadTable runs. Progress, log
 * lines and stage changes reach the UI through ReportProgress, with negative codes marking the
 * kind of message.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using IS.GTNExpert.Platform.SyncDB;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;

namespace IxvoDex
{
    public class SyncFileServerUpload : IDisposable
    {
        /// <summary>
        /// Payload sent with every ReportProgress call. Which fields are filled depends on the
        /// progress code: log for -1 and -3, nothing for -5, interrupted for -6 and date for -7;
        /// percentParentToolbar holds a 0–100 percentage.
        /// </summary>
        public class SyncFileServerLoaderState
        {
            public String log;
            public Int32 percentParentToolbar; // прогресс по родительскому
            public Int32 fileNumber; // номер принимаемого файла
            public Int32 fileCount; // количество файлов
            public DateTime date;
            public bool interrupted;
        }

        /// <summary>
        /// Polled before every table and every batch in ExportToFile. When it is set, the partial
        /// file is deleted, the run ends as interrupted and the flag is reset to false.
        /// </summary>
        public bool stopUpload = false;
        private SqlConnection _connection;
        /// <summary>
        /// Replaced with a new stream for every batch, so it holds only that batch's XML before the
        /// XML is zipped.
        /// </summary>
        private MemoryStream exportStream;
        public String filePath = null;
        /// <summary>
        /// Upper rowversion bound for the current run. It is set once at the start of ExportToFile
        /// and reused by every count and batch query of that run.
        /// </summary>
        private Int64 maxVersion;
        public Int32 countErrors;
        /// <summary>
        /// Lower rowversion bound for batch queries. It stays 0 here, so the effective lower limit
        /// comes from the last timestamp of the previous batch.
        /// </summary>
        private Int64 maxVersionForWorkplace;
        /// <summary>
        /// Document for the current batch. ExportToFile creates it with a SyncContainer/DataTables
        /// node before calling UploadTable, which appends to that node.
        /// </summary>
        private XmlDocument doc;
        private string _fileLogPath;
        /// <summary>
        /// Ends the loop in Start after the current export, or within about 100 ms when it is set
        /// during a wait.
        /// </summary>
        public bool _totalstop = false;
        /// <summary>
        /// Pause between schedule checks in Start; a value of 0 or less means no pause.
        /// </summary>
        public Int32 periodInSeconds;
        /// <summary>
        /// Closes and reopens the shared connection. UploadTable calls this after every successful
        /// batch, so each batch query runs on a fresh connection.
        /// </summary>
        public void RefreshConnection()
        {
            _connection.Close();
            _connection = new SqlConnection(ConnectionConsts.ConnectionStringServer);
            _connection.Open();
        }
        BackgroundWorker _worker;
        public bool CheckActive = true;
        /// <summary>
        /// Requests one export on the next schedule check even when no scheduled run is due; it is
        /// cleared after that export.
        /// </summary>
        public bool oneLoad = false;
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public SyncFileServerUpload(MainForm form)
        {
            // Any failure here is swallowed, so a connection error leaves _connection null or
            // unopened and only shows up at the first query.
            try
            {
                _fileLogPath = "";
                filePath = OptionManager.FolderUpload;
                _connection = new SqlConnection(ConnectionConsts.ConnectionStringServer);
                _connection.Open();

                maxVersionForWorkplace = 0;
                exportStream = new MemoryStream();
            }
            catch { }
        }
        /// <summary>
        /// Meant as the DoWork handler: it stores the worker used by all print helpers, then runs
        /// schedule checks until _totalstop is set. Cancellation is checked only once, at entry.
        /// </summary>
        public void Start(BackgroundWorker worker, DoWorkEventArgs e)
        {
            _worker = worker;
            if (worker.CancellationPending)
            {
                e.Cancel = true;
            }
            else
            {
                do
                {
                    ExportToFileBySchedule();
                    // The wait is split into 100 ms sleeps so that _totalstop is noticed quickly;
                    // with periodInSeconds = 30 this is 300 sleeps, about 30 seconds.
                    for (int i = 0; i < periodInSeconds * 10; i++)
                    {
                        if (_totalstop) break;
                        System.Threading.Thread.Sleep(100);
                    }
                }
                while (!_totalstop);
            }
        }
        /// <summary>
        /// Builds one full export file, and the order of steps matters. The log file is created
        /// first so printLog can append to it, and the version row and rowversion bound are read
        /// before any table. Each batch also needs doc to be built before UploadTable fills it.
        /// </summary>
        public void ExportToFile()
        {
            printStart();
            countErrors = 0;

            Int32 version = 0;
            Int32 inspCode = 0;
            Int32 regionCode = 0;

            try
            {
                if (!Directory.Exists(AdministrationDAO.GetAppDataFolder() + "\\LOGS"))
                {
                    Directory.CreateDirectory(AdministrationDAO.GetAppDataFolder() + "\\LOGS");
                }
                // Creates one log file per run, named from the current time down to hundredths of
                // a second. If creating it fails, later writes to the file fail silently.
                _fileLogPath = AdministrationDAO.GetAppDataFolder() + "\\LOGS" + "\\LogMU_" + string.Format("{0:yyyy_MM_dd_HH_mm_ss_ff}", DateTime.Now) + ".txt";
                FileStream fsLog = File.Create(_fileLogPath);
                fsLog.Flush();
                fsLog.Close();
            }
            catch
            {
            }
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                connection.Open();
                // Each value comes from its own query on dbo.dbVersionSet, and the casts require
                // int columns. These values are written into every batch header.
                version = (Int32)(new SqlCommand(string.Format("Select Version From dbo.dbVersionSet"), connection)).ExecuteScalar();
                inspCode = (Int32)(new SqlCommand(string.Format("Select InspectorateCode From dbo.dbVersionSet"), connection)).ExecuteScalar();
                regionCode = (Int32)(new SqlCommand(string.Format("Select RegionCode From dbo.dbVersionSet"), connection)).ExecuteScalar();
                connection.Close();
            }

            // The bound is read at the start of each export run, so each run takes the rows
            // committed before it.
            var minActiveRowversion = (long)new SqlCommand("SELECT CAST(MIN_ACTIVE_ROWVERSION() AS bigint)", _connection).ExecuteScalar();
            maxVersion = minActiveRowversion - 1; //Начиная с 6.0: на единицу меньше чем минимальная (выбираем только завершённые транзакции)

            List<String> tableList = new List<string>();

            tableList = Consts.TablesToDownload;

            String FilePath = this.filePath + "\\" + regionCode + "ОбластьПолные_" + string.Format("{0:yyyy-MM-dd_HH-mm-ss}", DateTime.Now) + ".srf";

            printLog(@"Начало формирования файла " + FilePath);

            // Created empty here so that every batch below can open it in Append mode; an existing
            // file with this name is truncated.
            FileStream fs = File.Create(FilePath);
            fs.Flush();
            fs.Close();

            // Shared across all tables: once any batch returns 0, later tables write no batches,
            // and the file is deleted at the end.
            Int32 retCode = 1;

            // 1-based table index used for the overall percentage; with 12 tables, the third
            // reports 3*100/12 = 25.
            Int32 indexAll = 1;

            foreach (String tableX in tableList)
            {
                if (stopUpload)
                {
                    #region Прервано пользователем Загрузка

                    try
                    {
                        File.Delete(FilePath);
                    }
                    catch { }
                    #endregion

                    printEnd(stopUpload);
                    stopUpload = false;
                    return;
                }

                // Batch size for this table. Starting Count at this value makes the while loop
                // below run at least once.
                Int32 Count = Consts.TableCountRecords[tableX];

                // Null makes the first batch query use @p4 = 0 in UploadTable.
                byte[] lastReceivedTimestamp = null;

                Current.ServerName = OptionManager.ServerName;
                Current.DatabaseName = OptionManager.DatabaseName;
                Current.DbAdminLogin = OptionManager.AdminLogin;
                Current.DbAdminPassword = OptionManager.AdminPassword;
                Current.RegionCode = Convert.ToByte(regionCode);
                long zeroinspId = new InspectorateDAO(new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword)).GetZeroInspectorate().Id;
                // The function name is cut out of the bracketed table name. For
                // [dbo].[RegionOptionSet] (23 characters), Substring(7, 15) gives RegionOptionSet,
                // so the query reads fnReplicationRegionOptionSetData. The count applies only the
                // upper bound and serves as the denominator for per-table progress.
                SqlCommand commandall = new SqlCommand(string.Format("SELECT Count(*) FROM [dbo].fnReplication{0}Data(" + (-1).ToString() + ",@p1) WHERE UpdateTimestamp <= @p2", tableX.Substring(7, tableX.Length - 8)), _connection);
                commandall.Parameters.AddWithValue("p1", zeroinspId);
                commandall.Parameters.AddWithValue("p2", maxVersion);
                Int32 AllCount = (Int32)commandall.ExecuteScalar();

                Int32 countIndexAll = 0;

                _worker.ReportProgress(0, new SyncFileServerLoaderState() { percentParentToolbar = Convert.ToInt32((indexAll * 100) / tableList.Count) });

                // A batch that comes back full may be followed by more rows, so the loop goes on;
                // a short or failed batch ends this table.
                while (Count == Consts.TableCountRecords[tableX] && retCode == 1)
                {
                    if (stopUpload)
                    {
                        #region Прервано пользователем Загрузка

                        try
                        {
                            File.Delete(FilePath);
                        }
                        catch { }
                        #endregion

                        printEnd(stopUpload);
                        stopUpload = false;
                        return;
                    }

                    // Opened for each batch and closed at the end of it, so each batch is appended
                    // to the file as its own record.
                    FileStream fileStream = new FileStream(FilePath, FileMode.Append, FileAccess.Write);

                    exportStream = new MemoryStream();

                    doc = new XmlDocument();

                    XmlNode syncNode = doc.CreateElement("SyncContainer");

                    doc.AppendChild(syncNode);

                    //Данные сервера
                    XmlNode serverNode = doc.CreateElement("DBVersion");

                    XmlAttribute serverAttr = doc.CreateAttribute("Inspectorate_Id");
                    serverAttr.Value = "";
                    serverNode.Attributes.Append(serverAttr);

                    serverAttr = doc.CreateAttribute("Version");
                    serverAttr.Value = version.ToString();
                    serverNode.Attributes.Append(serverAttr);

                    serverAttr = doc.CreateAttribute("InspectorateCode");
                    serverAttr.Value = inspCode.ToString();
                    serverNode.Attributes.Append(serverAttr);

                    serverAttr = doc.CreateAttribute("RegionCode");
                    serverAttr.Value = regionCode.ToString();
                    serverNode.Attributes.Append(serverAttr);

                    serverAttr = doc.CreateAttribute("MaxRegionTimestamp");
                    serverAttr.Value = maxVersion.ToString();
                    serverNode.Attributes.Append(serverAttr);

                    // Every batch carries this header with the version row and the run's upper
                    // bound, so each record can be read on its own.
                    syncNode.AppendChild(serverNode);

                    XmlNode tablesNode = doc.CreateElement("DataTables");
                    syncNode.AppendChild(tablesNode);

                    // lastReceivedTimestamp is both input and output, so each call continues right
                    // after the last row of the previous batch. Count is overwritten with this
                    // batch's row count and drives the loop test.
                    retCode = UploadTable(tableX, true, lastReceivedTimestamp, out lastReceivedTimestamp, out Count); // выборка только изменившихся по версии локальной базы данных.

                    countIndexAll += Count;

                    // Per-table percentage of rows written so far against AllCount; for example,
                    // 2000 of 5000 gives 40. An empty table reports 100.
                    _worker.ReportProgress(AllCount != 0 ? Convert.ToInt32((countIndexAll * 100) / AllCount) : 100, new SyncFileServerLoaderState() { percentParentToolbar = Convert.ToInt32((indexAll * 100) / tableList.Count) });

                    doc.Save(exportStream);

                    // The saved XML is zipped and copied into dsw. The file then gets the archive
                    // length as an 8-byte Int64 in the machine's byte order, followed by the
                    // archive bytes, so the file is a sequence of length-plus-data records.
                    MemoryStream archiveStream = ZipMethods.Archive(exportStream);
                    System.IO.MemoryStream dsw = new System.IO.MemoryStream();
                    dsw.Write(archiveStream.ToArray(), 0, ((System.IO.MemoryStream)archiveStream).ToArray().Length);

                    byte[] fileSize = BitConverter.GetBytes(((MemoryStream)dsw).Length);
                    fileStream.Write(fileSize, 0, fileSize.Length);
                    dsw.WriteTo(fileStream);
                    archiveStream.Dispose();
                    dsw.Dispose();
                    fileStream.Close();
                }

                indexAll++;

                System.GC.Collect();
            }

            #region Нормальное окончание загрузки!
            
            // Success needs both a final retCode of 1 and no batch errors. On success a FileExport
            // log entry tied to the zero inspectorate is saved, and any failure while saving it is
            // ignored.
            if (retCode == 1 && countErrors == 0)
            {
                try
                {
                    using (UnitOfWork unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                        SynchronizationLog synch = new SynchronizationLog();
                        synch.RecordDate = DateTime.Now;
                        synch.RecordText = "Формирование файла выполнено успешно";
                        synch.SynchronizationLogType = unitOfWork.DbSet<SynchronizationLogType>().FirstOrDefault(x => x.Id == SynchronizationLogTypeConsts.FileExport);
                        long zeroinspId = new InspectorateDAO(unitOfWork).GetZeroInspectorate().Id;
                        synch.Inspectorate = unitOfWork.DbSet<Inspectorate>().FirstOrDefault(x => x.Id == zeroinspId);
                        new SynchronizationLogDAO(unitOfWork).Add(synch);
                        unitOfWork.SaveChangesWithoutCheck();
                    }
                }
                catch { }
            }
            #endregion Нормальное окончание загрузки!
            else // отдаем все как было
            {
                // On failure the partial file is removed; a failed delete is ignored.
                try
                {
                    File.Delete(FilePath);
                }
                catch{}

            }

            // Reports the end of the run (code -6) and resets stopUpload, which is still false
            // here unless it was set after the last check.
            printEnd(stopUpload);
            stopUpload = false;
            return;
        }

        /// <summary>
        /// Runs an export when scheduling is on and the stored next date has passed, after moving
        /// that date forward past now by whole periods. Otherwise it runs a single export if
        /// oneLoad is set.
        /// </summary>
        public void ExportToFileBySchedule()
        {
            if (OptionManager.UseUpload && OptionManager.NextDateUpload != null && OptionManager.NextDateUpload <= DateTime.Now)
            {
                // Options are reloaded before the next date is computed, so the values below come
                // from the saved settings.
                OptionManager.Load(null);
                var lastdate = OptionManager.NextDateUpload;
                double kolim = 0;
                if (OptionManager.IntervalTypeUpload.ToString() == "Hour")
                {
                    if (OptionManager.NextDateUpload != null)
                    {
                        var rizn = (DateTime.Now - (System.DateTime)lastdate);
                        rizn = TimeSpan.FromTicks(rizn.Ticks);
                        // The date moves by the smallest whole number of periods that reaches or
                        // passes now. For example, stored 10:00, now 13:30 and a 2-hour period
                        // give 3.5/2 = 1.75, rounded up to 2, so the next run is at 14:00.
                        kolim = Math.Ceiling(rizn.TotalHours / Convert.ToDouble(OptionManager.PeriodUpload));
                        lastdate = ((System.DateTime)lastdate).AddHours(kolim * Convert.ToDouble(OptionManager.PeriodUpload));
                    }
                }

                if (OptionManager.IntervalTypeUpload.ToString() == "Day")
                {
                    if (OptionManager.NextDateUpload != null)
                    {
                        var rizn = (DateTime.Now - (System.DateTime)lastdate);
                        rizn = TimeSpan.FromTicks(rizn.Ticks);
                        kolim = Math.Ceiling(rizn.TotalDays / Convert.ToDouble(OptionManager.PeriodUpload));
                        lastdate = ((System.DateTime)lastdate).AddDays(kolim * Convert.ToDouble(OptionManager.PeriodUpload));
                    }
                }

                if (OptionManager.IntervalTypeUpload.ToString() == "Week")
                {
                    if (OptionManager.NextDateUpload != null)
                    {
                        var rizn = (DateTime.Now - (System.DateTime)lastdate);
                        rizn = TimeSpan.FromTicks(rizn.Ticks);
                        // Weeks are counted in days: with a period of 1 and 10 days overdue, 10/7
                        // rounds up to 2, which adds 14 days.
                        kolim = Math.Ceiling(rizn.TotalDays / (Convert.ToDouble(OptionManager.PeriodUpload) * 7));
                        lastdate = ((System.DateTime)lastdate).AddDays(7 * kolim * Convert.ToDouble(OptionManager.PeriodUpload));
                    }
                }

                OptionManager.NextDateUpload = lastdate == null ? OptionManager.NextDateUpload = null : lastdate;
                OptionManager.Save();

                // The new next date is shown (code -7) before the export starts; the cast needs a
                // non-null value.
                printDate((DateTime)OptionManager.NextDateUpload);

                ExportToFile();
            }
            else if (oneLoad)
            {
                ExportToFile();
                oneLoad = false;
            }
        }

        /// <summary>
        /// Reads one batch of a table's replication rows, appends it to doc as a DataTable node and
        /// returns 1. On any exception it counts the error, logs it, sets countRecords to 0 and
        /// lastTimestamp to null, and returns 0.
        /// </summary>
        public Int32 UploadTable(String tableName, bool isFull /* выборка из файла или из локальной базы*/, byte[] inputLastTimestamp, out byte[] lastTimestamp, out Int32 countRecords)
        {
            DataTable dataTable = new DataTable();

            try
            {
                // The replication function is called with -1 and with the zero inspectorate id as
                // @p1.
                String query = "SELECT * FROM [dbo].fnReplication{0}Data(" + ((-1)) + ",@p1)";

                String commandText = null;
                commandText = String.Format(query, tableName.Substring(7, tableName.Length - 8));

                SqlCommand command = null;

                if (tableName != "[dbo].[RegionOptionSet]")
                {
                    // Rows must be newer than the workplace version, no newer than the snapshot
                    // taken at the start of the run, and newer than the last batch. With a batch size
                    // of 1000, the first call uses @p4 = 0; the next call starts after the
                    // timestamp of row 1000.
                    command = new SqlCommand(String.Format("SELECT TOP {1} * FROM ({0}) t WHERE UpdateTimestamp > @p2 AND UpdateTimestamp <= @p3 AND UpdateTimestamp > @p4 ORDER BY UpdateTimestamp", commandText, Consts.TableCountRecords[tableName]), _connection);
                    command.Parameters.AddWithValue("p2", maxVersionForWorkplace);
                    command.Parameters.AddWithValue("p3", maxVersion);
                }
                else
                {
                    // This table is not limited by the snapshot upper bound, so rows changed after
                    // the run started can also be exported.
                    command = new SqlCommand(String.Format("SELECT TOP {1} * FROM ({0}) t WHERE UpdateTimestamp > @p4 ORDER BY UpdateTimestamp", commandText, Consts.TableCountRecords[tableName]), _connection);
                }

                // A new unit of work is created on each call, here only to look up the zero
                // inspectorate id.
                UnitOfWork unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword);
                long zeroinspId = new InspectorateDAO(unitOfWork).GetZeroInspectorate().Id;
                command.Parameters.AddWithValue("p1", zeroinspId);
                if (inputLastTimestamp != null)
                {
                    // The previous batch's last timestamp is passed as raw rowversion bytes; 0
                    // starts from the beginning of the table.
                    command.Parameters.AddWithValue("p4", inputLastTimestamp);
                }
                else
                {
                    command.Parameters.AddWithValue("p4", 0);
                }

                // Allows ten minutes per batch query.
                command.CommandTimeout = 10 * 60;

                SqlDataReader reader = command.ExecuteReader();

                dataTable.Load(reader);

                foreach (DataColumn column in dataTable.Columns)
                {
                    // Unspecified mode makes WriteXml write these dates without a time zone
                    // offset.
                    if (column.DataType == typeof(DateTime))
                        column.DateTimeMode = DataSetDateTime.Unspecified;
                }

                if (dataTable.Columns["ReplicateTimestamp"] != null)
                {
                    // Drops this column so it is not part of the exported data.
                    dataTable.Columns.Remove("ReplicateTimestamp");
                }

                // ExportToFile compares this count with the batch size to decide whether to
                // request another batch.
                countRecords = dataTable.Rows.Count;

                lastTimestamp = null;

                // Leaves lastTimestamp as the UpdateTimestamp of the last row visited, which the
                // next call uses as @p4; an empty result leaves it null.
                foreach (DataRow row in dataTable.Select())
                {
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        if (column.ColumnName == "UpdateTimestamp")
                        {
                            lastTimestamp = (byte[])(row[column]);
                        }
                    }
                }

                reader.Close();

                DataSet ds = new DataSet();
                ds.Tables.Add(dataTable);

                StringBuilder dataTableString = new StringBuilder();
                // Rows and schema are written to an XML string that is stored as a text node
                // inside the DataTable element, so the container holds it escaped rather than as
                // child elements.
                ds.WriteXml(new XmlTextWriter(new StringWriter(dataTableString)), XmlWriteMode.WriteSchema);

                XmlNode dataTableNode = doc.CreateElement("DataTable");

                XmlAttribute dataTableNameAttr = doc.CreateAttribute("TableName");
                dataTableNameAttr.Value = tableName;

                dataTableNode.Attributes.Append(dataTableNameAttr);

                dataTableNode.AppendChild(doc.CreateTextNode(dataTableString.ToString()));

                // Needs the DataTables node that ExportToFile created in doc before this call.
                doc.SelectNodes("SyncContainer/DataTables")[0].AppendChild(dataTableNode);

                ds.Dispose();

                System.GC.Collect();

                // The success message goes only to the log file, not to the UI.
                printError("Данные для передачи из таблицы " + Consts.TableNames[tableName] + " успешно сформированы. Количество строк для передачи: " + (dataTable.Rows.Count).ToString());

                // An exception while reconnecting also lands in the catch below, which counts the
                // batch as failed even though its data is already in doc.
                RefreshConnection();
            }
            catch (Exception e)
            {
                countErrors++;

                printLog("Ошибка при формировании данных для передачи из таблицы " + Consts.TableNames[tableName] + "(" + tableName + ") " + IS.GTNExpert.Platform.Common.ExceptionHelper.GetFullMessage(e));

                countRecords = 0;

                lastTimestamp = null;
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Closes and disposes the shared connection opened in the constructor.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null)
            {
                _connection.Close();
            }
            _connection.Dispose();
        }
        /// <summary>
        /// Sends the text to the UI as code -1 and appends it to the run's log file; file errors
        /// are ignored.
        /// </summary>
        private void printLog(string text)
        {
            _worker.ReportProgress(-1, new SyncFileServerLoaderState() { log = text });

            try
            {
                File.AppendAllLines(_fileLogPath, new String[] { text }, Encoding.UTF8);
            }
            catch { }
        }
        private void printError(string text)
        {
            try
            {
                File.AppendAllLines(_fileLogPath, new String[] { text }, Encoding.UTF8);
            }
            catch { }
        }
        /// <summary>
        /// Code -3 carries a completion message to the UI.
        /// </summary>
        private void printComplete(string text)
        {
            _worker.ReportProgress(-3, new SyncFileServerLoaderState() { log = text });
        }
        /// <summary>
        /// Code -5 marks the start of an export run.
        /// </summary>
        private void printStart()
        {
            _worker.ReportProgress(-5, new SyncFileServerLoaderState());
        }
        private void printEnd(bool intd)
        {
            _worker.ReportProgress(-6, new SyncFileServerLoaderState() { interrupted = intd });
        }
        private void printDate(DateTime nd)
        {
            _worker.ReportProgress(-7, new SyncFileServerLoaderState() { date = nd });
        }
    }
}
