/*
 * Refreshes the status panels of several background services on this form. Most Statistic methods
 * read one row from WindowsGTNExpertServiceState by a fixed Id, deserialize its XML column into a
 * statistics object, copy counts and dates into labels, colour the status by substrings of State,
 * and keep the service's Error text in an ErrorMessage property behind an error link.
 * StatisticGisGmpChargeRPGU instead counts charge rows through a UnitOfWork query. Each Start
 * method hands MyTimer a callback that runs its Statistic method on the UI thread through Invoke
 * and logs any exception with SaveMessage to a per-service folder under the app data folder.
 */
using DevExpress.XtraEditors;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.SyncDB;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;

namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        #region [SMEV3ResponseEPGU]
        /// <summary>
        /// Fills the EPGU panel from the EpguSmev3 state row. It sets control properties directly,
        /// so it must run on the UI thread; StartGetResponseSMEV3EPGU gets it there through Invoke.
        /// With no rows the labels keep their previous values. With several rows each one
        /// overwrites the labels, so the last row wins.
        /// </summary>
        public void StatisticSmev3EPGU()
        {
            // A fresh connection is opened on every refresh, and the using block disposes it even
            // when the catch path runs.
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                // The Id comes from a constant formatted into the SQL text, and only the XML
                // column is read.
                var cmd = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.EpguSmev3), sqlConnection);

                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        // DataTable.Load reads the whole result, so the reader can be disposed
                        // before any row is processed and the UI work below no longer holds it
                        // open.
                        dt.Load(rdr);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        foreach (var kp in dt.Rows)
                        {
                            var rowData = (DataRow)kp;
                            // The cast expects a string. A DBNull value throws
                            // InvalidCastException, which lands in the catch below and shows the
                            // no-connection tab title.
                            var xmlData = (String)rowData["XML"];
                            // Deserialize turns the stored XML into the statistics object whose
                            // fields feed every label set below.
                            SMEV3EPGUStatistics statistic = Deserialize<SMEV3EPGUStatistics>(xmlData);
                            periodQuerySMEV3EPGU.Text = statistic.PeriodQueryEpguSmev3.ToString();
                            periodQueryEmptySMEV3EPGU.Text = statistic.PeriodEmpty.ToString();
                            periodQueryErrorSMEV3EPGU.Text = statistic.PeriodError.ToString();
                            
                            // The next-request label is hidden on every refresh, but its ForeColor
                            // is still set below along with statusEpguSmev3.
                            labelSmev3EPGUNextRequest.Visible = false;
                            labelSmev3EPGUSost.Text = statistic.State;
                            // _messageSmev3Epgu keeps the full state text, and
                            // SetSmevEpguStatusText shows only a shortened form of it.
                            _messageSmev3Epgu = statistic.State;
                            SetSmevEpguStatusText(_messageSmev3Epgu);
                            labelSmev3EPGURequests.Text = statistic.TotalCount.ToString();
                            labelSmev3EPGUCreatedStatements.Text = statistic.CreatedStatements.ToString();
                            labelSmev3EPGUCanceledStatements.Text = statistic.CanceledStatements.ToString();
                            labelSmev3EPGUErrors.Text = statistic.TotalErrorCount.ToString();
                            var status = statistic.State;
                            labelEpguSmev3LastDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.LastDate);
                            // The error link is hidden first and shown again only in the error
                            // branch, so it is visible only while the current state is an error.
                            linkLabelEpguSmev3.Visible = false;
                            // States are matched as lowercase substrings, and the first match
                            // wins. The success words are tested before the error word, so a state
                            // containing both "выполнен" and "ошибк" shows green with the link
                            // hidden.
                            if (status.ToLower().Contains("выполнен") || status.ToLower().Contains("заявлени"))
                            {
                                statusEpguSmev3.ForeColor = labelSmev3EPGUNextRequest.ForeColor = Color.Green;
                                
                            }
                            else if (status.ToLower().Contains("ошибк"))
                            {
                                statusEpguSmev3.ForeColor = labelSmev3EPGUNextRequest.ForeColor = Color.Red;
                                linkLabelEpguSmev3.Visible = true;
                                // Only a non-null Error replaces the stored message. A null Error
                                // leaves the previous text in place, and nothing here clears the
                                // text when the state leaves the error branch.
                                if (statistic.Error != null)
                                {
                                    ErrorMessageSmev3EPGU = statistic.Error;
                                }
                            }
                            else
                            {
                                statusEpguSmev3.ForeColor = labelSmev3EPGUNextRequest.ForeColor = Color.Black;
                            }
                            // The shortened status text is produced by CheckTextStatusService with
                            // the same argument 47 that every panel in this file passes.
                            statusEpguSmev3.Text = CheckTextStatusService(status, 47);
                        }
                    }
                }
                catch
                {
                    // Any exception in the try ends up here, including a failed open, a bad cast,
                    // a deserialization failure or a label update. The tab title is changed, and
                    // the exception itself is not logged.
                    tabPage14.Text = "Статистика работы ЕПГУ (Отсутствует подключение к БД!)";
                }
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Example: a 25-character state becomes its first 20 characters plus "...", 23 characters
        /// in all. Null, empty or states of 20 characters or fewer are assigned unchanged.
        /// </summary>
        private void SetSmevEpguStatusText(string state)
        {
            if (!string.IsNullOrEmpty(state) && state.Length > 20)
            {
                linklabelSmev3EPGUSost.Text = state.Substring(0, 20) + "...";
            }
            else
            {
                linklabelSmev3EPGUSost.Text = state;
            }
        }

        /// <summary>
        /// Registers the periodic EPGU refresh and keeps the result of MyTimer in _autoSMEV3.
        /// Invoke runs StatisticSmev3EPGU synchronously on the UI thread and blocks the calling
        /// thread until it finishes. Invoke can throw, for example when the form's handle is gone,
        /// and that case is logged by the inner catch.
        /// </summary>
        public void StartGetResponseSMEV3EPGU()
        {
            try
            {
                _autoSMEV3 = MyTimer(10, () =>
                {
                    try
                    {
                        Invoke((Action)StatisticSmev3EPGU);
                    }
                    catch (Exception ex)
                    {
                        // The inner catch logs failures on each tick, tagged with a trailing "1".
                        // The outer catch logs a failure while setting up the timer. Both write to
                        // the same folder.
                        SaveMessage(GetFullMessage(ex), "StartGetResponseSMEV3EPGU1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetResponseSMEV3EPGU"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartGetResponseSMEV3EPGU", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetResponseSMEV3EPGU"));
            }
        }
        #endregion

        #region [Отправка начислений в ГИС ГМП]

        /// <summary>
        /// Same pattern as the EPGU timer: period argument 10, result kept in
        /// _autoGisGmpChargeSender, and each tick marshals StatisticGisGmpChargeSender to the UI
        /// thread.
        /// </summary>
        public void StartGisGmpChargeSender()
        {
            try
            {
                _autoGisGmpChargeSender = MyTimer(10, () =>
                {
                    try
                    {
                        Invoke((Action)StatisticGisGmpChargeSender);
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(GetFullMessage(ex), "StartGisGmpChargeSender1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGisGmpChargeSender"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartGisGmpChargeSender", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGisGmpChargeSender"));
            }
        }

        #endregion

        
        #region [SendMail]
        /// <summary>
        /// Holds the last non-null error reported by the mail service. StatisticSendMail sets it
        /// when the state contains an error.
        /// </summary>
        public string ErrorMessageSendMail { get; set; }

        /// <summary>
        /// Same timer pattern for StatisticSendMail, with the result kept in _autoSendMail and logs
        /// written to logStartSendMail.
        /// </summary>
        public void StartSendMail()
        {
            try
            {
                _autoSendMail = MyTimer(10, () =>
                {

                    try
                    {
                        Invoke((Action)StatisticSendMail);
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(GetFullMessage(ex), "StartSendMail1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartSendMail"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartSendMail", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartSendMail"));
            }
            
        }
        #endregion

        #region [Отправка начислений в РПГУ]

        /// <summary>
        /// The period argument is 300 here rather than 10. The callback runs
        /// StatisticGisGmpChargeRPGU, which has no catch of its own, so its query failures surface
        /// through Invoke and are logged by the inner catch below.
        /// </summary>
        public void StartGisGmpChargeRPGU()
        {
            try
            {
                _autoGisGmpChargeRPGU = MyTimer(300, () =>
                {
                    try
                    {
                        Invoke((Action)StatisticGisGmpChargeRPGU);
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(GetFullMessage(ex), "StartGisGmpChargeRPGU1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGisGmpChargeRPGU"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartGisGmpChargeRPGU", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGisGmpChargeRPGU"));
            }
        }

        #endregion

        #region [SMEV3Responses]

        /// <summary>
        /// Same timer pattern for StatisticSmev3, with the result kept in _autoSMEV3Response and
        /// logs written to logStartGetResponseSMEV3.
        /// </summary>
        public void StartGetResponseSMEV3()
        {
            try
            {
                _autoSMEV3Response = MyTimer(10, () =>
                {
                    try
                    {
                        Invoke((Action)StatisticSmev3);
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(GetFullMessage(ex), "StartGetResponseSMEV31", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetResponseSMEV3"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartGetResponseSMEV3", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetResponseSMEV3"));
            }
        }
        #endregion

        #region [SendFNS]

        /// <summary>
        /// Same timer pattern for StatisticSendFns, with the result kept in _autoSendFNS and logs
        /// written to logStartSendFNS.
        /// </summary>
        public void StartSendFNS()
        {
            try
            {
                _autoSendFNS = MyTimer(10, () =>
                {
                    try
                    {
                        Invoke((Action)StatisticSendFns);
                    }
                    catch (Exception ex)
                    {

                        SaveMessage(GetFullMessage(ex), "StartSendFNS1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartSendFNS"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartSendFNS", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartSendFNS"));
            }
        }

        #endregion

        #region [Отправка сведений в Гостоблнадзор]

        /// <summary>
        /// Same timer pattern for StatisticSendGasu. Both catches write to the logStartSendFNS
        /// folder, the one StartSendFNS also uses, and the tags StartSendGasu and StartSendGasu1
        /// tell their entries apart.
        /// </summary>
        public void StartSendGasu()
        {
            try
            {
                _autoSendGasu = MyTimer(10, () =>
                {
                    try
                    {
                        Invoke((Action)StatisticSendGasu);
                    }
                    catch (Exception ex)
                    {

                        SaveMessage(GetFullMessage(ex), "StartSendGasu1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartSendFNS"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartSendGasu", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartSendFNS"));
            }
        }

        /// <summary>
        /// Fills the Gasu panel from its state row with the shortened status, the last run date,
        /// and an error link shown only while in an error state.
        /// </summary>
        public void StatisticSendGasu()
        {
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                var cmd = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.Gasu), sqlConnection);

                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        foreach (var kp in dt.Rows)
                        {
                            var rowData = (DataRow)kp;
                            var xmlData = (String)rowData["XML"];
                            GasuStatistica statistic = Deserialize<GasuStatistica>(xmlData);
                            var status = statistic.State;
                            lStatusGasu.Text = CheckTextStatusService(status, 47);
                            lLastDateGasu.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.LastDate);
                            lErrorGasu.Visible = false;
                            // The order here differs from the EPGU panel. The error word is
                            // checked first, then "выполнено" for green, then "идет передача" for
                            // goldenrod, and anything else is black.
                            if (status.ToLower().Contains("ошибк"))
                            {
                                lStatusGasu.ForeColor = Color.Red;
                                lErrorGasu.Visible = true;
                                if (statistic.Error != null)
                                {
                                    // Keeps the last non-null error for the lErrorGasu link, and
                                    // the text is not cleared on later success.
                                    ErrorMessageSendGasu = statistic.Error;
                                }
                            }
                            else if (status.ToLower().Contains("выполнено"))
                            {
                                lStatusGasu.ForeColor = Color.Green;
                            }
                            else if (status.ToLower().Contains("идет передача"))
                            {
                                lStatusGasu.ForeColor = Color.Goldenrod;
                            }
                            else
                            {
                                lStatusGasu.ForeColor = Color.Black;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the try, not only a connection failure, changes this tab
                    // title.
                    tabPageSendGasu.Text = "Передача показателей в ГАС Управление (Отсутствует подключение к БД!)";
                }
                sqlConnection.Close();
            }
        }

        #endregion

        /// <summary>
        /// Holds the last non-null error from the SMEV3 state row, and StatisticSmev3 sets it.
        /// </summary>
        public string ErrorMessageSmev3 { get; set; }

        #region [SMEV3]

        /// <summary>
        /// Fills the SMEV3 panel and its copy on the service overview: status and last date go to
        /// both label pairs, and per-request counters and totals go to the detail labels.
        /// </summary>
        public void StatisticSmev3()
        {
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                var cmd = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.SMEV3), sqlConnection);

                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        // Declared outside the loop and overwritten on every row, so after the
                        // loop they reflect the last row only.
                        int errorCount=0;
                        int totalCount=0;
                        foreach (DataRow kp in dt.Rows)
                        {
                            var rowData = kp;
                            var xmlData = (String)rowData["XML"];
                            SMEV3Statistica statistic = Deserialize<SMEV3Statistica>(xmlData);
                            var status = statistic.State;
                             
                            // The chained assignment gives both status labels the same shortened
                            // text.
                            statusSMEV3.Text = statusSMEV3Service.Text = CheckTextStatusService(status, 47);
                            labelSMEV3LastDate.Text = labelSMEV3LastDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.LastDate);

                            // The start date label changes only when BeginDate is non-null;
                            // otherwise it keeps its earlier text.
                            if (statistic.BeginDate != null)
                            {
                                dateStaticSMEV3.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.BeginDate);
                            }
                            fnsUlQuerySmev3.Text = statistic.FNSULCountQueries.ToString();
                            fnsIpQuerySmev3.Text = statistic.FNSIPCountQueries.ToString();
                            mvdQuerySmev3.Text = statistic.MVDCountQueries.ToString();
                            rosobrQuerySmev3.Text = statistic.FederalLicenseCountQueries.ToString();
                            rosaccSerQuerySmev3.Text = statistic.AccreditationCerCountQueries.ToString();
                            rosaccDecQuerySmev3.Text = statistic.AccreditationDerCountQueries.ToString();
                            epguStatusSmev3.Text = statistic.StatusQueries.ToString();
                            chargeQuerySmev3.Text = statistic.ChargeQueries.ToString();
                            paymentQuerySmev3.Text = statistic.PaymentQueries.ToString();
                            quittanceQuerySmev3.Text = statistic.QuittancesQueries.ToString();

                            totalCount = statistic.TotalCount;
                            labelTotalCountSmev3.Text = totalCount.ToString();

                            errorCount = statistic.TotalErrorCount;
                            labelTotalErrorSmev3.Text = errorCount.ToString();

                            // Shows the share of successful requests, with integer division
                            // truncating. Example: total 7 and errors 2 give (5*100)/7 = 500/7 =
                            // 71, so "71%". With zero errors the branch writes "100%" without
                            // dividing, so a total of 0 with no errors never reaches the division.
                            if (errorCount == 0)
                            {
                                labelPersentTotalSmev3.Text = "100%";
                            }
                            else
                            {
                                labelPersentTotalSmev3.Text=((totalCount-errorCount)*100/totalCount).ToString() + "%";
                            }
                           
                            linkLabelSmev3.Visible = false;
                            // "получен ответ" gives green, "ошибк" gives red with the error link
                            // shown, "нет ответа" gives goldenrod, and the first matching branch
                            // wins.
                            if (status.ToLower().Contains("получен ответ"))
                            {
                                statusSMEV3Service.ForeColor = statusSMEV3.ForeColor = Color.Green;
                            }
                            else if (status.ToLower().Contains("ошибк"))
                            {
                                
                                statusSMEV3Service.ForeColor = statusSMEV3.ForeColor = Color.Red;
                                linkLabelSmev3.Visible = true;
                                if (statistic.Error != null)
                                {
                                    ErrorMessageSmev3 = statistic.Error;
                                }
                            }
                            else if (status.ToLower().Contains("нет ответа"))
                            {
                                statusSMEV3Service.ForeColor = statusSMEV3.ForeColor = Color.Goldenrod;
                            }
                            else
                            {
                                statusSMEV3Service.ForeColor = statusSMEV3.ForeColor = Color.Black;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    tabPage12.Text = "Статистика работы СМЭВ3 (Отсутствует подключение к БД!)";
                }
                sqlConnection.Close();
            }
        }
        #endregion

        #region [GisGmpChargeSender]

        /// <summary>
        /// Holds the last non-null error reported by the charge sender, and
        /// StatisticGisGmpChargeSender sets it.
        /// </summary>
        public string ErrorMessageGisGmpChargeSender { get; set; }

        #region [РПГУ]

        /// <summary>
        /// Counts charge rows flagged IsAutoRpgu = 1, split by IsSended, over three windows that
        /// all end at the end of today. On day D the week window runs from the start of D-6, seven
        /// calendar days including today. The three-day window starts at D-2, and the today window
        /// starts at D.
        /// </summary>
        public void StatisticGisGmpChargeRPGU()
        {
            // Unlike the other Statistic methods there is no try/catch here. Query errors
            // propagate through Invoke into the timer callback's log.
            using (var uow = new UnitOfWork(false))
            {
                var dtWeek = DateHelper.StartOfDay(DateTime.Now.Date.AddDays(-6));
                var dtThree = DateHelper.StartOfDay(DateTime.Now.Date.AddDays(-2));
                var dtToday = DateHelper.StartOfDay(DateTime.Now);
                var dtEndPeriod = DateHelper.EndOfDay(DateTime.Now);

                // The placeholders {0} to {3} are filled in order from the arguments passed to
                // ExecuteQuery. The week counts drive the join, and the shorter windows are LEFT
                // JOINed on IsSended. Because the shorter windows lie inside the week, every group
                // they contain also appears in the week result. BETWEEN includes both ends.
                var query = @"SELECT IsSended, CountWeek, CountThree, CountToday  FROM(
                                 SELECT * FROM(SELECT IsSended, COUNT(IsSended) AS CountWeek FROM GISGMPChargeSet t WHERE IsAutoRpgu = 1 AND BillBillDate BETWEEN {0} AND {3} GROUP BY IsSended) tWeek
                                 LEFT JOIN 
                                 (SELECT IsSended AS IsSendedThree, COUNT(IsSended) AS CountThree FROM GISGMPChargeSet WHERE IsAutoRpgu = 1 AND BillBillDate BETWEEN {1} AND {3} GROUP BY IsSended) tThree on tThree.IsSendedThree = tWeek.Issended
                                 LEFT JOIN 
                                 (SELECT IsSended AS IsSendedToday, COUNT(IsSended) AS CountToday FROM GISGMPChargeSet WHERE IsAutoRpgu = 1 AND BillBillDate BETWEEN {2} AND {3} GROUP BY IsSended) tToday on tToday.IsSendedToday = tWeek.Issended
                                 ) t";

                var result = uow.ExecuteQuery<GisGmpChargeRPGU>(query, dtWeek, dtThree, dtToday, dtEndPeriod);

                int total1 = 0;
                int total2 = 0;
                int total3 = 0;

                // At most one row comes back per IsSended value because of the GROUP BY. When a
                // value has no rows, its labels keep their previous text.
                foreach (var x in result)
                {
                    // Anything other than true counts as not sent. Both branches add to the totals
                    // and differ only in which label set they fill. Example: 12 sent and 3 not
                    // sent in the week give lTotalAllWeek = 15.
                    if (x.IsSended == true)
                    {
                        total1 += x.CountWeek;
                        total2 += x.CountThree;
                        total3 += x.CountToday;
                        lSendWeek.Text = x.CountWeek.ToString();
                        lSendThree.Text = x.CountThree.ToString();
                        lSendToday.Text = x.CountToday.ToString();
                    }
                    else
                    {
                        total1 += x.CountWeek;
                        total2 += x.CountThree;
                        total3 += x.CountToday;
                        lNotSendWeek.Text = x.CountWeek.ToString();
                        lNotSendThree.Text = x.CountThree.ToString();
                        lNotSendToday.Text = x.CountToday.ToString();
                    }
                }

                lTotalAllWeek.Text = total1.ToString();
                lTotalAllThree.Text = total2.ToString();
                lTotalAllToday.Text = total3.ToString();
                // The refresh time uses DateTime.Now with the default current-culture format.
                lUpdateStatistic.Text = string.Format("Последнее обновление статистики: {0}*", DateTime.Now);
            }
        }

        #endregion

        /// <summary>
        /// Fills the charge-sender panel and its copies. The full State text goes to
        /// lblstatusChargeSender and its copy, while lblChargeSenderStatus gets the shortened form.
        /// The last date is written to three labels and the start date to two.
        /// </summary>
        public void StatisticGisGmpChargeSender()
        {
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                var cmd = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.GisGmpCharges), sqlConnection);

                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        foreach (var kp in dt.Rows)
                        {
                            var rowData = (DataRow)kp;
                            var xmlData = (String)rowData["XML"];
                            GisGmpChargesStatistics statistic = Deserialize<GisGmpChargesStatistics>(xmlData);
                            var status = statistic.State;
                            lblChargeSenderStatus.Text = CheckTextStatusService(status, 47);
                            lblstatusChargeSender.Text = lblChargeSenderStatusCopy.Text =  status;
                            lblChargeSenderLastDate.Text = lblChargeSenderLastDateCopy.Text = lblChargeSenderLastDateService.Text= string.Format("{0:dd.MM.yyyy HH:mm}", statistic.LastDate);
                            // BeginDate is formatted without a null check. string.Format turns a
                            // null argument into an empty string, so a missing start date shows as
                            // blank.
                            lblChargeSenderStartDate.Text = lblChargeSenderStartDateCopy.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.BeginDate);
                            lblTotalCountVal.Text = statistic.TotalCount.ToString();
                            lblChargeFromEPGUCountVal.Text = statistic.CountChargeFromEPGU.ToString();
                            lblChargeCountVal.Text = statistic.CountCharge.ToString();
                            lblTotalErrorVal.Text = statistic.TotalErrorCount.ToString();
                            lblErorrChargeFromEPGUVal.Text = statistic.ErrorCountChargeFromEPGU.ToString();
                            lblErorrChargeVal.Text = statistic.ErrorCountCharge.ToString();
                            linkLblChargeSenderError.Visible = false;
                            // The error word is checked first, then "выполнено" for green, then
                            // "нет начислений для отправки" for goldenrod, and every other state
                            // is black. Each branch recolours all three status labels together.
                            if (status.ToLower().Contains("ошибк"))
                            {
                                lblstatusChargeSender.ForeColor = lblChargeSenderStatusCopy.ForeColor = lblChargeSenderStatus.ForeColor = Color.Red;
                                linkLblChargeSenderError.Visible = true;
                                if (statistic.Error != null)
                                {
                                    ErrorMessageGisGmpChargeSender = statistic.Error;
                                }
                            }
                            else if (status.ToLower().Contains("выполнено"))
                            {
                                lblstatusChargeSender.ForeColor = lblChargeSenderStatusCopy.ForeColor = lblChargeSenderStatus.ForeColor = Color.Green;
                            }
                            else if (status.ToLower().Contains("нет начислений для отправки"))
                            {
                                lblstatusChargeSender.ForeColor = lblChargeSenderStatusCopy.ForeColor = lblChargeSenderStatus.ForeColor = Color.Goldenrod;
                            }
                            else
                            {
                                lblstatusChargeSender.ForeColor = lblChargeSenderStatusCopy.ForeColor = lblChargeSenderStatus.ForeColor = Color.Black;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the open, the cast, deserialization or a label update
                    // changes this tab title, and the exception is not logged.
                    tabPageGisGmpCharges.Text = "Статистика отправки начислений (Отсутствует подключение к БД!)";
                }
                sqlConnection.Close();
            }
        }
        #endregion

        #region [SendFns]
        /// <summary>
        /// Holds the last non-null error from the FNS send state row, and StatisticSendFns sets it.
        /// </summary>
        public string ErrorMessageSendFns { get; set; }

        /// <summary>
        /// Fills the FNS sending panel from the SendImns row. On each refresh it also reloads the
        /// next planned send date from OptionManager.
        /// </summary>
        public void StatisticSendFns()
        {
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                var cmd = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.SendImns), sqlConnection);

                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        foreach (var kp in dt.Rows)
                        {
                            var rowData = (DataRow)kp;
                            var xmlData = (String)rowData["XML"];
                            SendFNSStatistics statistic = Deserialize<SendFNSStatistics>(xmlData);
                           
                                var status = statistic.State;
                                // The same substring order is used as for Gasu: error, then
                                // "выполнено", then "идет передача", then black.
                                lblStatusSendFNS.Text = CheckTextStatusService(status, 47);
                                lblLastSentFns.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.LastDate);
                                lblErrorSendFNS.Visible = false;

                                if (status.ToLower().Contains("ошибк"))
                                {
                                    lblStatusSendFNS.ForeColor = Color.Red;
                                    lblErrorSendFNS.Visible = true;
                                    if (statistic.Error != null)
                                    {
                                        ErrorMessageSendFns = statistic.Error;
                                    }
                                }
                                else if (status.ToLower().Contains("выполнено"))
                                {
                                    lblStatusSendFNS.ForeColor = Color.Green;

                                }
                                else if (status.ToLower().Contains("идет передача"))
                                {
                                    lblStatusSendFNS.ForeColor = Color.Goldenrod;
                                }
                                else
                                {
                                    lblStatusSendFNS.ForeColor = Color.Black;
                                }
                                // Reloading runs inside the row loop, so NextDateSendFNS is
                                // refreshed before it is read. A failure here also lands in the
                                // catch and shows the no-connection title.
                                OptionManager.LoadDateSendFNS();
                                if (OptionManager.NextDateSendFNS.HasValue)
                                {
                                    // The date picker changes only when a next date exists;
                                    // otherwise it keeps its last value, while the label below
                                    // shows the fallback text.
                                    dtSendFNSDateNext.Value = OptionManager.NextDateSendFNS.Value;
                                }
                                lbNextDate.Text = OptionManager.NextDateSendFNS.HasValue ? OptionManager.NextDateSendFNS.ToString() : "Данные отсутствуют";
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the try changes this tab title, not only a lost connection.
                    tabPageSendFns.Text = "Отправка сведений в ФНС СМЭВ 3 (Отсутствует подключение к БД!)";
                }
                sqlConnection.Close();
            }
        }
        #endregion

        #region [FgisErp]

        /// <summary>
        /// Declared for an FgisErp error message; nothing in this file assigns it.
        /// </summary>
        public string ErrorMessageFgisErp { get; set; }
        #endregion

        /// <summary>
        /// Fills the mail notification panel from the SendMailRPGU row. Unlike the other panels, a
        /// failure replaces the status label text rather than a tab title, so the next successful
        /// refresh overwrites that message.
        /// </summary>
        public void StatisticSendMail()
        {
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                var cmd = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.SendMailRPGU), sqlConnection);

                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();
                    using (var rdr = cmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }
                    if (dt.Rows.Count > 0)
                    {
                        foreach (var kp in dt.Rows)
                        {
                            var rowData = (DataRow)kp;
                            var xmlData = (String)rowData["XML"];
                            SendMailStatistics statistic = Deserialize<SendMailStatistics>(xmlData);
                            var status = statistic.State;

                            lblstatusSendMail.Text = CheckTextStatusService(status, 47);
                            lblSendMailLastDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", statistic.LastDate);
                            // DateMailLast is nullable. When it has no value, the label shows the
                            // no-statements text instead of a date.
                            lblLastDateMail.Text = statistic.DateMailLast.HasValue ? string.Format("{0:dd.MM.yyyy HH:mm}", statistic.DateMailLast) : "Нет заявлений для уведомлений";
                            linkLbSendMailError.Visible = false;
                            // The error word is checked before "выполнено", and any other state is
                            // black. The error link is shown only in the error branch.
                            if (status.ToLower().Contains("ошибк"))
                            {
                                lblstatusSendMail.ForeColor = Color.Red;
                                linkLbSendMailError.Visible = true;
                                if (statistic.Error != null)
                                {
                                    ErrorMessageSendMail = statistic.Error;
                                }
                            }
                            else if (status.ToLower().Contains("выполнено"))
                            {
                                lblstatusSendMail.ForeColor = Color.Green;
                            }
                            else
                            {
                                lblstatusSendMail.ForeColor = Color.Black;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception is not logged, and the label keeps this text until a later
                    // refresh succeeds.
                    lblstatusSendMail.Text = "Отсутствует подключение к БД!";
                }
                sqlConnection.Close();
            }
        }
    }
}
