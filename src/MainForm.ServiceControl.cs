/*
 * Lets an operator start and stop the Windows service "GTNExpertService" from a toggle button and
 * keeps the form's auto-process controls in step with saved settings. The start and stop work runs
 * on a thread-pool delegate. A start reads one row from DbVersionSet, starts the service, and then
 * re-applies every auto-process button and group color from OptionManager and region options. A
 * stop stops the service and then aborts and joins the background worker threads. The same partial
 * class also shows GEPS statistics read as XML from a service-state table, deserializes XML with
 * optional XSD validation, shows stored error texts from link labels, and saves or runs the
 * notification-cleanup settings.
 */
namespace IxvoDex
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using ICSharpCode.SharpZipLib.Core;
    using ICSharpCode.SharpZipLib.Zip;
    using Microsoft.SqlServer.Management.Common;
    using Microsoft.SqlServer.Management.Smo;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using IxvoDex.Properties;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Security;
    using System.Security.Authentication;
    using System.ServiceModel;
    using System.ServiceProcess;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;
    using IS.GTNExpert.Core.Data;
    using IS.GTNExpert.Core.Data.Consts;
    using IS.GTNExpert.DAL.Exam;
    using IS.GTNExpert.DAL.Attraction;
    using IS.GTNExpert.Platform.Core.Data;
    using IS.GTNExpert.DAL.Common;
    using IS.GTNExpert.DAL.NSI;
    using IS.GTNExpert.DAL.SMEV;
    using IS.GTNExpert.Platform.Common;
    using IS.GTNExpert.Platform.DAL.Common;
    using IS.GTNExpert.UI.Common.ViewModels;

    public partial class MainForm : XtraForm
    {
        #region Выключить / Выключить

        /// <summary>
        /// Toggle handler for the service button. The Checked value it sees is the new state, so
        /// true means a start was requested and false means a stop. Both branches run the same
        /// DbVersionSet query, and both act only when that query returns a row; the returned row is
        /// passed to CheckComputerName before the service is touched.
        /// </summary>
        private void cbtnService_CheckedChanged(object sender, EventArgs e)
        {
            // If the install check fails, the method returns before the controls are disabled, so
            // the button stays usable.
            if (!CheckExpertServiceInstalation())
            {
                return;
            }

            // The button and panel are disabled while the worker runs. They are enabled again in
            // the worker's finally block, or in its outer catch if the connection itself fails.
            cbtnService.Enabled = false;
            panelService.Enabled = false;

            if (cbtnService.Checked)
            {
                // BeginInvoke on a ThreadStart delegate queues the lambda to the thread pool, so
                // this handler returns at once and the service calls below do not block the UI
                // thread.
                new ThreadStart(() =>
                {
                    try
                    {
                        using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
                        {
                            // TOP 1 means the foreach below runs at most once. An empty
                            // DbVersionSet table leaves the service untouched, and only the
                            // finally block runs.
                            var sqlCmd = new SqlCommand("Select TOP 1 ComputerService from [dbo].[DbVersionSet]", sqlConnection);
                            try
                            {
                                sqlConnection.Open();
                                var dt = new DataTable();

                                using (var rdr = sqlCmd.ExecuteReader())
                                {
                                    dt.Load(rdr);
                                }
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        // The ServiceController is kept in the gtnService field
                                        // and shared with the stop branch. It is created only the
                                        // first time either branch reaches this point.
                                        gtnService = gtnService ?? new ServiceController("GTNExpertService");
                                        // If the service is already running, the start steps are
                                        // skipped, but the auto-process state below is still
                                        // re-applied.
                                        if (gtnService.Status != ServiceControllerStatus.Running)
                                        {
                                            CheckComputerName(sqlConnection, dr);

                                            // Start only sends the request. The loop that follows
                                            // waits for the real outcome.
                                            gtnService.Start();
                                            // This worker thread polls until the service reports
                                            // Running or falls back to Stopped.
                                            gtnService.Refresh();
                                            while (gtnService.Status != ServiceControllerStatus.Running && gtnService.Status != ServiceControllerStatus.Stopped)
                                            {
                                                Thread.Sleep(250);
                                                // Refresh is needed on each pass because
                                                // ServiceController.Status returns the value cached
                                                // at the last Refresh. Without it the loop would
                                                // never see the status change.
                                                gtnService.Refresh();
                                            }
                                            // Reaching Stopped instead of Running means the start
                                            // failed. The exception goes through the catch at 131
                                            // and then the outer catch, which turns the toggle
                                            // back off.
                                            if (gtnService.Status != ServiceControllerStatus.Running)
                                            {
                                                throw new InvalidOperationException("Служба не запущена");
                                            }

                                            SetLabelText(labelService, "Служба запущена");

                                            ChangeButtonState(cbtnService, true);

                                            // Because of the check at 94, the status here is
                                            // Running, so the panel of auto-process controls is
                                            // enabled.
                                            SetControlEnabledState(flowLayoutPanel1, gtnService.Status == ServiceControllerStatus.Running);
                                        }

                                        // start normal or abnormal ussm exchange
                                        if (OptionManager.UsmtExchangeStarted)
                                        {
                                            // When the saved UsmtExchangeStarted flag is set, the
                                            // USMT toggle is shown as running and its handler is
                                            // called with null arguments to resume the exchange.
                                            ChangeButtonState(btnUSMT, true);
                                            SetControlForeColor(gbUSMT, Color.Green);
                                            btnUSMT_CheckedChanged(null, null);
                                        }
                                        else
                                        {
                                            // The USMT exchange is left off and only its visual
                                            // state is set; the handler is not called.
                                            ChangeButtonState(btnUSMT, false);
                                            SetControlForeColor(gbUSMT, Color.Red);
                                        }

                                        // CheckEpguServiceStart must run before
                                        // InitButtonsAndGroupsState. It sets IsStartEPGU from the
                                        // region option, and its errors are logged rather than
                                        // thrown, so the steps after it still run.
                                        CheckEpguServiceStart();
                                        InitButtonsAndGroupsState();

                                        // Запуск автозапроса выплат по начислениям ГИС ГМП
                                        cbtnStarAutoGISGMP_CheckedChanged(null, null);

                                        // Starting USMT information retrieval is the last step of
                                        // a start, after all the button states have been applied.
                                        StartGetUSMTInformation();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure inside the connection block is rethrown with the
                                // full message text. The finally block runs first, and then the
                                // outer catch shows the error.
                                throw new ApplicationException(GetFullMessage(ex));
                            }
                            finally
                            {
                                SetControlEnabledState(cbtnService, true);
                                SetControlEnabledState(panelService, true);
                                sqlConnection.Close();
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // Controls are enabled here as well because this catch also handles
                        // failures that happen before the inner finally is reached, such as a
                        // failed connection constructor.
                        SetControlEnabledState(cbtnService, true);
                        SetControlEnabledState(panelService, true);
                        // The toggle is set back to the not-running state, the reverse of the true
                        // passed after a successful start.
                        ChangeButtonState(cbtnService, false);
                        XtraMessageBox.Show("Ошибка при запуске службы! " + ExceptionHelper.GetFullMessage(exp), "Запуск службы", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }).BeginInvoke(null, null);
            }
            else
            {
                // The stop path mirrors the start path: same query, same lazy ServiceController,
                // and the same re-enable and error handling.
                new ThreadStart(() =>
                {
                    try
                    {
                        using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
                        {
                            var sqlCmd = new SqlCommand("Select TOP 1 ComputerService from [dbo].[DbVersionSet]", sqlConnection);
                            try
                            {
                                sqlConnection.Open();
                                var dt = new DataTable();

                                using (var rdr = sqlCmd.ExecuteReader())
                                {
                                    dt.Load(rdr);
                                }
                                if (dt.Rows.Count > 0)
                                {
                                    foreach (DataRow dr in dt.Rows)
                                    {
                                        gtnService = gtnService ?? new ServiceController("GTNExpertService");
                                        // The stop is attempted only while the service is Running.
                                        // If it is not, the method goes straight to
                                        // ReconnectToServiceThreads.
                                        if (gtnService.Status == ServiceControllerStatus.Running)
                                        {
                                            CheckComputerName(sqlConnection, dr);

                                            gtnService.Stop();
                                            // WaitForStatus with no timeout blocks this pool
                                            // thread until the service reports Stopped.
                                            gtnService.WaitForStatus(ServiceControllerStatus.Stopped);
                                            SetLabelText(labelService, "Служба остановлена");
                                            // The status is read after the wait, so it is normally
                                            // Stopped, and the panel of auto-process controls is
                                            // disabled.
                                            var serviceState = gtnService.Status == ServiceControllerStatus.Running;
                                            SetControlEnabledState(flowLayoutPanel1, serviceState);

                                            gtnService.Close();
                                            ChangeButtonState(cbtnService, false);
                                        }

                                        // This runs for the fetched row whether or not the service
                                        // was running, so the worker threads are aborted on every
                                        // stop request that reaches this point.
                                        ReconnectToServiceThreads();
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw new ApplicationException(GetFullMessage(ex));
                            }
                            finally
                            {
                                SetControlEnabledState(cbtnService, true);
                                SetControlEnabledState(panelService, true);
                                sqlConnection.Close();
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        SetControlEnabledState(cbtnService, true);
                        SetControlEnabledState(panelService, true);
                        // On a failed stop the toggle returns to the running state, because the
                        // service is assumed to still be up.
                        ChangeButtonState(cbtnService, true);
                        XtraMessageBox.Show("Ошибка службы! " + ExceptionHelper.GetFullMessage(exp), "Cлужба", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }).BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Устанавливает статус кнопкам и текст групп
        /// </summary>
        private void InitButtonsAndGroupsState()
        {
            // Each block below follows one pattern: a saved flag sets the button's checked state,
            // and the group turns green when the flag is on and red when it is off. Here
            // isCliskStartGISGMP is cleared before cbtnStarAutoGISGMP is checked.
            if (OptionManager.IsStartAutoQueryGisGmp)
            {
                isCliskStartGISGMP = false;
                SetButtonCheckedState(cbtnStarAutoGISGMP, true);
                ChangeButtonState(cbtnGisGmpEqualse, true);
                SetControlForeColor(gbGisGmp, Color.Green);
            }
            else
            {
                // In the off case cbtnStarAutoGISGMP itself is not changed; only cbtnGisGmpEqualse
                // is unchecked.
                SetButtonCheckedState(cbtnGisGmpEqualse, false);
                SetControlForeColor(gbGisGmp, Color.Red);
            }

            // IsStartAutoQuerySMEV3, UseBackup and IsLoadPaymentForCharges are members of the
            // form, not OptionManager settings. They are read as they currently stand.
            SetButtonCheckedState(btnSmev3Service, IsStartAutoQuerySMEV3);
            SetControlForeColor(gbSmev3, IsStartAutoQuerySMEV3 ? Color.Green : Color.Red);

            SetButtonCheckedState(btnEpguSmev3, OptionManager.EpguSmev3);
            SetControlForeColor(gbEpguSmev3, OptionManager.EpguSmev3 ? Color.Green : Color.Red);

            SetButtonCheckedState(btnBackupService, UseBackup);
            SetControlForeColor(gbBackup, UseBackup ? Color.Green : Color.Red);

            SetButtonCheckedState(btnSlotsService, OptionManager.UseSlots);
            SetControlForeColor(gbSlots, OptionManager.UseSlots ? Color.Green : Color.Red);

            SetButtonCheckedState(btnStartChargeSenderService, OptionManager.IsStartGisGmpChargeSender);
            SetControlForeColor(gbGisGmpChargeSender,
                OptionManager.IsStartGisGmpChargeSender ? Color.Green : Color.Red);

            SetButtonCheckedState(btnNotificationsCleanService, OptionManager.IsNotificationsAutocleanEnabled);
            SetControlForeColor(
                gbNotificationsClean,
                OptionManager.IsNotificationsAutocleanEnabled ? Color.Green : Color.Red);

            SetButtonCheckedState(btnBackupClearService, OptionManager.IsBackupClearEnabled);
            SetControlForeColor(
                gbBackupsClear,
                OptionManager.IsBackupClearEnabled ? Color.Green : Color.Red);

            SetButtonCheckedState(btnSmevLogsCleanService, OptionManager.IsSmevAutocleanEnabled);
            SetControlForeColor(
                gbSmevLogsClean,
                OptionManager.IsSmevAutocleanEnabled ? Color.Green : Color.Red);

            SetButtonCheckedState(btnLoadPaymentForCharges, IsLoadPaymentForCharges);
            SetControlForeColor(gbPaymentForCharges, IsLoadPaymentForCharges ? Color.Green : Color.Red);

            SetButtonCheckedState(cbSendMail, OptionManager.IsStartSendMail);
            SetControlForeColor(gbMailRPGU, OptionManager.IsStartSendMail ? Color.Green : Color.Red);

            // The GEPS and attraction-check flags come from region options read through a
            // short-lived UnitOfWork that uses the admin credentials from OptionManager. It is
            // disposed right after the two options are read.
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
                var regionOptionsDao = new RegionOptionDAO(unitOfWork);
                bool gepsIsStart = regionOptionsDao.GetOptionBoolean(298L);
                SetButtonCheckedState(btnGEPSStart, gepsIsStart);
                SetControlForeColor(gbGEPS, gepsIsStart ? Color.Green : Color.Red);

                var isCheckAttract = regionOptionsDao.GetOptionBoolean(358L);
                SetButtonCheckedState(btnCheckAttr, isCheckAttract);
                // The color reads option 358 again instead of reusing isCheckAttract. Both reads
                // normally give the same value.
                SetControlForeColor(gbCheckAttr, regionOptionsDao.GetOptionBoolean(358L) ? Color.Green : Color.Red);
            }

            //если нет лицензии для ФНС, то ничего не делаем
            if (IsUseLicenceFNS)
            {
                // Without the FNS licence, the FNS button and group keep whatever state they
                // already had.
                SetButtonCheckedState(btnSendFNS, IsStartSendFnsSMEV3);
                SetControlForeColor(gbSendFNS, IsStartSendFnsSMEV3 ? Color.Green : Color.Red);
            }
        }

        /// <summary>
        /// Builds the list of twelve worker-thread fields and tears each one down. Fields that were
        /// never started are null and are skipped inside ReconnectToThread.
        /// </summary>
        private void ReconnectToServiceThreads()
        {
            var threads = new List<Thread>
                {
                    _autoUSMT,
                    _autoBackup,
                    _autoGISGMPPayment,
                    _autoSMEV3Response,
                    _autoEPGU,
                    _autoSMEV3,
                    _autoGISGMPPaymentForCharges,
                    _autoSlots,
                    _autoUSMTInformation,
                    _autoGisGmpChargeSender,
                    _autoSendMail,
                    _autoCheckStatusAttr
                };

            foreach (var thread in threads)
            {
                // Threads are handled one at a time, so each Join finishes before the next thread
                // is aborted.
                ReconnectToThread(thread);
            }
        }

        /// <summary>
        /// Aborts the thread and waits for it to end. Null threads are ignored by the
        /// null-conditional calls.
        /// </summary>
        private void ReconnectToThread(Thread thread)
        {
            try
            {
                // Any exception from Abort or Join is swallowed, so one failing thread does not
                // stop the loop in ReconnectToServiceThreads. The field keeps pointing at the
                // ended thread.
                thread?.Abort();
                thread?.Join();
            }
            catch
            {
            }

        }

        /// <summary>
        /// Reads region option ENABLE_QUERY_FOR_SRG and mirrors it into IsStartEPGU, the EPGU
        /// button and the EPGU group color.
        /// </summary>
        private void CheckEpguServiceStart()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                    var regionOptionsDao = new RegionOptionDAO(unitOfWork);
                    RegionOption RegOpt = regionOptionsDao.Get((long)RegionOptionCodes.ENABLE_QUERY_FOR_SRG);

                    // The flag is true only when the option row exists and its value is exactly
                    // "1". A missing row or any other value gives false.
                    IsStartEPGU = RegOpt != null && RegOpt.ValueData.Equals("1");
                    SetButtonCheckedState(btnEPGUService, IsStartEPGU);

                    SetControlForeColor(gbEPGUMO, (IsStartEPGU) ? Color.Green : Color.Red);
                }
            }
            catch (Exception exception)
            {
                // Errors are written to the "logServerLogs" file in the application data folder
                // instead of being shown. The button and color then keep their previous state.
                SaveMessage(
                    "Ошибка при запуске автозапросов ЕПГУ " + GetFullMessage(exception),
                    "Запуск менеджера",
                    Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

        }

        #endregion

        #region Автозапрос статистики ГЭПС

        /// <summary>
        /// Запуск таймера, отвечающего за статистику ответов по автозапросам ГЭПС
        /// </summary>
        public void StartGetResponseGEPS()
        {
            // Creates the GEPS statistics timer through MyTimer and stores it in _autoGEPS. The
            // outer catch only covers a failure while the timer is being created.
            try
            {
                _autoGEPS = MyTimer(5, () =>
                {
                    try
                    {
                        // StatisticGEPS sets control properties directly, so each tick marshals it
                        // onto the UI thread with Control.Invoke. Invoke waits until it has
                        // finished.
                        Invoke(new Action(() =>
                        {
                            StatisticGEPS();
                        }));
                    }
                    catch (Exception exp)
                    {
                        // Errors from a tick are logged to "logStartGetResponseGEPS" and do not
                        // escape the callback.
                        SaveMessage(
                            GetFullMessage(exp),
                            "StartGetResponseGEPS",
                            Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetResponseGEPS"));
                    }
                });
            }
            catch (Exception exp)
            {
                SaveMessage(
                            GetFullMessage(exp),
                            "StartGetResponseGEPS",
                            Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetResponseGEPS"));
            }
        }

        /// <summary>
        /// Ошибка статистики ГЭПС
        /// </summary>
        public string ErrorMessageGEPS { get; set; }

        /// <summary>
        /// Статистика работы ГЭПС
        /// </summary>
        public void StatisticGEPS()
        {
            // Reads the GEPS row from WindowsGTNExpertServiceState, deserializes its XML column
            // into GEPSStatistics, and copies the values into the labels. It must run on the UI
            // thread.
            using (var sqlConnection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                var sqlCmd = new SqlCommand(
                    string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", WindowsGTNExpertServiceStateConst.GEPS),
                    sqlConnection);
                try
                {
                    sqlConnection.Open();
                    var dt = new DataTable();

                    using (var rdr = sqlCmd.ExecuteReader())
                    {
                        dt.Load(rdr);
                    }

                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Deserialize throws ApplicationException on malformed XML. That
                            // exception lands in the catch below just like a connection failure.
                            var gepsStatictic = Deserialize<GEPSStatistics>((string)dr["XML"]);
                            // The status text is shared by two labels and is shortened by
                            // CheckTextStatusService to about 47 characters followed by "...".
                            statusGEPS.Text =
                                statusGEPSService.Text =
                                    CheckTextStatusService(gepsStatictic.State,
                                        47);

                            labelGEPSLastDate.Text =
                                labelGEPSLastDateService.Text =
                                    string.Format(
                                        "{0:dd.MM.yyyy HH:mm}",
                                        gepsStatictic.LastDate);

                            // A null BeginDate leaves dateStaticGEPS showing its previous text.
                            if (gepsStatictic.BeginDate != null)
                                dateStaticGEPS.Text = string.Format(
                                    "{0:dd.MM.yyyy HH:mm}",
                                    gepsStatictic.BeginDate);

                            labelTotalCountGEPS.Text = gepsStatictic.TotalCount.ToString();
                            labelTotalErrorGEPS.Text = gepsStatictic.TotalErrorCount.ToString();

                            lbGEPSMessageCountCheckup.Text = gepsStatictic.CheckupMessageCount.ToString();
                            lbGEPSMessageCountCertificateBeforeExpire.Text = gepsStatictic.CertificateBeforeExpireMessageCount.ToString();
                            lbGEPSMessageCountCertificateExpired.Text = gepsStatictic.CertificateExpiredMessageCount.ToString();
                            lbGEPSMessageCountNotPaidPenalty.Text = gepsStatictic.PenaltyNotPaidMessageCount.ToString();
                            lbGEPSMessageCountPaidPenalty.Text = gepsStatictic.PenaltPaidMessageCount.ToString();

                            // Zero errors always shows "100%". Otherwise the value is (total −
                            // errors) × 100 / total. For example, 200 messages with 10 errors
                            // gives 190 × 100 / 200 = 95%. A total of 0 is replaced by 1 so the
                            // division cannot fail.
                            if (gepsStatictic.TotalErrorCount == 0)
                            {
                                labelPersentTotalGEPS.Text = "100%";
                            }
                            else
                            {
                                labelPersentTotalGEPS.Text =
                                    ((gepsStatictic.TotalCount - gepsStatictic.TotalErrorCount) * 100 /
                                     (gepsStatictic.TotalCount == 0 ? 1 : gepsStatictic.TotalCount)
                                     ).ToString() + "%";
                            }

                            // The error link is hidden on every refresh and shown again only when
                            // the current statistics carry an error text. ErrorMessageGEPS is
                            // replaced only in that case.
                            linkLabelGEPS.Visible = false;
                            if (!string.IsNullOrWhiteSpace(gepsStatictic.Error))
                            {
                                statusGEPSService.ForeColor = statusGEPS.ForeColor = Color.Red;

                                linkLabelGEPS.Visible = true;
                                ErrorMessageGEPS = gepsStatictic.Error;
                            }
                            else
                            {
                                statusGEPSService.ForeColor = statusGEPS.ForeColor = Color.Green;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // ReSharper disable LocalizableElement
                    tabGEPS.Text = "Статистика работы ГЭПС (Отсутствует подключение к БД!)";
                    // ReSharper restore LocalizableElement
                }


                // Close runs after the try/catch, so it runs whether or not the read succeeded.
                sqlConnection.Close();
            }
        }

        #endregion

        #region Вывод подробной ошибке по СМЭВ 3

        /// <summary>
        /// Each of these link handlers shows the error text stored in its matching ErrorMessage
        /// property when the user clicks the link.
        /// </summary>
        private void linkLabelGisGmp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageGisGmp, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabelSmev3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageSmev3, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabelEpguMO_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageEPGUStatement, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabelLoadPaymentCharge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessagePaymentByCharges, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabelEpguSmev3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageSmev3EPGU, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabelSlots_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageSlots, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void linkLabelInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageReadInformation, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        private void linkLblChargeSenderError_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            XtraMessageBox.Show(ErrorMessageGisGmpChargeSender, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Goes to the GIS GMP charges page inside tabPage5. The Parent check skips the jump when
        /// that page is not attached to a tab control.
        /// </summary>
        private void linkLblCHargeSenderService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (tabPageGisGmpCharges.Parent != null)
                {
                    tabControl1.SelectedTab = tabPage5;
                    tabControl3.SelectedTab = tabPageGisGmpCharges;
                }
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(exp), "Подробнее автозапросы СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        /// <summary>
        /// Deserializes an XML string into T. When xsdPath is given, the XML is validated against
        /// the schema file as it is read. Every failure, including a validation error, becomes an
        /// ApplicationException whose text starts with the deserialization message.
        /// </summary>
        public static T Deserialize<T>(string xmlString, string xsdPath = null) where T : class
        {
            try
            {
                var serializer = new XmlSerializer(typeof(T));
                var stringReader = new StringReader(xmlString);
                XmlReader reader;
                if (xsdPath != null)
                {
                    var schemaSetXsd = new System.Xml.Schema.XmlSchemaSet();
                    // Passing null as the namespace makes XmlSchemaSet use the schema's own
                    // targetNamespace.
                    schemaSetXsd.Add(null, LoadXmlFromFile(xsdPath));

                    var xmlReadeSettings = new XmlReaderSettings();
                    xmlReadeSettings.ValidationType = ValidationType.Schema;
                    xmlReadeSettings.Schemas.Add(schemaSetXsd);
                    // The handler throws at the first validation error, which stops
                    // deserialization and is caught below.
                    xmlReadeSettings.ValidationEventHandler +=
                        xmlReadeSettings_ValidationEventHandler;

                    reader = XmlReader.Create(stringReader, xmlReadeSettings);
                }
                else
                {
                    reader = XmlReader.Create(stringReader);
                }

                // The "as" cast returns null instead of throwing if the deserialized object is not
                // a T.
                return serializer.Deserialize(reader) as T;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при десериализации." + Environment.NewLine + ExceptionHelper.GetFullMessage(ex));
            }
        }

        /// <summary>
        /// Reads the whole file into memory and returns an XmlReader over the text. A missing file
        /// makes File.ReadAllText throw, and Deserialize wraps that error.
        /// </summary>
        public static XmlReader LoadXmlFromFile(string path)
        {
            var xmlSchema = File.ReadAllText(path);
            var stringReader = new StringReader(xmlSchema);
            return XmlReader.Create(stringReader);

        }

        private static void xmlReadeSettings_ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e)
        {
            // Throwing here turns a schema violation into an ApplicationException that carries the
            // validator's message.
            throw new ApplicationException("Неверный формат заявления." + Environment.NewLine + e.Message);
        }

        /// <summary>
        /// Text longer than lenght + 3 characters is cut by GetFirstTillWhitespace and gets "..."
        /// appended. With the default of 47, a 50-character status is shown whole and a
        /// 51-character one is shortened.
        /// </summary>
        public string CheckTextStatusService(string text, int lenght = 47)
        {
            return text.Length > (lenght + 3) ? ReportHelper.GetFirstTillWhitespace(text, lenght) + "..." : text;
        }

        private void linkUsmtInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Goes to tabPage3. Any exception from the switch is shown as an error box.
                tabControl1.SelectedTab = tabPage3;
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(exp), "Подробнее запросы ФГИС УСМТ", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Автоотправка сообщений РПГУ

        /// <summary>
        /// The isSetSendMailSender flag must be true on entry and sender must be non-null, so calls
        /// with a null sender do nothing. The flag is cleared while the button and options are
        /// changed and is set true again on every path, so a re-entrant call during that window
        /// returns without acting.
        /// </summary>
        private void cbSendMail_CheckedChanged(object sender, EventArgs e)
        {
            if (isSetSendMailSender && sender != null)
            {
                isSetSendMailSender = false;
                // Options are reloaded before IsStartSendMail is changed and saved, the same
                // Load-change-Save order used in simpleButtonSaveAutoclean_Click.
                OptionManager.Load(null);

                if (((CheckButton)sender).Checked)
                {
                    try
                    {
                        cbSendMail.Checked = true;
                        cbSendMail.Image = Resources.media_stop;
                        cbSendMail.Text = "Остановить";
                        gbMailRPGU.ForeColor = Color.Green;
                        OptionManager.IsStartSendMail = true;
                        OptionManager.Save();
                        isSetSendMailSender = true;
                        // StartSendMail runs only after the option is saved and the guard flag is
                        // restored.
                        StartSendMail();
                    }
                    catch (Exception exp)
                    {
                        isSetSendMailSender = true;
                        XtraMessageBox.Show("Ошибка запуска отправки уведомлений РПГУ" + ExceptionHelper.GetFullMessage(exp), "Запуск отправки Уведомлений РПГУ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    try
                    {
                        cbSendMail.Checked = false;
                        cbSendMail.Image = Resources.media_play_green;
                        cbSendMail.Text = "Запустить";
                        gbMailRPGU.ForeColor = Color.Red;
                        OptionManager.IsStartSendMail = false;
                        OptionManager.Save();
                        isSetSendMailSender = true;

                        // The mail thread is aborted and then joined on the UI thread, so the form
                        // waits until it ends. The field still points at the ended thread
                        // afterward.
                        if (_autoSendMail != null)
                        {
                            _autoSendMail.Abort();
                            _autoSendMail.Join();
                        }
                    }
                    catch (Exception exp)
                    {
                        isSetSendMailSender = true;
                        XtraMessageBox.Show("Ошибка остановки отправки уведомлений РПГУ! " + ExceptionHelper.GetFullMessage(exp), "Остановка отправки уведомлений РПГУ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        #endregion

        #region Очистка уведомлений

        /// <summary>
        /// Saves the notification-cleanup settings from the editors after reloading OptionManager.
        /// The next-run label is refreshed only after a successful save.
        /// </summary>
        private void simpleButtonSaveAutoclean_Click(object sender, EventArgs e)
        {

            try
            {
                OptionManager.Load(null);

                OptionManager.IsNotificationsAutocleanEnabled = checkNotificationsAutoclean.Checked;
                // Casting the spin-edit values to long drops any fractional part. The age and the
                // period are stored as whole numbers.
                OptionManager.NotificationsAutocleanAge = (long)spinEditNotificationsAutocleanAge.Value;
                OptionManager.PeriodNotificationsClean = (long)spinEditNotificationsCleanPeriod.Value;
                OptionManager.NextNotificationsAutocleanDate = dateTimePicker5.Value;

                OptionManager.Save();

                XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек Очистки уведомлений", MessageBoxButtons.OK, MessageBoxIcon.Information);

                labelNextNotificationsCleanDateService.Text =
                    string.Format(
                        "{0:dd.MM.yyyy HH:mm}",
                        OptionManager.NextNotificationsAutocleanDate);
            }
            catch (Exception exp)
            {
                // A failed save is only logged to "logServerLogs", so the user sees no
                // confirmation and no error box.
                SaveMessage(
                    "Ошибка при сохранении настроек Очистки уведомлений! " + ExceptionHelper.GetFullMessage(exp),
                    "Запуск менеджера",
                    Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

        }

        /// <summary>
        /// Инициализирует очистку уведомлений
        /// </summary>
        private void InitNotificationsAutocleaner()
        {
            try
            {
                // The cleaner is built on a NotificationDAO over a new UnitOfWork, and that
                // UnitOfWork is not disposed here. On failure the error is logged and
                // notificationsAutocleaner keeps its previous value.
                var notificationDao = new NotificationDAO(new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                    OptionManager.AdminPassword));

                notificationsAutocleaner = new OutdatedEntitiesCleaner(notificationDao);
            }
            catch (Exception exp)
            {
                SaveMessage(
                    "Ошибка при инициализации Очистки уведомлений! " + ExceptionHelper.GetFullMessage(exp),
                    "Запуск менеджера",
                    Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }
        }

        /// <summary>
        /// Инициализирует очистку логов СМЭВ
        /// </summary>
        private void InitSmevLogsAutocleaner()
        {
            try
            {
                // Same construction as the notification cleaner, but using SMEVLogDAO. Failures
                // here are shown in a warning box instead of being logged.
                var smevDao = new SMEVLogDAO(new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                    OptionManager.AdminPassword));

                smevLogsAutocleaner = new OutdatedEntitiesCleaner(smevDao);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show("Ошибка при инициализации Очистки логов СМЭВ! " + ExceptionHelper.GetFullMessage(exp), "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Обновляет статистику уведомлений, которые могут быть очищены
        /// </summary>
        private void RefreshNotificationsStatistics()
        {
            // When NotificationsAutocleaner is null, the whole expression is null and the label
            // receives null instead of a count.
            notificationsNumber.Text = NotificationsAutocleaner?.GetEntitiesCount().ToString();
        }

        /// <summary>
        /// Обновляет статистику логов СМЭВ, которые могут быть очищены
        /// </summary>
        private void RefreshSmevLogsStatistics()
        {
            // Same null handling as RefreshNotificationsStatistics, applied to the SMEV log count.
            smevLogsNumber.Text = SmevLogsAutocleaner?.GetEntitiesCount().ToString();
        }

        #endregion

        /// <summary>
        /// Asks the user to confirm, showing the saved age in days, then deletes notifications
        /// older than that age and refreshes the count.
        /// </summary>
        private void simpleButton3_Click_1(object sender, EventArgs e)
        {
            if (XtraMessageBox.Show($"Вы хотите очистить уведомления старше {OptionManager.NotificationsAutocleanAge} дней?", "Внимание!", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
            {
                return;
            }

            // If NotificationsAutocleaner is null, nothing is cleared, but the statistics refresh
            // below still runs.
            NotificationsAutocleaner?.ClearOutdatedEntities(OptionManager.NotificationsAutocleanAge);
            RefreshNotificationsStatistics();
        }
    }
}
