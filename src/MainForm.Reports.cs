/*
 * Reads the service-state XML rows from the server database and shows them on the form, refreshes
 * the synchronization log grid on a timer, sends scheduled reports by email, and controls the tray
 * icon. StatisticGisGmp and StatisticPaymentByCharges each load one row of
 * WindowsGTNExpertServiceState by a constant Id, deserialize its XML and copy its counts, dates
 * and status into labels; the status text picks a colour and may reveal an error link.
 * MainForm_Load minimizes the form to the tray and starts a thread-pool timer that calls
 * RefreshSyncLogs on the UI thread through Invoke. RefreshSyncLogs shares
 * ConnectionConsts.Processed and FromDateTime with later ticks to avoid overlapping queries and to
 * fetch only newer rows. SendReports runs each active schedule; a due report is handed to
 * SendReport, which builds the file and mails it with SendMail. Both report methods record their
 * outcome through WriteScheduledReportLogs.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.DAL.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace IxvoDex
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {

        #region GIS GMP

        /// <summary>
        /// Обработка статистики запросов ГИС ГМП
        /// </summary>
        public void StatisticGisGmp()
        {
            // Loads the GIS GMP state row, deserializes its XML into GISGPMStatistica and fills
            // the tab's labels with dates, totals, success percentages and a coloured status.
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                SqlCommand command = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}",
                    IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst.GisGmp), connection);
                try
                {
                    // The caption is reset on every call, so a caption that a failed call marked
                    // as lacking a database connection returns to normal once a later call gets
                    // this far.
                    tabPage8.Text = "Автозапросы ГИС ГМП";
                    connection.Open();
                    DataTable dt = new DataTable();

                    using (SqlDataReader sqlReader = command.ExecuteReader())
                    {
                        dt.Load(sqlReader);
                    }
                    // If no row matches the Id, nothing is changed and the labels keep the values
                    // from the last successful call.
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {

                            int totalCountError; // Всего запросов в ГИС ГМП с ошибкой
                            int totalCount;      // Всего запросов в ГИС ГМП
                            int totalCountPaymentError; // Всего запросов по начислениям в ГИС ГМП с ошибкой
                            int totalCountPayment; // Всего запросов по начислениям в ГИС ГМП 
                            int totalCountQuitanceError; // Всего запросов по квитированию в ГИС ГМП с ошибкой
                            int totalCountQuitance; // Всего запросов по квитированию в ГИС ГМП
                            // A DBNull in the XML column makes this cast throw, and the catch
                            // below handles it like any other failure.
                            GISGPMStatistica xmlTree = Deserialize<GISGPMStatistica>((string)dr["XML"]);
                            string status = xmlTree.State; // Текст сообщения статуса
                            statusGisGmp.Text = CheckTextStatusService(status, 47);
                            // The same last-action time is shown in two labels, one in the service
                            // summary and one on the GIS GMP tab.
                            labelGisGmpLastDateService.Text = labelGISGMPLastDate.Text = (string.Format("{0:dd.MM.yyyy HH:mm}", xmlTree.LastDate)); // Дата последних действий
                            labelGISGMPBeginStatisticDate.Text = string.Format("{0:dd.MM.yyyy HH:mm}", xmlTree.BeginDate); // Дата отсчета статистики
                            totalCount = Convert.ToInt32(xmlTree.TotalCount);
                            labelTotalCountGisGMP.Text = totalCount.ToString();
                            totalCountError = Convert.ToInt32(xmlTree.TotalErrorCount);
                            labelTotalErrorGISGMP.Text = totalCountError.ToString();

                            // Success percentage is computed only when there are errors, with
                            // integer division: 200 requests with 10 errors give (190 * 100) / 200
                            // = 95. The result is written without a percent sign.
                            if (totalCountError != 0)
                            {
                                labelPersentTotal.Text = ((totalCount - totalCountError) * 100 / totalCount).ToString();
                            }
                            else
                            {
                                // With no errors the text is a fixed "100%", and this includes the
                                // case where the total is zero.
                                labelPersentTotal.Text = "100%";
                            }
                            totalCountPayment = Convert.ToInt32(xmlTree.PaymentCountQueries);
                            totalCountPaymentError = Convert.ToInt32(xmlTree.ErrorPaymentCountQueries);
                            if (totalCountPaymentError != 0)
                            {
                                // The payment percentage works like the total one: 50 payment
                                // requests with 3 errors give (47 * 100) / 50 = 94, truncated
                                // toward zero.
                                labelPersentTotalPayment.Text = ((totalCountPayment - totalCountPaymentError) * 100 / totalCountPayment).ToString();
                            }
                            else
                            {
                                labelPersentTotalPayment.Text = "100%";
                            }

                            labelTotalCountPaymentGisGMP.Text = totalCountPayment.ToString();
                            labelTotalCountErrorPaymentGisGMP.Text = totalCountPaymentError.ToString();
                            totalCountQuitance = Convert.ToInt32(xmlTree.QuitanceCountQueries);
                            totalCountQuitanceError = Convert.ToInt32(xmlTree.ErrorQuitanceCountQueries);
                            if (totalCountQuitanceError != 0)
                            {
                                // The same integer formula for receipt-matching requests: 30 with
                                // 4 errors give (26 * 100) / 30 = 86, since 86.67 is truncated.
                                labelPersentTotalQuitance.Text = ((totalCountQuitance - totalCountQuitanceError) * 100 / totalCountQuitance).ToString();
                            }
                            else
                            {
                                labelPersentTotalQuitance.Text = "100%";
                            }

                            labelTotalCountQuitanceGisGMP.Text = totalCountQuitance.ToString();
                            labelTotalCountErrorQuitanceGisGMP.Text = totalCountQuitanceError.ToString();

                            // The error link is hidden first and shown again only in the error
                            // branch, so it disappears once the status no longer reports an error.
                            linkLabelGisGmp.Visible = false;
                            // The status is lower-cased before matching. A completion word is
                            // tested before the error words, so a text that holds both is shown
                            // green.
                            if (status.ToLower().Contains("выполнено"))
                            {
                                statusGisGmp.ForeColor = Color.Green; // цвет текста
                            }
                            else if (status.ToLower().Contains("ошибк")||status.ToLower().Contains("не удалось загрузить"))
                            {
                                statusGisGmp.ForeColor = Color.Red;

                                linkLabelGisGmp.Visible = true;
                                // The stored message is replaced only when the XML carries one.
                                // Otherwise the property keeps whatever earlier value it had.
                                if (xmlTree.Error != null)
                                    ErrorMessageGisGmp = xmlTree.Error;
                            }
                            else
                            {
                                statusGisGmp.ForeColor = Color.Black;
                            }

                        }
                    }
                }
                catch (Exception)
                {
                    // Every exception from the try block ends here, from opening the connection
                    // through deserialization and the percent arithmetic, and each one sets this
                    // caption.
                    tabPage8.Text = "Автозапросы ГИС ГМП (Отсутствует подключение к БД!)";
                }
                connection.Close();
            }
        }
        #endregion

        #region Загрузка информации по последнему обновлению статусов
        public void GetPaymentByCharges()
        {
            try
            {
                // MyTimer is given 10 and a callback, and its result is kept in a field. The
                // callback does not touch controls itself: it hands StatisticPaymentByCharges to
                // the UI thread through Invoke.
                _autoGISGMPPaymentForCharges = MyTimer(10, () =>
                {
                    try
                    {
                        Invoke(new Action(() =>
                        {
                            StatisticPaymentByCharges();
                        }));
                    }
                    catch (Exception exception)
                    {
                        // Failures inside a callback are logged under the name
                        // "GetPaymentByCharges1", so they can be told apart from failures while
                        // setting up the timer, which use the name without the digit.
                        SaveMessage("GetPaymentByCharges: " + GetFullMessage(exception), "GetPaymentByCharges1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetPaymentByCharges"));
                    }
                });

            }
            catch (Exception ex)
            {
                // Logs only exceptions thrown while creating the timer; later failures in the
                // callback are logged by the inner catch.
                SaveMessage("GetPaymentByCharges: " + GetFullMessage(ex), "GetPaymentByCharges", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetPaymentByCharges"));
            }
        }
        /// <summary>
        /// Сообщение об ошибке при запросе платежей по начислениям
        /// </summary>
        public string ErrorMessagePaymentByCharges { get; set; }
        /// <summary>
        /// Обработка статистики запроса платежей по начислениям
        /// </summary>
        public void StatisticPaymentByCharges()
        {
            // Loads the payment-for-charges state row, deserializes it into
            // PaymentByChargesStatistics and shows the last-action time, the request and error
            // counts, and a coloured status.
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                SqlCommand command = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}",
                    IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst.PaymentForCharges), connection);
                try
                {
                    connection.Open();
                    DataTable dt = new DataTable();

                    using (SqlDataReader sqlReader = command.ExecuteReader())
                    {
                        dt.Load(sqlReader);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {

                            PaymentByChargesStatistics xmlTree = Deserialize<PaymentByChargesStatistics>((string)dr["XML"]);
                            string status = xmlTree.State; // Текст сообщения статуса
                            labelPaymentLastDateService.Text = (string.Format("{0:dd.MM.yyyy HH:mm}", xmlTree.LastDate)); // Дата последних действий
                            labelRequestPaymentsByChargeCount.Text = xmlTree.CountQueryPaymentByCharges.ToString();
                            labelRequestPaymentsByChargeCountError.Text = xmlTree.CountErrorPaymentByCharges.ToString();



                            linkLabelLoadPaymentCharge.Visible = false;
                            // The success test here needs the word followed by an exclamation
                            // mark, while the GIS GMP check matches the word alone.
                            if (status.ToLower().Contains("выполнено!"))
                            {
                                // A chained assignment gives both status labels the same colour in
                                // each branch.
                                statusPaymentForCharges.ForeColor = labelRequestPaymentsByChargeStatus.ForeColor = Color.Green; // цвет текста
                            }
                            else if (status.ToLower().Contains("ошибк"))
                            {
                                statusPaymentForCharges.ForeColor = labelRequestPaymentsByChargeStatus.ForeColor = Color.Red;
                                linkLabelLoadPaymentCharge.Visible = true;
                                // As on the GIS GMP tab, the error message is updated only when
                                // the XML supplies one.
                                if (xmlTree.Error != null)
                                    ErrorMessagePaymentByCharges = xmlTree.Error;
                            }
                            else
                            {

                                statusPaymentForCharges.ForeColor = labelRequestPaymentsByChargeStatus.ForeColor = Color.Black;
                            }
                            // The status text is set after the colour is chosen. In this method
                            // the colour decision reads the raw status string, not the value
                            // returned here.
                            statusPaymentForCharges.Text = CheckTextStatusService(status, 47);
                        }
                    }
                }
                catch (Exception)
                {
                    // Every exception in the try block, not only connection failures, leads to
                    // this tab caption.
                    tabPage15.Text = "Проверка оплат на ЕПГУ (Отсутствует подключение к БД!)";
                }
                connection.Close();
            }
        }

        #endregion


        /// <summary>
        /// Bound to the synchronization grid; RefreshSyncLogs adds to it without a null check, so
        /// it must be assigned before the timer's first tick.
        /// </summary>
        public BindingList<SynchronizationLogView> Logs { get; set; }
        public BindingList<SynchronizationLogView> RegisterLogs { get; set; }


        public void RefreshSyncLogs()
        {
            // The shared Processed flag stops the next timer tick from running a second query
            // while one is still under way. The catch below clears it again, so the refresh
            // resumes once the database is reachable.
            if (IsHandleCreated && !ConnectionConsts.Processed)
            {
                // The flag is set before any database work. Each exit path below clears it again,
                // either the catch or the end of the method.
                ConnectionConsts.Processed = true;
                // Rows are collected in a local list first and copied into Logs only after the
                // query has finished.
                var list = new BindingList<SynchronizationLogView>();
                using (var connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
                {
                    var command = new SqlCommand("Select s.Id, s.RecordText, s.RecordDate, s.SynchronizationLogType_Id, s.Inspectorate_Id, t.Name as SynchronizationLogType, ins.Code as InspectorateCode from [dbo].[SynchronizationLogSet]"
                        + " s join [dbo].[SynchronizationLogTypeSet]"
                        + " t on t.Id=s.SynchronizationLogType_Id join [dbo].[InspectorateSet]"
                        + " ins on ins.Id=s.Inspectorate_Id WHERE s.RecordDate>@p1 Order by s.RecordDate asc", connection);
                    // FromDateTime is the high-water mark. Only rows strictly newer than it are
                    // fetched, and the loop below moves it forward.
                    command.Parameters.AddWithValue("p1", FromDateTime);


                    try
                    {
                        connection.Open();
                        // The label turns green as soon as the connection opens, before the query
                        // runs. A failure after that point turns it red again in the catch.
                        labelBaseStatus.Text = "Доступна";
                        labelBaseStatus.ForeColor = Color.Green;
                        var dt = new DataTable();

                        using (SqlDataReader sqlReader = command.ExecuteReader())
                        {
                            dt.Load(sqlReader);
                        }
                        foreach (DataRow dr in dt.Rows)
                        {

                            var log = new SynchronizationLogView();
                            log.Id = (long)dr["Id"];
                            log.RecordText = (string)dr["RecordText"];
                            log.RecordDate = (DateTime)dr["RecordDate"];
                            // Because the query sorts by RecordDate ascending, after the loop
                            // FromDateTime holds the newest date read. The next tick then starts
                            // from there.
                            FromDateTime = log.RecordDate.Value;
                            log.SynchronizationLogType_Id = (long)dr["SynchronizationLogType_Id"];
                            log.Inspectorate_Id = (long)dr["Inspectorate_Id"];
                            log.SynchronizationLogType = (string)dr["SynchronizationLogType"];
                            // The direct casts require non-null columns of exactly these types
                            // (bigint, nvarchar, datetime and int). Any mismatch or DBNull throws
                            // and sends control to the catch.
                            log.InspectorateCode = (int)dr["InspectorateCode"];
                            list.Add(log);

                        }
                    }
                    catch
                    {
                        // On any failure the rows read so far are dropped, the base is shown as
                        // unavailable and the flag is cleared so that a later tick can try again.
                        labelBaseStatus.Text = "Недоступна";
                        labelBaseStatus.ForeColor = Color.Red;
                        ConnectionConsts.Processed = false;
                        return;
                    }
                }




                // The bound list is filled only after the connection has closed, and on the UI
                // thread because RefreshSyncLogs is called through Invoke. This keeps grid updates out of the
                // database work.
                foreach (var log in list)
                {
                    Logs.Add(log);
                }
                // Focus returns to the first grid row after the new rows are added.
                gridView1.MoveFirst();
                ConnectionConsts.Processed = false;
            }
        }


        #region Генерация логов

        /// <summary>
        /// Writes a message to a new timestamped file under logPath and creates the folder when
        /// needed. A null logPath means nothing is written at all.
        /// </summary>
        private static void SaveMessage(string message, string name, string logPath = null)
        {
            if (logPath != null)
            {
                // Slashes and colons are removed from the name because they cannot appear in a
                // file name.
                name = name.Replace("/", string.Empty);
                name = name.Replace(":", string.Empty);
                string path = logPath;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // A backslash is appended by hand, so the file path is built in Windows form.
                path += @"\";
                // The prefix holds a two-digit year, month and day, then the time down to
                // ten-thousandths of a second, with a trailing underscore. Two messages with the
                // same name rarely collide.
                string dateNow = DateTime.Now.ToString("yy.MM.dd_HH.mm.ss.ffff_");
                try
                {
                    string newName = dateNow + name;
                    File.WriteAllText(path + newName, message);
                }
                catch
                {
                    try
                    {
                        // If the first write fails, for example because the name still holds a
                        // character a file name cannot have, the message goes to a file with a
                        // fixed name and a .txt extension.
                        name = "Responce_";
                        File.WriteAllText(path + dateNow + name + ".txt", message);
                    }
                    catch (Exception ex)
                    {
                        // As a last resort only the exception text is saved. An exception thrown
                        // here is not caught and goes back to the caller.
                        File.WriteAllText(path + dateNow + "_error.txt", ex.Message);
                    }

                }
            }
        }
        #endregion

        #region Отправка отчетов, формируемых по расписанию
        /// <summary>
        /// Checks every active scheduled report and sends those that are due, according to the
        /// schedule type, the time of day and the date of the last send. One catch around the whole
        /// loop means an exception in any report ends the pass for all reports after it.
        /// </summary>
        private void SendReports()
        {
            try
            {
                using (UnitOfWork uow = new UnitOfWork())
                {
                    ScheduledReportDAO scheduledReportDAO = new ScheduledReportDAO(uow);

                    foreach (var report in scheduledReportDAO.GetAll())
                    {
                        if (report.IsActive)
                        {
                            var lastSend = false;
                            // Split always returns at least one element, so times[0] is always
                            // safe to read. The other fields are read only when present.
                            var times = report.ScheduleTimeDay.Split(',');
                            // ScheduleTimeDay is read as "monthDay,weekDay,HH:mm": the time is the
                            // third field, the weekday name the second, the day of the month the
                            // first. A missing or empty field is read as not given, which the
                            // checks of each period type below report for this report alone.
                            var time = times.Length > 2 ? times[2] : "";
                            // A time of "09:30" becomes 9 hours 30 minutes. A value without a
                            // colon, or with a part that is not a number, throws and ends the
                            // whole pass through the outer catch.
                            TimeSpan? timeFormation = string.IsNullOrWhiteSpace(time) ? null : (TimeSpan?)new TimeSpan(Convert.ToInt32(time.Split(':')[0]),
                                                                                                    Convert.ToInt32(time.Split(':')[1]), 0);
                            var scheduledDay = times.Length > 1 ? times[1] : "";
                            // For a value of "15,понедельник,09:30" this gives month day 15, the
                            // weekday "понедельник" and the time 09:30.
                            int? scheduledMonthDay = string.IsNullOrWhiteSpace(times[0]) ? (int?)null : Convert.ToInt32(times[0]);

                            // "For some days" schedules send every SchedulePeriodInterval days at
                            // the given time.
                            if (report.SchedulePeriodType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledPeriodTypeConsts.ForSomeDays)
                            {
                                // A report that was never sent goes out on the first check at or
                                // after the time of formation, on any day.
                                if (report.LastSendingDate == null)
                                {
                                    if (timeFormation != null)
                                    {
                                        DateTime date = DateTime.Now;
                                        TimeSpan nowTime = new TimeSpan(date.Hour, date.Minute, 0);
                                        // Current time is cut to whole minutes, so a time of
                                        // formation of 09:30 matches from 09:30:00 onward.
                                        if (timeFormation <= nowTime)
                                        {
                                            lastSend = true;
                                        }
                                    }
                                    else
                                    {
                                        lastSend = false;
                                        WriteScheduledReportLogs("Ошибка формирования отчета: не указано время формирования отчета ", report.Name, "");
                                    }
                                }
                                else
                                {
                                    if (report.SchedulePeriodInterval == null || report.SchedulePeriodInterval <= 0)
                                    {
                                        lastSend = false;
                                    }
                                    if (timeFormation != null)
                                    {
                                        // Only whole days count. A report sent 3 days and 2 hours
                                        // ago has Days = 3, so with an interval of 3 it is sent
                                        // again once the time of day is reached.
                                        int lastDays = (DateTime.Now - (DateTime)report.LastSendingDate).Days;

                                        DateTime date = DateTime.Now;
                                        TimeSpan nowTime = new TimeSpan(date.Hour, date.Minute, 0);
                                        if (timeFormation <= nowTime)
                                        {
                                            if (lastDays >= report.SchedulePeriodInterval)
                                            {
                                                lastSend = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        lastSend = false;
                                        WriteScheduledReportLogs("Ошибка формирования отчета: не указано время формирования отчета ", report.Name, "");
                                    }
                                }
                            }
                            else if (report.SchedulePeriodType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledPeriodTypeConsts.EveryWeek)
                            {
                                // Weekly schedules need both a time and a weekday name. Without
                                // either, an error is logged and only this report is skipped.
                                if (timeFormation == null || string.IsNullOrWhiteSpace(scheduledDay))
                                {
                                    lastSend = false;
                                    WriteScheduledReportLogs("Ошибка формирования отчета: не указано время или день недели формирования отчета ", report.Name, "");
                                    continue;
                                }
                                DateTime date = DateTime.Now;
                                TimeSpan nowTime = new TimeSpan(date.Hour, date.Minute, 0);
                                // A report that was never sent is treated as sent 7 days ago, so
                                // it passes the check below on its first matching weekday.
                                int lastDays = (report.LastSendingDate == null ? 7 : (DateTime.Now - (DateTime)report.LastSendingDate).Days);

                                // Today's DayOfWeek is matched against the Russian weekday name,
                                // compared in lower case, and the time of formation must have been
                                // reached.
                                if (DateTime.Now.DayOfWeek == DayOfWeek.Sunday && scheduledDay.ToLower() == "воскресенье" && timeFormation <= nowTime
                                    || DateTime.Now.DayOfWeek == DayOfWeek.Monday && scheduledDay.ToLower() == "понедельник" && timeFormation <= nowTime
                                    || DateTime.Now.DayOfWeek == DayOfWeek.Tuesday && scheduledDay.ToLower() == "вторник" && timeFormation <= nowTime
                                    || DateTime.Now.DayOfWeek == DayOfWeek.Wednesday && scheduledDay.ToLower() == "среда" && timeFormation <= nowTime
                                    || DateTime.Now.DayOfWeek == DayOfWeek.Thursday && scheduledDay.ToLower() == "четверг" && timeFormation <= nowTime
                                    || DateTime.Now.DayOfWeek == DayOfWeek.Friday && scheduledDay.ToLower() == "пятница" && timeFormation <= nowTime
                                    || DateTime.Now.DayOfWeek == DayOfWeek.Saturday && scheduledDay.ToLower() == "суббота" && timeFormation <= nowTime)
                                {

                                    // SendReport stamps LastSendingDate at once, so a report sent
                                    // today has Days = 0. Later ticks on the same day then skip
                                    // it, and it goes out again on the next matching weekday, 7
                                    // days later.
                                    if (lastDays >= 1)
                                    {
                                        lastSend = true;
                                    }
                                }
                            }
                            else if (report.SchedulePeriodType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledPeriodTypeConsts.EveryMonth)
                            {
                                // A monthly schedule requires a weekday name as well as the time
                                // and day of the month, although the match below uses only the day
                                // of the month and the time.
                                if (timeFormation == null || string.IsNullOrWhiteSpace(scheduledDay) || scheduledMonthDay == null)
                                {
                                    lastSend = false;
                                    WriteScheduledReportLogs("Ошибка формирования отчета: не указано время, день недели или число месяца формирования отчета ", report.Name, "");
                                    continue;
                                }
                                // A report that was never sent is treated as sent 28 days ago, so
                                // it goes out on its first matching day.
                                int lastDays = (report.LastSendingDate == null ? 28 : (DateTime.Now - (DateTime)report.LastSendingDate).Days);
                                DateTime date = DateTime.Now;
                                TimeSpan nowTime = new TimeSpan(date.Hour, date.Minute, 0);
                                // The report is sent on the given day of the month once the time
                                // is reached. Requiring at least one day since the last send
                                // prevents a second send on the same day.
                                if (date.Day == scheduledMonthDay && timeFormation <= nowTime && lastDays >= 1)
                                {
                                    lastSend = true;
                                }
                            }
                            if (lastSend)
                            {
                                // SendReport exceptions are not caught here; they reach the outer
                                // catch and stop the rest of the pass.
                                SendReport(report.Id);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The pass-level error log entry has an empty report name and recipient.
                WriteScheduledReportLogs("Ошибка формирования отчетов: " + ex.Message, "", "");
            }
        }

        /// <summary>
        /// Reloads the report in its own unit of work, stamps the send date, and for the
        /// consolidated checkup type builds the report file and mails it to every address in
        /// Emails. The status and dates are saved along the way.
        /// </summary>
        private void SendReport(long scheduledReport_Id)
        {
            try
            {
                using (UnitOfWork uow = new UnitOfWork())
                {
                    ScheduledReportDAO scheduledReportDAO = new ScheduledReportDAO(uow);
                    var report = scheduledReportDAO.GetById(scheduledReport_Id);
                    // The send date is saved before the report is built. A build or mail failure
                    // therefore still counts as a send, and SendReports will not retry until the
                    // schedule allows again.
                    report.LastSendingDate = DateTime.Now;
                    uow.SaveChanges();
                    // Other report types get only the send date stamped and saved.
                    if (report.ReportType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledReportTypeConsts.ConsolidatedCheckupReport)
                    {
                        // Both bounds start at the current time; each period type below moves only
                        // the beginning.
                        DateTime begin = DateTime.Now;
                        DateTime end = DateTime.Now;
                        if (report.ReportPeriodType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledReportPeriodTypeConsts.ForLastSomeDays)
                        {
                            if (report.ReportPeriod != null)
                            {
                                // With ReportPeriod = 7 the period covers the 7 days up to now. A
                                // null ReportPeriod leaves begin equal to end.
                                begin = end.Subtract(new TimeSpan((int)report.ReportPeriod, 0, 0, 0));
                            }
                        }
                        else if (report.ReportPeriodType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledReportPeriodTypeConsts.ForLastMonth)
                        {
                            // Begins on the first day of the current month and runs to now.
                            begin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                        }
                        else if (report.ReportPeriodType_Id == IS.GTNExpert.Core.Data.Consts.ScheduledReportPeriodTypeConsts.ForLastYear)
                        {
                            // Begins on the first day of the current year and runs to now.
                            begin = new DateTime(DateTime.Now.Year, 1, 1);
                        }

                        bool isLarge = false;
                        bool isMinious = false;
                        // Subtype 1 or none enables both flags, 2 enables only isLarge, and any
                        // other value enables only isMinious.
                        if (report.Subtype_Id == 1 || report.Subtype_Id == null)
                        {
                            isLarge = isMinious = true;
                        }
                        else if (report.Subtype_Id == 2)
                        {
                            isLarge = true;
                            isMinious = false;
                        }
                        else
                        {
                            isLarge = false;
                            isMinious = true;
                        }
                        // An in-progress status is saved first, so it stays visible while the
                        // report is being built.
                        report.Status = "Формирование отчета " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                        uow.SaveChanges();
                        string filePath;
                        string errorMessage;
                        // The template path is relative and passed as it stands. The file path and
                        // error text come back through out parameters.
                        IS.GTNExpert.UI.Registration.ViewModels.CarReportManager.PrintReportKCH1Consolidated(@"Машины\Сводный отчет о ТО.xlt",
                                                                                begin,
                                                                                end,
                                                                                isLarge,
                                                                                isMinious,
                                                                                false,
                                                                                IS.GTNExpert.UI.Common.ClientOptionManager.TemplatesType,
                                                                                out filePath,
                                                                                out errorMessage);
                        // An empty or whitespace error message is taken as success, and filePath
                        // is then used as the attachment.
                        if (string.IsNullOrWhiteSpace(errorMessage)) // формирование отчета успешно
                        {
                            int countErrors = 0;
                            // Each address separated by a comma gets its own message. Text is not
                            // trimmed, so spaces around the commas stay part of the address.
                            string[] receivers = report.Emails.Split(',');
                            for (int i = 0; i < receivers.Length; i++)
                            {
                                var receiver = receivers[i];

                                string subject = string.Format("Отчет из системы ГТН Эксперт \"{0}\"", report.Name);
                                string text = "Доброго времени суток!" + Environment.NewLine +
                                             "Вы были указаны как получатель отчета \"" + report.Name +
                                             "\", автоматически формируемого по расписанию системой ГТН Эксперт." + Environment.NewLine +
                                             "Отчет можно увидеть во вложении." + Environment.NewLine + "Пожалуйста, не отвечайте на это письмо, т.к. оно было сформировано автоматически.";
                                // SendMail logs each result itself and returns false on failure.
                                // Here failures are only counted, so one bad address does not stop
                                // the others.
                                if (!(SendMail(subject, text, receiver, filePath, report.Name)))
                                {
                                    countErrors++;
                                }
                            }
                            // With at least one failed recipient the status points to the logs. In
                            // either branch the send date is stamped again with the time after
                            // mailing.
                            if (countErrors > 0)
                            {
                                report.Status = "Ошибка отправки отчетов получателям " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " (см.логи) ";
                                report.LastSendingDate = DateTime.Now;
                            }
                            else
                            {
                                report.LastSendingDate = DateTime.Now;
                                report.Status = "Отчет сформирован " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString();
                            }
                        }
                        else
                        {
                            // A build failure is logged, and its text goes into the status. No
                            // mail is sent.
                            WriteScheduledReportLogs("Ошибка формирования отчета: " + errorMessage, report.Name, "");
                            report.Status = "Ошибка формирования отчета " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + ": " + errorMessage;
                        }
                    }
                    // Saves the final status and dates. For report types other than consolidated
                    // checkup this save has nothing new to store.
                    uow.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Wraps any failure, including a GetById result that cannot be used, in an
                // ApplicationException that keeps only the message text. The original stack is
                // lost to the caller.
                throw new ApplicationException("Произошла ошибка при отправке отчета: " + ex.Message);
            }
        }




        /// <summary>
        /// Sends one message with the report file attached and returns true on success. Any
        /// exception is logged with its inner message and turns into false.
        /// </summary>
        private bool SendMail(string subject, string text, string receiverMail, string filePath, string reportName)
        {
            try
            {
                // Spaces are replaced only for the log text and file name. The subject was built
                // by the caller from the original name.
                reportName = reportName.Replace(' ', '_');
                MailMessage mail = new MailMessage(SMTPEmail, receiverMail);
                SmtpClient client = new SmtpClient();
                client.Port = (int)SMTPPort;
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.UseDefaultCredentials = false;
                client.Host = SMTPServer;
                // The sender address also serves as the SMTP user name.
                client.Credentials = new NetworkCredential(SMTPEmail, SMTPPassword);
                // Timeout is in milliseconds, so 180000 allows three minutes for the send.
                client.Timeout = 180000;
                client.EnableSsl = SMTPUseSSL;
                mail.Subject = subject;
                mail.Body = text;
                // filePath must point to an existing file. Otherwise Attachment throws, and the
                // failure is logged for this recipient.
                mail.Attachments.Add(new Attachment(filePath));
                client.Send(mail);
                string message = string.Format("Отчет \"{0}\" успешно отправлен получателю с адресом {1}", reportName, receiverMail);
                WriteScheduledReportLogs(message, reportName, receiverMail);
                return true;

            }
            catch (Exception ex)
            {
                // When there is no inner exception the log says "Отсутствует" in place of its
                // message.
                string message = string.Format("Ошибка отправки отчета \"{0}\" получателю с адресом {1}: {2}. Текст ошибки внутреннего исключения: {3}", reportName, receiverMail, ex.Message, ex.InnerException != null ? ex.InnerException.Message : "Отсутствует");
                WriteScheduledReportLogs(message, reportName, receiverMail);
                return false;
            }
        }

        /// <summary>
        /// Writes one message to its own file under
        /// StartupPath\ScheduledReports\Logs\year\month\day. Month and day are not zero-padded, so
        /// March is folder 3.
        /// </summary>
        private void WriteScheduledReportLogs(string message, string reportName, string receiverMail)
        {
            // The dated folder is built from DateTime.Now and created if missing. CreateDirectory
            // also creates any missing parent folders.
            if (!Directory.Exists(Path.Combine(Application.StartupPath, "ScheduledReports", "Logs", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString())))
            {
                Directory.CreateDirectory(Path.Combine(Application.StartupPath, "ScheduledReports", "Logs", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString()));
            }
            // Spaces become underscores, and characters that Windows does not allow in file names
            // are removed, so the report name can be part of the log file name.
            reportName = reportName.Replace(' ', '_').
                          Replace(":", "").
                          Replace("*", "").
                          Replace("|", "").
                          Replace("\\", "").
                          Replace("\"", "").
                          Replace("<", "").
                          Replace(">", "").
                          Replace("?", "").
                          Replace("/", "");
            // The parts of the name are cut to 150 and 90 characters to keep the path within the
            // Windows length limit. The name only goes down to the minute, so a second entry for
            // the same report and recipient within one minute overwrites the first, since
            // File.Create truncates the file. The culture's short date is used, with '/' (as in
            // the invariant and US cultures) made '.' so that it is not taken as a path separator.
            StreamWriter sw = new StreamWriter(File.Create(Path.Combine(Application.StartupPath, "ScheduledReports", "Logs", DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString(), "log_" + reportName.Substring(0, reportName.Length > 150 ? 150 : reportName.Length) + "_" + receiverMail.Substring(0, receiverMail.Length > 90 ? 90 : receiverMail.Length) + "_" + DateTime.Now.ToShortDateString().Replace("/", ".") + "_" + DateTime.Now.ToShortTimeString().Replace(":", ".") + ".txt")));
            // The writer is flushed and closed here, which also closes the file stream from
            // File.Create. An exception from Write would skip these calls.
            sw.Write(message);
            sw.Flush();
            sw.Close();
        }
        #endregion

        #region Работа с таймером для проверки доступности службы

        /// <summary>
        /// Закрытие программы
        /// </summary>
        protected void trayClose_Click(object sender, System.EventArgs e)
        {          
            // Closing the form ends the application from the tray menu.
            this.Close();
        }

        /// <summary>
        /// Открытие окна программы
        /// </summary>
        protected void trayOpen_Click(object sender, System.EventArgs e)
        {
            // Opening from the tray menu reuses the restore path of a left click on the tray icon.
            Tray_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }


        /// <summary>
        /// Put To The Tray
        /// </summary>
        private void PutToTray(bool isPut)
        {
            // A new context menu is built on each call and replaces the previous one.
            var menu = new ContextMenu();
            menu.MenuItems.Add("Открыть", new EventHandler(this.trayOpen_Click));
            menu.MenuItems.Add("-");
            menu.MenuItems.Add("Выход", new EventHandler(this.trayClose_Click));
            this.Tray.ContextMenu = menu;

            // The tray icon stays visible in both modes, so it is always there to restore the
            // window from.
            Tray.Visible = true;
            // ShowInTaskbar recreates the window handle, so it changes before the form is
            // minimized (Mono hangs recreating a minimized window).
            ShowInTaskbar = !isPut;
            this.WindowState = isPut ? FormWindowState.Minimized : FormWindowState.Normal;

            // The balloon timeout is 20000 ms. It appears on every call, whether the form is being
            // hidden or shown.
            this.Tray.ShowBalloonTip(20000, "Менеджер сервера Гостехнадзор Эксперт", "Для открытия Менеджера сервера щелкните мышкой по иконке.", ToolTipIcon.Info);
        }


        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing the window by any means sends it to the tray through the same path used
            // at startup.
            if (FormWindowState.Minimized == this.WindowState)
                PutToTray(true);
        }

        private void Tray_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Right clicks are left to the tray context menu; any other button restores the
                // window and its taskbar button.
                if (e.Button != MouseButtons.Right)
                {
                    this.WindowState = FormWindowState.Normal;
                    ShowInTaskbar = true;
                }
            }
            catch (Exception x)
            {
                // Failures are shown to the user instead of being logged.
                MessageBox.Show("Ошибка в Tray_MouseClick: " + ExceptionHelper.GetFullMessage(x));
            }
        }

        /// <summary>
        /// Сообщение об ошибке при запросе платежей ГИС ГМП Sev3 и ЕПГУ
        /// </summary>
        public string ErrorMessageSmev3EPGU { get; set; }
        /// <summary>
        /// Таймер, для отображения доступности статусов
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // The form starts hidden in the tray.
            PutToTray(true);
            // The timer is kept in a field so it stays referenced; an unreferenced
            // System.Threading.Timer can be garbage-collected and stop firing.
            _timer = new System.Threading.Timer((o) =>
            {
                // The timer runs on a thread-pool thread, so control updates must go through
                // Invoke. The IsHandleCreated check in RefreshSyncLogs only guards the code inside it; Invoke
                // itself throws if the handle does not exist.
                Invoke(new Action(RefreshSyncLogs));
            });
            // The first tick comes after 1000 ms, then one every 10000 ms. Overlapping ticks are
            // held off by the Processed flag inside RefreshSyncLogs.
            _timer.Change(1000, 10000);
        }

     


        #endregion






    }
}
