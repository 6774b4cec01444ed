/*
 * Runs the exchange with the USMT database on a BackgroundWorker thread. Start waits for the start
 * time, then calls Exchange once or every periodInSeconds. Exchange opens both connections, writes
 * a t_session row, finds for each chosen kind the highest source_id already on the USMT side and
 * hands the kind to Transfer. Transfer writes region rows above that Id to t_record as JSON, one
 * transaction per package. Every message and figure goes out through worker.ReportProgress, so the
 * worker needs WorkerReportsProgress set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using IS.GTNExpert.Platform.DAL.Common;
using Newtonsoft.Json;

namespace IS.GTNExpert.DAL.Common.USMT
{
    /// <summary>
    /// Exchange of the region database with the USMT database, run on a BackgroundWorker: from
    /// StartDate on, every periodInSeconds, the region's records of the chosen kinds that the USMT
    /// database does not hold yet are handed over to it, one session (t_session) per run. Progress
    /// codes: -1 a log line, -2 a fatal error, -4 the next exchange date, 0..100 the share done.
    /// </summary>
    public class USMTLoader : AbstractUSMTLoader
    {
        /// <summary>
        /// Each of the first five flags switches one record kind on in Exchange. cbIgnoreErrors
        /// logs and skips a failing kind instead of ending the run. cbClearErrors blanks the error
        /// column of all earlier sessions before the new session row is written.
        /// </summary>
        public bool cbCar;
        public bool cbTempReg;
        public bool cbCertificate;
        public bool cbAdmPractice;
        public bool cbSpecialDocument;
        public bool cbIgnoreErrors;
        public bool cbClearErrors;
        public bool fromExpert;
        public bool loadOld;
        /// <summary>
        /// The backup file is the database name plus a timestamp and .bak, placed under backupPath.
        /// BACKUP writes on the USMT server's disk, so the path is resolved there.
        /// </summary>
        public bool doBackup;
        public bool recordLogging;
        /// <summary>
        /// Marks the session is_test and rolls every package back, so only the session row remains.
        /// </summary>
        public bool usmtTest;
        public string backupPath;
        public string usmtDatabaseName;
        public string usmtServerName;
        public string usmtDbAdminLogin;
        public string usmtDbAdminPassword;
        /// <summary>
        /// Records per transaction and per read; values below 1 are used as 1.
        /// </summary>
        public int packageSize;
        public int selectSize;
        /// <summary>
        /// Zero or less makes Start stop after the first run.
        /// </summary>
        public int periodInSeconds;
        public DateTime? StartDate;

        public void Start(BackgroundWorker worker, DoWorkEventArgs e)
        {
            var next = StartDate ?? DateTime.Now;
            while (true)
            {
                // Waits in one-second steps, so a cancellation is noticed within about a second.
                // Only a cancellation seen here sets e.Cancel.
                while (DateTime.Now < next)
                {
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    Thread.Sleep(1000);
                }
                if (!Exchange(worker) || periodInSeconds <= 0 || worker.CancellationPending)
                {
                    return;
                }
                // The period counts from the end of a run: a run ending at 10:00:00 with
                // periodInSeconds 3600 schedules the next for 11:00:00.
                next = DateTime.Now.AddSeconds(periodInSeconds);
                worker.ReportProgress(-4, new USMTLoaderState { NextExchangeDate = next });
                Log(worker, string.Format("Следующий обмен {0:dd.MM.yyyy в HH:mm:ss}", next));
            }
        }

        /// <summary>
        /// One run; false after a fatal error (reported as -2).
        /// </summary>
        private bool Exchange(BackgroundWorker worker)
        {
            // Each Kind holds the display name for logs and captions, then the region table name,
            // which is also the kind value in t_record. Kinds run in this fixed order.
            var kinds = new[]
            {
                new { Use = cbCar, Kind = new[] { "Машины", "CarSet" } },
                new { Use = cbTempReg, Kind = new[] { "Временная регистрация", "TempRegistrationSet" } },
                new { Use = cbCertificate, Kind = new[] { "Удостоверения", "CertificateSet" } },
                new { Use = cbAdmPractice, Kind = new[] { "Административная практика", "AdministrativeViolationSet" } },
                new { Use = cbSpecialDocument, Kind = new[] { "Особые документы", "CarDocumentSet" } }
            }.Where(x => x.Use).Select(x => x.Kind).ToList();
            Log(worker, usmtTest ? "Начат тестовый обмен с ФГИС УСМТ (данные не сохраняются)" : "Начат обмен с ФГИС УСМТ");
            // Null settings become empty strings. Enlist false keeps the connection out of any
            // ambient transaction.
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = usmtServerName ?? string.Empty,
                InitialCatalog = usmtDatabaseName ?? string.Empty,
                UserID = usmtDbAdminLogin ?? string.Empty,
                Password = usmtDbAdminPassword ?? string.Empty,
                IntegratedSecurity = false,
                Enlist = false
            };
            try
            {
                using (var usmt = new SqlConnection(builder.ToString()))
                using (var region = new SqlConnection(UnitOfWorkBase.BuildAdminConnectionString()))
                {
                    usmt.Open();
                    region.Open();
                    Run(usmt, null, "USE [" + (usmtDatabaseName ?? string.Empty).Replace("]", "]]") + "]");
                    if (doBackup)
                    {
                        var file = Path.Combine(backupPath ?? string.Empty, string.Format("{0}_{1:yyyy_MM_dd_HH_mm_ss}.bak", usmtDatabaseName, DateTime.Now));
                        Run(usmt, null, "BACKUP DATABASE @p0 TO DISK = @p1", usmtDatabaseName, file);
                        Log(worker, "Резервная копия базы ФГИС УСМТ: " + file);
                    }
                    if (cbClearErrors)
                    {
                        Run(usmt, null, "UPDATE t_session SET error = NULL WHERE error IS NOT NULL");
                    }
                    // SCOPE_IDENTITY returns a decimal, hence Convert.ToInt64.
                    var session = Convert.ToInt64(Run(usmt, null,
                        "INSERT INTO t_session (begin_date, inspector, region_code, is_test) VALUES (@p0, @p1, @p2, @p3); SELECT SCOPE_IDENTITY()",
                        DateTime.Now, Current.Inspector != null ? Current.Inspector.Surname : string.Empty, (int)Current.RegionCode, usmtTest));
                    var from = new Dictionary<string, long>();
                    var total = 0L;
                    foreach (var kind in kinds)
                    {
                        // The resume point is the kind's highest source_id already in t_record, or
                        // 0 when there is none; only region rows with a larger Id are sent.
                        from[kind[1]] = Convert.ToInt64(Run(usmt, null, "SELECT ISNULL(MAX(source_id), 0) FROM t_record WHERE kind = @p0", kind[1]));
                        // total sums the pending rows of all kinds for the percentage, e.g. 200
                        // cars and 300 certificates give 500.
                        total += Convert.ToInt64(Run(region, null, "SELECT COUNT(*) FROM [dbo].[" + kind[1] + "] WHERE [Id] > @p0", from[kind[1]]));
                    }
                    var done = 0L;
                    var errors = new List<string>();
                    foreach (var kind in kinds)
                    {
                        var count = 0;
                        // With cbIgnoreErrors the message goes to the session's error column and
                        // the next kind runs. Packages already committed for the failed kind stay.
                        try
                        {
                            count = Transfer(worker, region, usmt, session, kind, from[kind[1]], ref done, total);
                        }
                        catch (Exception ex)
                        {
                            if (!cbIgnoreErrors)
                            {
                                throw;
                            }
                            errors.Add(kind[0] + ": " + ex.Message);
                            Log(worker, "Ошибка выгрузки раздела «" + kind[0] + "» (пропущен): " + ex.Message);
                        }
                        Log(worker, string.Format("{0}: передано записей {1}", kind[0], count));
                    }
                    // Closes the session: record_count is done cast to int, and error holds the
                    // skipped kinds' messages one per line, or NULL.
                    Run(usmt, null, "UPDATE t_session SET end_date = @p0, record_count = @p1, error = @p2 WHERE id = @p3",
                        DateTime.Now, (int)done, errors.Count > 0 ? string.Join(Environment.NewLine, errors) : (object)DBNull.Value, session);
                    worker.ReportProgress(100, new USMTLoaderState { caption = "Загружено" });
                    Log(worker, string.Format("Обмен с ФГИС УСМТ завершен, передано записей {0}", done));
                }
                return true;
            }
            catch (Exception ex)
            {
                worker.ReportProgress(-2, new USMTLoaderState { log = ex.Message });
                return false;
            }
        }

        /// <summary>
        /// Hands the records of one kind with an Id above from over in packages (one transaction
        /// each, rolled back in the test mode), reading selectSize records at a time.
        /// </summary>
        private int Transfer(BackgroundWorker worker, SqlConnection region, SqlConnection usmt, long session, string[] kind,
            long from, ref long done, long total)
        {
            var count = 0;
            // Cancellation is checked before each read, so a cancelled run stops after the current
            // batch and Exchange still closes the session.
            while (!worker.CancellationPending)
            {
                var rows = new List<Dictionary<string, object>>();
                using (var command = new SqlCommand("SELECT TOP(@p1) * FROM [dbo].[" + kind[1] + "] WHERE [Id] > @p0 ORDER BY [Id]", region))
                {
                    command.Parameters.AddWithValue("@p0", from);
                    command.Parameters.AddWithValue("@p1", Math.Max(1, selectSize));
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Each row becomes a column-to-value map with DBNull turned into null;
                            // ToDictionary needs distinct column names.
                            rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i)));
                        }
                    }
                }
                if (rows.Count == 0)
                {
                    break;
                }
                // Splits the batch by position into packages of packageSize rows: selectSize 1000
                // and packageSize 300 give packages of 300, 300, 300 and 100.
                foreach (var package in rows.Select((row, i) => new { row, i }).GroupBy(x => x.i / Math.Max(1, packageSize), x => x.row))
                {
                    // Every Run inside gets this transaction, because SqlCommand refuses to run on
                    // a connection with a pending local transaction unless the command carries it.
                    using (var transaction = usmt.BeginTransaction())
                    {
                        foreach (var row in package)
                        {
                            // The whole row, Id included, is stored as JSON. The Id also goes to
                            // source_id, which sets the next run's resume point.
                            Run(usmt, transaction, "INSERT INTO t_record (session_id, kind, source_id, data) VALUES (@p0, @p1, @p2, @p3)",
                                session, kind[1], row["Id"], JsonConvert.SerializeObject(row));
                            if (recordLogging)
                            {
                                Log(worker, string.Format("{0}: запись {1}", kind[0], row["Id"]));
                            }
                        }
                        if (usmtTest)
                        {
                            transaction.Rollback();
                        }
                        else
                        {
                            transaction.Commit();
                        }
                    }
                    // In the test mode the counts and progress still grow as if the package had
                    // been committed.
                    count += package.Count();
                    done += package.Count();
                    // Percent done over all kinds, capped at 100: 150 of 500 gives 30, and a total
                    // of 0 reports 100.
                    worker.ReportProgress(total > 0 ? (int)Math.Min(100, done * 100 / total) : 100, new USMTLoaderState { caption = kind[0] });
                }
                // Moves the lower bound to the batch's last Id, which is its largest because of
                // ORDER BY [Id].
                from = Convert.ToInt64(rows[rows.Count - 1]["Id"]);
            }
            return count;
        }

        private static object Run(SqlConnection connection, SqlTransaction transaction, string sql, params object[] args)
        {
            using (var command = new SqlCommand(sql, connection, transaction) { CommandTimeout = 300 })
            {
                for (var i = 0; i < args.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                }
                return command.ExecuteScalar();
            }
        }

        private static void Log(BackgroundWorker worker, string text)
        {
            worker.ReportProgress(-1, new USMTLoaderState { log = text });
        }
    }
}
