/*
 * Exports registry data to a remote site by HTTP POST as a BackgroundWorker job. Start repeatedly
 * calls InformationExportBySchedule, which runs InformationExport either when the configured
 * schedule is due or once on demand. InformationExport loads six categories of export views, a
 * KCH1 report and a plan checkup report. For each category it passes the last sent version number
 * that the constructor read from OptionSet. It copies every row into a flat ForSend class and
 * groups the rows into InformationForSend packages. SendToSite posts each package as url-encoded
 * JSON and, once the site accepts it, writes each included category's last version back to
 * OptionSet; progress and log lines reach the worker through ReportProgress codes and a
 * timestamped log file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Threading;
using IS.GTNExpert.DAL.AdministrativeViolation;
using IS.GTNExpert.DAL.Attraction;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Exam;
using IS.GTNExpert.DAL.Registration;
using IS.GTNExpert.DAL.Certificate;
using IS.GTNExpert.DAL.EPGU;
using IS.GTNExpert.DAL.Revision;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.DAL.Attraction;
using IS.GTNExpert.DAL.Certificate;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.EPGU;
using IS.GTNExpert.DAL.Exam;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.DAL.Registration;
using IS.GTNExpert.DAL.Revision;
using IS.GTNExpert.DAL.SMEV;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.Common;
using Newtonsoft.Json;



namespace IxvoDex
{
    /// <summary>
    /// Holds one open SQL connection, the per-category version watermarks and the flags the
    /// controlling form sets to steer the export. The BackgroundWorker is captured only in Start.
    /// Every print method and progress report uses it, so Start has to run before any export work.
    /// </summary>
    public class InformationForSiteUpload : IDisposable
    {
        /// <summary>
        /// Checked before each row in InformationExport. When set, the run reports an interrupted
        /// end and returns, and the flag is cleared so the next run starts normally.
        /// </summary>
        public bool stopUpload;

        /// <summary>
        /// Opened in the constructor and used for the OptionSet, rowversion and region-code
        /// queries. The export data itself is read through UnitOfWork instances.
        /// </summary>
        SqlConnection _connection;

        /// <summary>
        /// Copied from OptionManager.EPGUUrl in the constructor. SendToSite reads the URL from
        /// OptionManager again at each call.
        /// </summary>
        string urlPath;        

        /// <summary>
        /// Version for EPGU statements, read from option type 98 and passed to
        /// EPGUStatementExportViewDAO.GetCurrent. SendToSite writes the new value under the same
        /// option type after an accepted package.
        /// </summary>
        public long minVersionEpgu;

        /// <summary>
        /// Car version, stored under option type 141 both here and in SendToSite.
        /// </summary>
        public long minVersionCar;

        /// <summary>
        /// Attraction version, stored under option type 142.
        /// </summary>
        public long minVersionAtraction;

        /// <summary>
        /// Certificate version, stored under option type 156.
        /// </summary>
        public long minVersionCertificate;

        /// <summary>
        /// Exam version, stored under option type 254.
        /// </summary>
        public long minVersionExam;

        /// <summary>
        /// Revision version, stored under option type 255.
        /// </summary>
        public long minVersionRevision;       

        /// <summary>
        /// Set in the constructor to MIN_ACTIVE_ROWVERSION minus one, read as a bigint.
        /// </summary>
        long maxVersion;

        /// <summary>
        /// Reset to zero at the start of each InformationExport and incremented once in its catch
        /// block, so after a run it is 0 or 1.
        /// </summary>
        public int countErrors;

        /// <summary>
        /// Path of the current run's log file, built at the start of InformationExport. printLog
        /// and printError append to it and ignore any file error.
        /// </summary>
        string _fileLogPath;

        /// <summary>
        /// Ends the Start loop. It is checked after each schedule pass and every 100 ms during the
        /// wait, but not inside InformationExport, so a running export is interrupted only through
        /// stopUpload.
        /// </summary>
        public bool _totalstop;

        /// <summary>
        /// Requests one export on the next schedule check. InformationExportBySchedule clears it
        /// after that export has run.
        /// </summary>
        public bool oneLoad;

        /// <summary>
        /// Length of the pause between schedule checks in Start. The wait is split into
        /// periodInSeconds * 10 sleeps of 100 ms, so 30 gives 300 sleeps, about 30 seconds; zero or
        /// a negative value skips the wait.
        /// </summary>
        public int periodInSeconds;

        /// <summary>
        /// When true, the constructor skips reading the stored versions, so the fields keep their
        /// current values. SendToSite also saves no versions back.
        /// </summary>
        public bool isFull;

        /// <summary>
        /// Replaces the connection with a new one opened on the server connection string. The old
        /// one is closed first, so a null connection here throws.
        /// </summary>
        public void RefreshConnection()
        {
            _connection.Close();
            _connection = new SqlConnection(ConnectionConsts.ConnectionStringServer);
            _connection.Open();
        }

        // Строка для передачи данных

        public string SecurityParameter = "GTN_Security_String";


        public bool CheckActive = true;
        /// <summary>
        /// Opens the connection, then reads the six stored versions, the rowversion bound and the
        /// region code. Any exception in the body is caught and ignored. A failing query therefore
        /// leaves the fields after it at their defaults, and the object is still constructed.
        /// </summary>
        public InformationForSiteUpload(MainForm form)
        {
            try
            {
                _fileLogPath = "";
                urlPath = OptionManager.EPGUUrl;

                _connection = new SqlConnection(ConnectionConsts.ConnectionStringServer);
                _connection.Open();

                // The six queries below differ only in option type and target field, and each runs
                // on the shared connection.
                if (!isFull)
                {

                    // Выборка номера верией, данные которых уже были переданы
                    SqlCommand commandOption = new SqlCommand($"SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1", _connection);
                    commandOption.Parameters.AddWithValue("p1", 98L);
                    // ExecuteScalar returns null when no OptionSet row has this type, and the
                    // version then falls back to 0. A DBNull or non-numeric ValueData makes
                    // Convert.ToInt64 throw, which skips every later step of the constructor
                    // through the outer catch.
                    var objectOption = commandOption.ExecuteScalar();
                    if (objectOption != null)
                    {
                        minVersionEpgu = Convert.ToInt64(objectOption);
                    }
                    else
                    {
                        minVersionEpgu = 0;
                    }


                    // Машины
                    SqlCommand commandOptionCar = new SqlCommand($"SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1", _connection);
                    // Same lookup for cars. SendToSite writes the car version back under the same
                    // option type after an accepted package.
                    commandOptionCar.Parameters.AddWithValue("p1", 141L);
                    objectOption = commandOptionCar.ExecuteScalar();
                    if (objectOption != null)
                    {
                        minVersionCar = Convert.ToInt64(objectOption);
                    }
                    else
                    {
                        minVersionCar = 0;
                    }


                    // Аттракционы
                    SqlCommand commandOptionAtr = new SqlCommand($"SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1", _connection);
                    // Same lookup for attractions. Note that the attraction type is 142 and the
                    // car type is 141, the same pairing that SendToSite uses.
                    commandOptionAtr.Parameters.AddWithValue("p1", 142L);
                    objectOption = commandOptionAtr.ExecuteScalar();
                    if (objectOption != null)
                    {
                        minVersionAtraction = Convert.ToInt64(objectOption);
                    }
                    else
                    {
                        minVersionAtraction = 0;
                    }


                    // Удостоверения
                    SqlCommand commandOptionCertificate = new SqlCommand($"SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1", _connection);
                    // Same lookup for certificates.
                    commandOptionCertificate.Parameters.AddWithValue("p1", 156L);
                    objectOption = commandOptionCertificate.ExecuteScalar();
                    if (objectOption != null)
                    {
                        minVersionCertificate = Convert.ToInt64(objectOption);
                    }
                    else
                    {
                        minVersionCertificate = 0;
                    }


                    // Экзамены
                    SqlCommand commandOptionExam = new SqlCommand($"SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1", _connection);
                    // Same lookup for exams.
                    commandOptionExam.Parameters.AddWithValue("p1", 254L);
                    objectOption = commandOptionExam.ExecuteScalar();
                    if (objectOption != null)
                    {
                        minVersionExam = Convert.ToInt64(objectOption);
                    }
                    else
                    {
                        minVersionExam = 0;
                    }


                    // Проверки
                    SqlCommand commandOptionRevision = new SqlCommand($"SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1", _connection);
                    // Same lookup for revisions, the last of the six categories.
                    commandOptionRevision.Parameters.AddWithValue("p1", 255L);
                    objectOption = commandOptionRevision.ExecuteScalar();
                    if (objectOption != null)
                    {
                        minVersionRevision = Convert.ToInt64(objectOption);
                    }
                    else
                    {
                        minVersionRevision = 0;
                    }
                }

              
                //Минимальная версия
                maxVersion = (long)(new SqlCommand($"SELECT CAST(MIN_ACTIVE_ROWVERSION() AS bigint)", _connection)).ExecuteScalar()-1;

                //Код региона
                Current.RegionCode = Convert.ToByte(new SqlCommand($"Select RegionCode From dbo.dbVersionSet", _connection).ExecuteScalar());
                


            }
            catch
            {
            }
        }

        /// <summary>
        /// Процедура начала экспорта, запускается из кода
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="e"></param>
        public void Start(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Keeps the worker for all later progress reports, then loops until _totalstop is set,
            // running one schedule check per pass followed by the wait. CancellationPending is
            // read only on entry; after that only _totalstop ends the loop.
            _worker = worker;

            // Setting e.Cancel marks the worker's run as cancelled. No export or wait takes place
            // in that case.
            if (worker.CancellationPending)
            {
                e.Cancel = true;            
                return;
            }

            do
            {
                // One pass either runs a whole export or does nothing. A long export delays the
                // next check by its own duration plus the wait.
                InformationExportBySchedule();
                // The wait is split into 100 ms steps so that _totalstop is seen within about a
                // tenth of a second, not only after the full period.
                for (int i = 0; i < periodInSeconds * 10; i++)
                {
                    if (_totalstop)
                        break;

                    Thread.Sleep(100);
                }
            } while (!_totalstop);
        }


        public void InformationExport()
        {
            // Uses _worker, so this method depends on Start having stored it first.
            printStart();

            // The error count describes only this run.
            countErrors = 0;

            bool hasErrors = false;

            //Создание файла для логирования
            try
            {
                // The LOGS folder under the application data folder is created on first use.
                if (!Directory.Exists(IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder() + @"\LOGS"))
                {
                    Directory.CreateDirectory(IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder() + @"\LOGS");
                }

                // The file name carries the start time down to hundredths of a second in
                // year_month_day_hour_minute_second_fraction order, so each run gets its own file.
                _fileLogPath = IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder() + @"\LOGS\LogEpguExport_" + string.Format("{0:yyyy_MM_dd_HH_mm_ss_ff}", DateTime.Now) + ".txt";

                // File.Create returns an open stream. Closing it at once lets the later
                // AppendAllLines calls open the file.
                var fs = File.Create(_fileLogPath);
                fs.Flush();
                fs.Close();
            }
            catch (Exception ex)
            {
                // The export continues after this failure. printError itself ignores file errors,
                // so this message may not be written anywhere.
                printError("Произошла ошибка при создании файла для логирования. " + ex.Message);
                hasErrors = true;
            }

            //Отправка через EF
            printLog("Начало передачи данных");

            // Serialized as "True" for the first package of this run and "False" for every later
            // one, since isFirst is cleared after each successful send.
            bool isFirst = true;
            try
            {
                // This UnitOfWork serves both the data reads below and the version updates that
                // SendToSite saves after each accepted package.
                UnitOfWork unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
                    OptionManager.AdminLogin, OptionManager.AdminPassword);

                //загрузка данных
                List<EPGUStatementExportView> result = new EPGUStatementExportViewDAO(unitOfWork).GetCurrent(minVersionEpgu);
                // Each category is loaded with its own stored version as the argument to
                // GetCurrent, before any package is sent.
                List<AttractionExportView> result_Attraction = new AttractionExportViewDAO(unitOfWork).GetCurrent(minVersionAtraction);
                List<CarExportView> result_Car = new CarExportViewDAO(unitOfWork).GetCurrent(minVersionCar);
                List<CertificateExportView> result_Certificate = new CertificateExportViewDAO(unitOfWork).GetCurrent(minVersionCertificate);
                List<ExamExportView> result_Exam = new ExamExportViewDAO(unitOfWork).GetCurrent(minVersionExam);
                List<RevisionExportView> result_Revision = new RevisionExportViewDAO(unitOfWork).GetCurrent(minVersionRevision);
                // The KCH1 report is a single object, not a list, and always goes out in one
                // package.
                ReportKCH1ViewExport result_KCH1 = new ReportKCH1ViewExportDAO(unitOfWork).GetCurrent();
                // The plan checkup report uses its own UnitOfWork and is built with a null first
                // argument and the current time.
                List<CarReportView> resultPlanCheckup = new CarReportDAO(new UnitOfWork(false)).ReportPlanCheckup(null, DateTime.Now);
                // Counts every row of the seven result sets plus one step for the KCH1 package.
                // After KCH1 only plan checkup rows remain, so the last of them is the only row
                // whose counter equals allCounter, which forces out the final partial plan
                // package.
                int allCounter = result.Count + result_Attraction.Count + result_Car.Count + result_Certificate.Count + result_Exam.Count + result_Revision.Count + resultPlanCheckup.Count+1;
                int counter = 0;
                //Массивы
                EPGUStatementExportView temp_resultEPGU = null;
                List<EPGUStatementExportViewForSend> sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                AttractionExportView temp_resultAttraction = null;
                List<AttractionExportViewForSend> sendResult_Attraction = new List<AttractionExportViewForSend>();
                CarExportView temp_resultCar = null;
                List<CarExportViewForSend> sendResult_Car = new List<CarExportViewForSend>();
                CertificateExportView temp_resultCertificate = null;
                List<CertificateExportViewForSend> sendResult_Certificate = new List<CertificateExportViewForSend>();
                ExamExportView temp_resultExam = null;
                List<ExamExportViewForSend> sendResult_Exam = new List<ExamExportViewForSend>();
                RevisionExportView temp_resultRevision = null;
                List<RevisionExportViewForSend> sendResult_Revision = new List<RevisionExportViewForSend>();
                // One counter runs across all categories, and a package goes out whenever it
                // reaches a multiple of 100. Example with 250 EPGU rows and 80 attraction rows:
                // packages leave at counter 100 and 200 with 100 EPGU rows each. The last 50 EPGU
                // rows wait and leave at counter 300 together with 50 attractions, and the final
                // 30 attractions go with the KCH1 package.
                foreach (var item in result)
                {
                    temp_resultEPGU = item;
                    counter++;
                    // Stopping returns without sending the rows gathered so far. Their versions
                    // are not saved, so the next run picks them up again; the finally block below
                    // also runs on this return.
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;
                        
                        return;
                    }

                    // The allCounter case cannot match in this loop, because allCounter includes
                    // at least the KCH1 step still to come.
                    if (counter % 100 == 0 || allCounter == counter)
                    {
                        // The row that completes the package is added before sending, so a package
                        // holds every pending row up to and including this counter value.
                        sendResult_EPGU.Add(new EPGUStatementExportViewForSend(item));

                        // Only the EPGU list is set here. The other request properties stay null
                        // and are serialized as null values.
                        var allRequestForSend = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                        };
        
                        // Only the EPGU version is passed, taken from the current row, which is
                        // the last row in this package.
                        hasErrors =
                            SendToSite(allRequestForSend, allRequestForSend.requestEPGU.Count, unitOfWork,
                                item.UpdateTimestamp, null, null, null, null,null);

                        // A rejected package throws, which skips every later package. Versions
                        // saved for earlier packages stay saved, so the next run continues after
                        // them.
                        if (hasErrors)
                        {
                            throw new Exception("Произошла ошибка при передаче данных о заявлениях ЕПГУ");
                        }

                        // Empty the requests
                        sendResult_EPGU = new List<EPGUStatementExportViewForSend>();

                        isFirst = false;
                    
                
                    }
                    else
                    {
                        sendResult_EPGU.Add(new EPGUStatementExportViewForSend(item));

                    }

                    // The percentage uses integer division, e.g. counter 37 with allCounter 250
                    // gives 3700 / 250 = 14.
                    _worker.ReportProgress(0, new InformationForSiteUploadState { percentToolbar = Convert.ToInt32((counter * 100) / allCounter) });
                    

                }

                // Same batching as the EPGU loop, but a package here can also carry EPGU rows left
                // over from it.
                foreach (var item in result_Attraction)
                {
                    temp_resultAttraction = item;
                    counter++;
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;
                        
                        return;
                    }

                    // Because the counter is shared, the first attraction package can leave after
                    // only a few attraction rows if the EPGU rows ended just below a multiple of
                    // 100.
                    if (counter % 100 == 0 || allCounter == counter)
                    {

                        sendResult_Attraction.Add(new AttractionExportViewForSend(item));

                        var allRequestForSend = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                            requestAttraction = sendResult_Attraction,
                        };
        
                        // The EPGU version is passed only when leftover EPGU rows are in this
                        // package. Otherwise null keeps the stored EPGU version unchanged.
                        hasErrors =
                            SendToSite(allRequestForSend, allRequestForSend.requestEPGU.Count + allRequestForSend.requestAttraction.Count, unitOfWork,
                                sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null,
                                item.UpdateTimestamp, null, null, null,null);

                        if (hasErrors)
                        {
                            // The message names attractions even when the rejected package also
                            // held leftover EPGU rows.
                            throw new Exception("Произошла ошибка при передаче данных об аттракционах");
                        }

                        // Empty the requests
                        sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                        // Both lists are emptied after an accepted package, since it carried the
                        // rows of both.
                        sendResult_Attraction = new List<AttractionExportViewForSend>();

                        isFirst = false;
                    
                
                    }
                    else
                    {
                        sendResult_Attraction.Add(new AttractionExportViewForSend(item));

                    }

                    _worker.ReportProgress(0, new InformationForSiteUploadState { percentToolbar = Convert.ToInt32((counter * 100) / allCounter) });
                    

                }


                // Same batching for cars, now also carrying leftover EPGU and attraction rows.
                foreach (var item in result_Car)
                {
                    temp_resultCar = item;
                    counter++;
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;


                        return;
                    }

                    if (counter % 100 == 0 || allCounter == counter)
                    {
                        sendResult_Car.Add(new CarExportViewForSend(item));

                        var allRequestForSend = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                            requestAttraction = sendResult_Attraction,
                            requestCar = sendResult_Car,
                        };

                        // The logged count is the total of all rows in the package, and each
                        // included category's version is saved.
                        hasErrors =
                            SendToSite(allRequestForSend,
                                allRequestForSend.requestEPGU.Count + allRequestForSend.requestAttraction.Count + allRequestForSend.requestCar.Count, unitOfWork, 
                                sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null, 
                                sendResult_Attraction.Count > 0 ? temp_resultAttraction.UpdateTimestamp : null, 
                                item.UpdateTimestamp, null, null,null);

                        if (hasErrors)
                        {
                            throw new Exception("Произошла ошибка при передаче данных о машинах");
                        }

                        // Empty the requests
                        sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                        sendResult_Attraction = new List<AttractionExportViewForSend>();
                        // All three lists are emptied, because the package has carried every
                        // pending row.
                        sendResult_Car = new List<CarExportViewForSend>();

                        isFirst = false;


                    }
                    else
                    {
                        sendResult_Car.Add(new CarExportViewForSend(item));

                    }

                    _worker.ReportProgress(0, new InformationForSiteUploadState { percentToolbar = Convert.ToInt32((counter * 100) / allCounter) });


                }

                // Same batching for certificates, carrying leftover rows of the three earlier
                // categories.
                foreach (var item in result_Certificate)
                {
                    temp_resultCertificate = item;
                    counter++;
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;


                        return;
                    }

                    if (counter % 100 == 0 || allCounter == counter)
                    {
                        sendResult_Certificate.Add(new CertificateExportViewForSend(item));

                        var allRequestForSend = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                            requestAttraction = sendResult_Attraction,
                            requestCar = sendResult_Car,
                            requestCertificate = sendResult_Certificate
                        };

                        // A category's version is passed only when its list is non-empty in this
                        // package.
                        hasErrors =
                            SendToSite(allRequestForSend,
                                allRequestForSend.requestEPGU.Count + allRequestForSend.requestAttraction.Count + allRequestForSend.requestCar.Count + allRequestForSend.requestCertificate.Count,
                                unitOfWork, 
                                sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null, 
                                sendResult_Attraction.Count > 0 ? temp_resultAttraction.UpdateTimestamp : null, 
                                sendResult_Car.Count > 0 ? temp_resultCar.UpdateTimestamp : null, 
                                item.UpdateTimestamp, null,null);

                        if (hasErrors)
                        {
                            throw new Exception("Произошла ошибка при передаче данных об удостоверениях");
                        }

                        // Empty the requests
                        sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                        sendResult_Attraction = new List<AttractionExportViewForSend>();
                        sendResult_Car = new List<CarExportViewForSend>();
                        sendResult_Certificate = new List<CertificateExportViewForSend>();

                        isFirst = false;


                    }
                    else
                    {
                        sendResult_Certificate.Add(new CertificateExportViewForSend(item));

                    }

                    _worker.ReportProgress(0,
                        new InformationForSiteUploadState
                        {
                            percentToolbar = Convert.ToInt32((counter * 100) / allCounter)
                        });


                }

                // Same batching for exams, carrying leftover rows of the four earlier categories.
                foreach (var item in result_Exam)
                {
                    temp_resultExam = item;
                    counter++;
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;


                        return;
                    }

                    if (counter % 100 == 0 || allCounter == counter)
                    {
                        sendResult_Exam.Add(new ExamExportViewForSend(item));

                        var allRequestForSend = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                            requestAttraction = sendResult_Attraction,
                            requestCar = sendResult_Car,
                            requestCertificate = sendResult_Certificate,
                            requestExam = sendResult_Exam,
                        };

                        // At most one package per 100 counter steps is sent, so the combined row
                        // count stays at 100 or below.
                        hasErrors =
                            SendToSite(allRequestForSend,
                                allRequestForSend.requestEPGU.Count + allRequestForSend.requestAttraction.Count + allRequestForSend.requestCar.Count + allRequestForSend.requestCertificate.Count + allRequestForSend.requestExam.Count,
                                unitOfWork, 
                                sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null, 
                                sendResult_Attraction.Count > 0 ? temp_resultAttraction.UpdateTimestamp : null,
                                sendResult_Car.Count > 0 ? temp_resultCar.UpdateTimestamp : null, 
                                sendResult_Certificate.Count > 0 ? temp_resultCertificate.UpdateTimestamp : null, 
                                item.UpdateTimestamp,null);

                        if (hasErrors)
                        {
                            throw new Exception("Произошла ошибка при передаче данных об экзаменах");
                        }

                        // Empty the requests
                        sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                        sendResult_Attraction = new List<AttractionExportViewForSend>();
                        sendResult_Car = new List<CarExportViewForSend>();
                        sendResult_Certificate = new List<CertificateExportViewForSend>();
                        sendResult_Exam = new List<ExamExportViewForSend>();


                        isFirst = false;


                    }
                    else
                    {
                        sendResult_Exam.Add(new ExamExportViewForSend(item));

                    }

                    _worker.ReportProgress(0,
                        new InformationForSiteUploadState
                        {
                            percentToolbar = Convert.ToInt32((counter * 100) / allCounter)
                        });


                }

                // Same batching for revisions, the last category whose versions are tracked.
                foreach (var item in result_Revision)
                {
                    temp_resultRevision = item;
                    counter++;
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;


                        return;
                    }

                    if (counter % 100 == 0 || allCounter == counter)
                    {
                        sendResult_Revision.Add(new RevisionExportViewForSend(item));

                        var allRequestForSend = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                            requestAttraction = sendResult_Attraction,
                            requestCar = sendResult_Car,
                            requestCertificate = sendResult_Certificate,
                            requestExam = sendResult_Exam,
                            requestRevision = sendResult_Revision,
                        };

                        // Every earlier category still holding rows contributes its version to
                        // this call.
                        hasErrors =
                            SendToSite(allRequestForSend,
                                allRequestForSend.requestEPGU.Count + allRequestForSend.requestAttraction.Count + allRequestForSend.requestCar.Count + allRequestForSend.requestCertificate.Count + allRequestForSend.requestExam.Count + allRequestForSend.requestRevision.Count,
                                unitOfWork, 
                                sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null, 
                                sendResult_Attraction.Count > 0 ? temp_resultAttraction.UpdateTimestamp : null,
                                sendResult_Car.Count > 0 ? temp_resultCar.UpdateTimestamp : null, 
                                sendResult_Certificate.Count > 0 ? temp_resultCertificate.UpdateTimestamp : null,
                                sendResult_Exam.Count > 0 ? temp_resultExam.UpdateTimestamp : null,
                                item.UpdateTimestamp);

                        if (hasErrors)
                        {
                            throw new Exception("Произошла ошибка при передаче данных о проверках");
                        }

                        // Empty the requests
                        sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                        sendResult_Attraction = new List<AttractionExportViewForSend>();
                        sendResult_Car = new List<CarExportViewForSend>();
                        sendResult_Certificate = new List<CertificateExportViewForSend>();
                        sendResult_Exam = new List<ExamExportViewForSend>();
                        sendResult_Revision = new List<RevisionExportViewForSend>();

                        isFirst = false;


                    }
                    else
                    {
                        sendResult_Revision.Add(new RevisionExportViewForSend(item));

                    }

                    _worker.ReportProgress(0,
                        new InformationForSiteUploadState
                        {
                            percentToolbar = Convert.ToInt32((counter * 100) / allCounter)
                        });


                }

                // Схода код для КЧ-1


                counter++;

                // Sent unconditionally, even when every list is empty. It flushes all leftover
                // rows of the six categories together with the KCH1 report, and the logged count
                // adds one for the report.
                var allRequestForSend_TMP = new InformationForSend
                {
                    SecurityParameter = SecurityParameter,
                    IsFirstPackage = isFirst.ToString(),
                    requestEPGU = sendResult_EPGU,
                    requestAttraction = sendResult_Attraction,
                    requestCar = sendResult_Car,
                    requestCertificate = sendResult_Certificate,
                    requestExam = sendResult_Exam,
                    requestRevision = sendResult_Revision,
                    requestKCH1 = result_KCH1
                };

                // Versions are passed for each category that still had pending rows, so the stored
                // versions reach the last row of every category once this package is accepted.
                hasErrors =
                    SendToSite(allRequestForSend_TMP,
                        allRequestForSend_TMP.requestEPGU.Count + allRequestForSend_TMP.requestAttraction.Count + allRequestForSend_TMP.requestCar.Count + allRequestForSend_TMP.requestCertificate.Count + allRequestForSend_TMP.requestExam.Count + allRequestForSend_TMP.requestRevision.Count + 1,
                        unitOfWork,
                            sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null,
                        sendResult_Attraction.Count > 0 ? temp_resultAttraction.UpdateTimestamp : null,
                        sendResult_Car.Count > 0 ? temp_resultCar.UpdateTimestamp : null,
                        sendResult_Certificate.Count > 0 ? temp_resultCertificate.UpdateTimestamp : null,
                        sendResult_Exam.Count > 0 ? temp_resultExam.UpdateTimestamp : null,
                        sendResult_Revision.Count > 0 ? temp_resultRevision.UpdateTimestamp : null);



                if (hasErrors)
                {
                    throw new Exception("Произошла ошибка при передаче данных КЧ-1");
                }

                isFirst = false;

                // This step brings the counter to allCounter when the plan checkup list is empty,
                // so progress reaches 100 percent here.
                _worker.ReportProgress(0, new InformationForSiteUploadState { percentToolbar = Convert.ToInt32((counter * 100) / allCounter) });



                // Схода код для КЧ-1

                //ПЛАН ТО
                sendResult_EPGU = new List<EPGUStatementExportViewForSend>();
                // New empty lists mean the plan checkup packages carry no category rows. Every
                // version argument below is therefore null, and no versions are saved for plan
                // packages.
                sendResult_Attraction = new List<AttractionExportViewForSend>();
                sendResult_Car = new List<CarExportViewForSend>();
                sendResult_Certificate = new List<CertificateExportViewForSend>();
                sendResult_Exam = new List<ExamExportViewForSend>();
                sendResult_Revision = new List<RevisionExportViewForSend>();
                List<PlanCheckupExportViewForSend> sendResult_PlanCheckup = new List<PlanCheckupExportViewForSend>();

                // Plan checkup rows are sent in full on every run because no version is passed for
                // them.
                foreach (var item in resultPlanCheckup)
                {
                    counter++;
                    if (stopUpload)
                    {
                        printEnd(stopUpload, hasErrors);
                        stopUpload = false;

                        return;
                    }

                    // Uses the shared counter with a step of 1000. If the counter stands at 331
                    // after KCH1, the first plan package leaves at counter 1000 with 669 rows, and
                    // later packages hold 1000 rows.
                    if (counter % 1000 == 0 || allCounter == counter)
                    {
                        sendResult_PlanCheckup.Add(new PlanCheckupExportViewForSend(item));

                        var allRequestForSend_PlanCheckup = new InformationForSend
                        {
                            SecurityParameter = SecurityParameter,
                            IsFirstPackage = isFirst.ToString(),
                            requestEPGU = sendResult_EPGU,
                            requestAttraction = sendResult_Attraction,
                            requestCar = sendResult_Car,
                            requestCertificate = sendResult_Certificate,
                            requestExam = sendResult_Exam,
                            requestRevision = sendResult_Revision,
                            requestPlanCheckup = sendResult_PlanCheckup
                        };

                        // The logged count covers only the plan rows, since every category list
                        // here is empty.
                        hasErrors =
                            SendToSite(allRequestForSend_PlanCheckup, allRequestForSend_PlanCheckup.requestPlanCheckup.Count, unitOfWork,
                                sendResult_EPGU.Count > 0 ? temp_resultEPGU.UpdateTimestamp : null,
                                sendResult_Attraction.Count > 0 ? temp_resultAttraction.UpdateTimestamp : null,
                                sendResult_Car.Count > 0 ? temp_resultCar.UpdateTimestamp : null,
                                sendResult_Certificate.Count > 0 ? temp_resultCertificate.UpdateTimestamp : null,
                                sendResult_Exam.Count > 0 ? temp_resultExam.UpdateTimestamp : null,
                                sendResult_Revision.Count > 0 ? temp_resultRevision.UpdateTimestamp : null);

                        if (hasErrors)
                        {
                            throw new Exception("Произошла ошибка при передаче данных плана ТО");
                        }

                        sendResult_PlanCheckup = new List<PlanCheckupExportViewForSend>();

                        isFirst = false;


                    }
                    else
                    {
                        sendResult_PlanCheckup.Add(new PlanCheckupExportViewForSend(item));

                    }

                    _worker.ReportProgress(0, new InformationForSiteUploadState { percentToolbar = Convert.ToInt32((counter * 100) / allCounter) });


                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading, row conversion, the HTTP calls or a rejected package
                // all land here. The full message goes to the log and the UI.
                countErrors++;

                hasErrors = true;
                
                printLog("Ошибка при формировании и передачи данных для передачи. " + ExceptionHelper.GetFullMessage(ex));
            }
            finally
            {
                // Runs on every path, including the early returns in the stop checks. It reports
                // the end with the current flags and clears stopUpload for the next run.
                printEnd(stopUpload, hasErrors);
                stopUpload = false;
            }
            
        }

        /// <summary>
        /// Функция отправки данных на сайт
        /// </summary>
        /// <param name="allRequestForSend">Сформированный запрос для отправки</param>
        /// <param name="count">Количество данных</param>
        /// <param name="unitOfWork">UnitOfWork для сохранения версии</param>
        /// <param name="lastUpdateTimestampEpgu">Версия для ЕПГУ</param>
        /// <param name="lastUpdateTimestampAttraction">Версия для аттракционов</param>
        /// <param name="lastUpdateTimestampCar">Версия для машин</param>
        /// <param name="lastUpdateTimestampCertificate">Версия для удостоверений</param>
        /// <param name="lastUpdateTimestampExam">Версия для экзаменов</param>
        /// <param name="lastUpdateTimestampRevision">Версия для проверок</param>
        /// <returns></returns>


        public bool SendToSite(InformationForSend allRequestForSend, int count, UnitOfWork unitOfWork,
            long? lastUpdateTimestampEpgu, long? lastUpdateTimestampAttraction, long? lastUpdateTimestampCar, long? lastUpdateTimestampCertificate, 
            long? lastUpdateTimestampExam, long? lastUpdateTimestampRevision)
        {

            // Returns true on failure and false on success, and callers throw when it returns
            // true. Versions are written only after the site confirms the package, so a rejected
            // or failed post leaves the stored versions at the last accepted package.
            bool hasErrors = false;

            // A new request is built for each package, with a 100000 ms (100 second) timeout.
            WebRequest req1 = WebRequest.Create(OptionManager.EPGUUrl);
            req1.Method = "POST";
            req1.Timeout = 100000;
            req1.ContentType = "application/x-www-form-urlencoded";

            // The whole package becomes one JSON text, url-encoded into the single form field
            // named request, matching the form content type.
            string str1 = "request=" + System.Web.HttpUtility.UrlEncode(JsonConvert.SerializeObject(allRequestForSend));

            // ContentLength is set from the byte array before the request stream is opened.
            // HttpWebRequest does not allow it to change once writing has started.
            byte[] sentData = Encoding.GetEncoding("UTF-8").GetBytes(str1);
            req1.ContentLength = sentData.Length;

            Stream sendStream = req1.GetRequestStream();

            sendStream.Write(sentData, 0, sentData.Length);
            sendStream.Close();

            req1.GetResponse();

            // For HTTP error status codes, HttpWebRequest.GetResponse throws a WebException, which
            // reaches the catch in InformationExport rather than this null check.
            WebResponse res1 = req1.GetResponse();
            if (res1 == null)
            {
                // On a null response the method returns false without saving any version.
                printLog("Что то ответ пустой");
                return false;
            }

            string res1Body = new StreamReader(res1.GetResponseStream()).ReadToEnd().Trim();
            res1.Close();

            // The trimmed body is searched for the acceptance phrase. Any other body, including an
            // empty one, counts as a failure.
            if(res1Body.IndexOf("The request was accepted" ) != -1)
            {
                // count is the number the caller passes: the package's rows, plus one when the
                // KCH1 report is included.
                printLog("Записи в количестве " + count.ToString() + " были переданы успешно");

            }
            else
            {
                hasErrors = true;

                // printError writes only to the log file, so this message is not sent to the
                // worker.
                printError("Произошла ошибка при передаче данных");

                return hasErrors;
            }

            //Сохранение последней версии
            if (!isFull && lastUpdateTimestampEpgu != null)
            {
                // Each non-null version is stored as text in the OptionSet row of the matching
                // option type and saved at once. Each category's version is therefore committed by
                // its own SaveChanges.
                var optionDAO = new OptionDAO(unitOfWork);
                var option = optionDAO.GetByOptionTypeId(98L);
                option.ValueData = lastUpdateTimestampEpgu.ToString();

                unitOfWork.SaveChanges();
            }
            if (!isFull && lastUpdateTimestampAttraction != null)
            {
                // Attraction version goes to option type 142, the same type the constructor reads.
                var optionDAO = new OptionDAO(unitOfWork);
                var option = optionDAO.GetByOptionTypeId(142L);
                option.ValueData = lastUpdateTimestampAttraction.ToString();

                unitOfWork.SaveChanges();
            }
            if (!isFull && lastUpdateTimestampCar != null)
            {
                // Car version goes to option type 141.
                var optionDAO = new OptionDAO(unitOfWork);
                var option = optionDAO.GetByOptionTypeId(141L);
                option.ValueData = lastUpdateTimestampCar.ToString();

                unitOfWork.SaveChanges();
            }
            if (!isFull && lastUpdateTimestampCertificate != null)
            {
                // Certificate version goes to option type 156.
                var optionDAO = new OptionDAO(unitOfWork);
                var option = optionDAO.GetByOptionTypeId(156L);
                option.ValueData = lastUpdateTimestampCertificate.ToString();

                unitOfWork.SaveChanges();
            }
            if (!isFull && lastUpdateTimestampExam != null)
            {
                // Exam version goes to option type 254.
                var optionDAO = new OptionDAO(unitOfWork);
                var option = optionDAO.GetByOptionTypeId(254L);
                option.ValueData = lastUpdateTimestampExam.ToString();

                unitOfWork.SaveChanges();
            }
            if (!isFull && lastUpdateTimestampRevision != null)
            {
                // Revision version goes to option type 255.
                var optionDAO = new OptionDAO(unitOfWork);
                var option = optionDAO.GetByOptionTypeId(255L);
                option.ValueData = lastUpdateTimestampRevision.ToString();

                unitOfWork.SaveChanges();
            }

            return hasErrors;
        }

        public void InformationExportBySchedule()
        {
            // A scheduled run happens only when scheduling is on and the stored next date has
            // passed. The next date is then moved past now by whole periods, saved and reported,
            // and the export runs. Otherwise a pending oneLoad request triggers one export.
            if (OptionManager.EPGUUseGraphic)
            {
                if (OptionManager.EPGUNextDateUpload != null)
                {
                    if (OptionManager.EPGUNextDateUpload <= DateTime.Now)
                    {
                        // Options are reloaded before the new date is computed, so the period,
                        // interval type and base date come from the stored settings rather than
                        // values cached since the last check.
                        OptionManager.Load(null);

                        DateTime? tempCHECK = OptionManager.EPGUNextDateUpload;

                        // The interval type is compared by its name. A value other than Hour, Day
                        // or Week leaves the date unchanged.
                        if (OptionManager.EPGUIntervalTypeUpload.ToString() == "Hour")
                        {
                            if (OptionManager.EPGUNextDateUpload != null)
                            {
                                TimeSpan? tempTimeSpan = DateTime.Now - tempCHECK;
                                tempTimeSpan = TimeSpan.FromTicks(tempTimeSpan.Value.Ticks);
                                // Counts whole periods to skip, rounded up. Example: next date
                                // 10:00, now 13:30, period 2 hours gives ceil(3.5 / 2) = 2, so 4
                                // hours are added and the new date is 14:00.
                                double tempCount = Math.Ceiling(tempTimeSpan.Value.TotalHours / Convert.ToDouble(OptionManager.EPGUPeriodUpload));

                                tempCHECK = tempCHECK.Value.AddHours((tempCount) * Convert.ToDouble(OptionManager.EPGUPeriodUpload));

                            }
                        }

                        if (OptionManager.EPGUIntervalTypeUpload.ToString() == "Day")
                        {
                            if (OptionManager.EPGUNextDateUpload != null)
                            {
                                TimeSpan? tempTimeSpan = DateTime.Now - tempCHECK;
                                tempTimeSpan = TimeSpan.FromTicks(tempTimeSpan.Value.Ticks);
                                // Example: next date three days and two hours ago with a period of
                                // 2 days gives ceil(3.08 / 2) = 2. The new date is 4 days after
                                // the old one, just under a day ahead of now.
                                double tempCount = Math.Ceiling(tempTimeSpan.Value.TotalDays / Convert.ToDouble(OptionManager.EPGUPeriodUpload));

                                tempCHECK = tempCHECK.Value.AddDays((tempCount) * Convert.ToDouble(OptionManager.EPGUPeriodUpload));

                            }
                        }

                        if (OptionManager.EPGUIntervalTypeUpload.ToString() == "Week")
                        {
                            if (OptionManager.EPGUNextDateUpload != null)
                            {
                                TimeSpan? tempTimeSpan = DateTime.Now - tempCHECK;
                                tempTimeSpan = TimeSpan.FromTicks(tempTimeSpan.Value.Ticks);
                                // The period counts weeks. For example, 10 elapsed days with a
                                // period of 1 gives ceil(10 / 7) = 2, adding 14 days.
                                double tempCount = Math.Ceiling(tempTimeSpan.Value.TotalDays / (Convert.ToDouble(OptionManager.EPGUPeriodUpload) * 7));

                                tempCHECK = tempCHECK.Value.AddDays((7) * (tempCount) * Convert.ToDouble(OptionManager.EPGUPeriodUpload));

                            }

                        }

                        // The new date is written back to the options and saved before the export
                        // starts.
                        OptionManager.EPGUNextDateUpload = tempCHECK == null ? (DateTime?)null : tempCHECK;

                        OptionManager.Save();

                        // Reports the new next date to the worker with code -7.
                        printDate(OptionManager.EPGUNextDateUpload.Value);

                        // The export runs after the new date is saved, so the next check waits for
                        // the new slot whatever the export's outcome. The return skips the oneLoad
                        // check for this pass.
                        InformationExport();
                        return;
                    }
                }
            }
            
            // Only reached when no scheduled run happened in this pass.
            if (oneLoad)
            {
                InformationExport();
                oneLoad = false;
            }



        }


        /// <summary>
        /// Closes and disposes the connection if one was created. Construction that failed before
        /// the connection existed leaves it null.
        /// </summary>
        public void Dispose()
        {
            if (_connection != null )
            {
                _connection.Close();

                _connection.Dispose();
            }
        }

        #region UploadState

        /// <summary>
        /// Payload of every ReportProgress call, where each code fills only the fields it needs.
        /// Code -1 and -3 set log, -6 sets interrupted and hasErrors, -7 sets date, and code 0 sets
        /// percentToolbar.
        /// </summary>
        public class InformationForSiteUploadState
        {
            public string log;
            public int percentToolbar;
            public DateTime date;
            public bool interrupted;
            public bool hasErrors;
        }

        #endregion

        #region PrintForms

        /// <summary>
        /// Reports the text to the worker with code -1, then appends it to the log file. File
        /// errors are ignored so that logging never stops the export.
        /// </summary>
        void printLog(string text)
        {
            _worker.ReportProgress(-1, new InformationForSiteUploadState { log = text });

            try
            {
            File.AppendAllLines(_fileLogPath, new[] { text }, Encoding.UTF8);
            }
            catch { };
        }

        /// <summary>
        /// Unlike printLog, writes only to the log file and reports nothing to the worker.
        /// </summary>
        void printError(string text)
        {
            try
            {
                File.AppendAllLines(_fileLogPath, new[] { text }, Encoding.UTF8);
            }
            catch { };
        }

        /// <summary>
        /// Reports the text with code -3.
        /// </summary>
        void printComplete(string text)
        {
            _worker.ReportProgress(-3, new InformationForSiteUploadState { log = text });
        }

        /// <summary>
        /// Code -5 with an empty payload marks the start of an export run.
        /// </summary>
        void printStart()
        {
            _worker.ReportProgress(-5, new InformationForSiteUploadState {   });
        }

        /// <summary>
        /// Code -6 carries whether the run was stopped and whether it ended with errors.
        /// </summary>
        void printEnd(bool intd, bool hsErrors)
        {
            _worker.ReportProgress(-6, new InformationForSiteUploadState { interrupted = intd, hasErrors = hsErrors });
        }

        /// <summary>
        /// Code -7 carries the next scheduled export date.
        /// </summary>
        void printDate(DateTime nd)
        {
            _worker.ReportProgress(-7, new InformationForSiteUploadState { date= nd });
        }

        #endregion

        #region Классы

        /// <summary>
        /// Flat copy of an EPGU statement view holding only the fields sent to the site. Json.NET
        /// serializes the property names as they stand.
        /// </summary>
        public class EPGUStatementExportViewForSend
        {
            public DateTime? StatementDate { get; set; }
            public string PguId { get; set; }
            public string MFCCode { get; set; }
            public string OperationType { get; set; }
            public string Status { get; set; }
            public DateTime? StatusDate { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }

            public EPGUStatementExportViewForSend(EPGUStatementExportView view)
            {
                this.StatementDate = view.StatementDate;
                this.PguId = view.PguId;
                this.MFCCode = view.MFCCode;
                this.OperationType = view.OperationType;
                this.Status = view.Status;
                this.StatusDate = view.StatusDate;
                this.Phone = view.Phone;
                this.Email = view.Email;
            }
        }

        /// <summary>
        /// Copy of an attraction view with the fields sent to the site, including the archive flag.
        /// </summary>
        public class AttractionExportViewForSend
        {
            public string RegistrationNumber { get; set; }
            public string WorkNumber { get; set; }
            public string IssuedDrat { get; set; }
            public string AttractionMarkGroup { get; set; }
            public string AttractionMark { get; set; }
            public DateTime? RegistrationDate { get; set; }
            public int? IssueYear { get; set; }
            public string OriginFactory { get; set; }
            public string InstallationPositionName { get; set; }
            public string InstallationPositionAddress { get; set; }
            public bool? IsArchive { get; set; }

            public AttractionExportViewForSend(AttractionExportView view)
            {
                RegistrationNumber = view.RegistrationNumber;
                WorkNumber = view.WorkNumber;
                IssuedDrat = view.IssuedDrat;
                AttractionMarkGroup = view.AttractionMarkGroup;
                AttractionMark = view.AttractionMark;
                RegistrationDate = view.RegistrationDate;
                IssueYear = view.IssueYear;
                OriginFactory = view.OriginFactory;
                InstallationPositionName = view.InstallationPositionName;
                InstallationPositionAddress = view.InstallationPositionAddress;
                IsArchive = view.IsArchive;
            }
        }

        /// <summary>
        /// Copy of a car view for sending. CarId goes out as text, and PersonAddress is shortened
        /// in the constructor.
        /// </summary>
        public class CarExportViewForSend
        {
        public string CarId { get; set; }
            public string OperationType { get; set; }
            public string Grz { get; set; }
            public string Svr { get; set; }
            public string Psm { get; set; }
            public string WorkNumber { get; set; }
            public string TransmissionNumber { get; set; }
            public string MainAxleNumber { get; set; }
            public string OtherAxleNumbers { get; set; }
            public DateTime? CheckupDate { get; set; }
            public string MarkGroup { get; set; }
            public string Mark { get; set; }
            public string CarName { get; set; }
            public string Color { get; set; }
            public int? IssueYear { get; set; }
            public string EngineModelName { get; set; }
            public decimal? EnginePowerLS { get; set; }
            public decimal? EnginePowerKW { get; set; }
            public DateTime? RegistrationDate { get; set; }
            public string PersonAddress { get; set; }
            public bool? IsArchive { get; set; }
            public bool? IsInConstraint { get; set; }

            public CarExportViewForSend(CarExportView view)
            {
                CarId = view.CarId.ToString();
                OperationType = view.OperationType;
                Grz = view.Grz;
                Svr = view.Svr;
                Psm = view.Psm;
                WorkNumber = view.WorkNumber;
                TransmissionNumber = view.TransmissionNumber;
                MainAxleNumber = view.MainAxleNumber;
                OtherAxleNumbers = view.OtherAxleNumbers;
                CheckupDate = view.CheckupDate;
                MarkGroup = view.MarkGroup;
                Mark = view.Mark;
                CarName = view.CarName;
                Color = view.Color;
                IssueYear = view.IssueYear;
                EngineModelName = view.EngineModelName;
                EnginePowerLS = view.EnginePowerLS;
                EnginePowerKW = view.EnginePowerKW;
                RegistrationDate = view.RegistrationDate;
                // Each pass cuts off the text from the last comma onward, if there is one, so up to
                // the final four comma-separated parts of the owner's address are dropped before sending.
                // Example: "a, b, c, d, e, f" becomes "a, b". This also changes the source view
                // object.
                for (var part = 0; part < 4 && view.PersonAddress != null && view.PersonAddress.Contains(","); part++)
                {
                    view.PersonAddress = view.PersonAddress.Substring(0, view.PersonAddress.LastIndexOf(','));
                }

                PersonAddress = view.PersonAddress;
                IsArchive = view.IsArchive;
                IsInConstraint = view.IsInConstraint;
            }
        }

        /// <summary>
        /// Copy of an exam view. ExamId is sent as text, and the remaining fields are copied
        /// unchanged.
        /// </summary>
        public class ExamExportViewForSend
        {
            public string ExamId { get; set; }
            public DateTime? ProtocolDate { get; set; }
            public string Categories { get; set; }
            public string InstitutionName { get; set; }
            public string ExamPlace { get; set; }
            public string InspectorFIO { get; set; }
            public string Qualification { get; set; }

            public ExamExportViewForSend(ExamExportView view)
            {
            ExamId = view.ExamId.ToString();
                ProtocolDate = view.ProtocolDate;
                Categories = view.Categories;
                InstitutionName = view.InstitutionName;
                ExamPlace = view.ExamPlace;
                InspectorFIO = view.InspectorFIO;
                Qualification = view.Qualification;
            }
        }

        /// <summary>
        /// Copy of a certificate view. CertificateId is sent as text, and the remaining fields,
        /// including ExistsFine, are copied unchanged.
        /// </summary>
        public class CertificateExportViewForSend
        {
            public string CertificateId { get; set; }
            public string SerieNumber { get; set; }
            public string Categories { get; set; }
            public DateTime? EndDate { get; set; }
            public DateTime? PersonBirthdate { get; set; }
            public string SpecialNotes { get; set; }
            public decimal? ExistsFine { get; set; }

            public CertificateExportViewForSend(CertificateExportView view)
            {
                CertificateId = view.CertificateId.ToString();
                SerieNumber = view.SerieNumber;
                Categories = view.Categories;
                EndDate = view.EndDate;
                PersonBirthdate = view.PersonBirthdate;
                SpecialNotes = view.SpecialNotes;
                ExistsFine = view.ExistsFine;
            }
        }

        /// <summary>
        /// Copy of a revision view. RevisionId goes out as text, and both dates are shifted in the
        /// constructor.
        /// </summary>
        public class RevisionExportViewForSend
        {
            public string RevisionId { get; set; }
            public DateTime? RevisionDateFrom { get; set; }
            public DateTime? RevisionDateTo { get; set; }
            public string PersonName { get; set; }
            public string PersonAddress { get; set; }
            public string InspectorFIO { get; set; }

            public RevisionExportViewForSend(RevisionExportView view)
            {
                RevisionId = view.RevisionId.ToString();
                // Both dates move forward by nine hours, e.g. 00:00 becomes 09:00 on the same day,
                // and nulls stay null.
                RevisionDateFrom = view.RevisionDateFrom == null ? (DateTime?)null : view.RevisionDateFrom.Value.AddHours(9);
                RevisionDateTo = view.RevisionDateTo == null ? (DateTime?)null : view.RevisionDateTo.Value.AddHours(9);
                PersonName = view.PersonName;
                PersonAddress = view.PersonAddress;
                InspectorFIO = view.InspectorFIO;
            }
        }

        /// <summary>
        /// Plan checkup row built from a car report row. It adds a date range that the report row
        /// does not carry.
        /// </summary>
        public class PlanCheckupExportViewForSend
        {
            public int? InspectorateCode { get; set; }
            public string AddressObjectName { get; set; }
            public DateTime? NextCheckupDateFrom { get; set; }
            public DateTime? NextCheckupDateTo { get; set; }
            public string PersonGroupName { get; set; }
            public string PersonName { get; set; }
            public string PhoneNumber { get; set; }
            public int? TotalCount { get; set; }
            public int? TrailerCount { get; set; }
            public int? CarCount { get; set; }
            public int? TractorCount { get; set; }
            public int? RoadBuildingCount { get; set; }
            public int? OtherCount { get; set; }
            public int? AgriculturalCount { get; set; }
            public string Address { get; set; }
            public PlanCheckupExportViewForSend(CarReportView view)
            {
                InspectorateCode = view.InspectorateCode;
                AddressObjectName = view.AddressObjectName;
                NextCheckupDateFrom = view.NextCheckupDate;
                // The range end adds TotalCount / 30 days using integer division. 75 gives 2 days,
                // and anything under 30 gives the same date as the start. A null NextCheckupDate
                // or TotalCount throws InvalidOperationException.
                NextCheckupDateTo = view.NextCheckupDate.Value.AddDays(Convert.ToDouble(view.TotalCount.Value / 30));
                PersonGroupName = view.PersonGroupName;
                PersonName = view.Name;
                PhoneNumber = view.PhoneNumber;
                TotalCount = view.TotalCount;
                TrailerCount = view.TrailerCount;
                CarCount = view.CarCount;
                TractorCount = view.TractorCount;
                RoadBuildingCount = view.RoadBuildingCount;
                OtherCount = view.OtherCount;
                AgriculturalCount = view.AgriculturalCount;
                Address = view.Address;
            }
        }


        /// <summary>
        /// The object serialized as one package. List properties left unset are sent as null, and
        /// IsFirstPackage and SecurityParameter go with every package.
        /// </summary>
        public class InformationForSend
        {
            public string IsFirstPackage { get; set; }
            public string SecurityParameter { get; set; }
            public List<EPGUStatementExportViewForSend> requestEPGU { get; set; }
            public List<AttractionExportViewForSend> requestAttraction { get; set; }
            public List<CarExportViewForSend> requestCar { get; set; }
            public List<CertificateExportViewForSend> requestCertificate { get; set; }
            public List<ExamExportViewForSend> requestExam { get; set; }
            public List<RevisionExportViewForSend> requestRevision { get; set; }
            public ReportKCH1ViewExport requestKCH1 { get; set; }
            public List<PlanCheckupExportViewForSend> requestPlanCheckup { get; set; }
        }

        #endregion

        /// <summary>
        /// Assigned in Start. Every print method and progress report uses it, so calling
        /// InformationExport before Start fails at printStart with a null reference.
        /// </summary>
        BackgroundWorker _worker;
    }
}
