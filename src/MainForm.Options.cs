/*
 * Shows the GEPS, SMS and SMEV option controls for a region, reflects the state of a Windows
 * service on the machine recorded in the database, saves option values, and starts periodic
 * background work. The option properties and save methods all follow the same sequence on
 * OptionManager: Load(null), assign, then a single Save. Periodic jobs run on threads from MyTimer
 * or ScheduledReportTimer, which sleep and then call a delegate in an endless loop. Each of those
 * threads is added to threadList so it can be found later. Background code reaches controls
 * through Invoke, so the form's handle must exist before those calls run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.IO;
using IS.GTNExpert.DAL.Common;
using System.ServiceProcess;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using DevExpress.XtraGrid.Columns;
using System.Security.Permissions;
using System.Xml.Schema;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using SMEVServiceLicense;

namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        #region Отображение тегов СМЭВ для разных регионов
        /// <summary>
        /// Сделать плановые проверки по дням видимыми или нет
        /// </summary>
        /// <param name="visibility">Видимость</param>
        private void SetGEPSCheckupByDaysVisibility(bool visibility)
        {
            // Checkbox, spin edit and label of both numbered rows change together, so a row is
            // never left partly visible.
            chbGEPSSendCheckupByDays1.Visible = visibility;
            seGEPSSendCheckupByDays1.Visible = visibility;
            lbGEPSSendCheckupByDays1.Visible = visibility;
            chbGEPSSendCheckupByDays2.Visible = visibility;
            seGEPSSendCheckupByDays2.Visible = visibility;
            lbGEPSSendCheckupByDays2.Visible = visibility;
        }

        /// <summary>
        /// Сделать аттестаты по дням видимыми или нет
        /// </summary>
        /// <param name="visibility">Видимость</param>
        private void SetGEPSCertificateByDaysVisibility(bool visibility)
        {
            // Same pattern as the checkup rows. SetGEPSVisibility calls this with false first and
            // with true only when the configuration groups contain CertificateByDays.
            chbGEPSSendCertificateByDays1.Visible = visibility;
            seGEPSSendCertificateByDays1.Visible = visibility;
            lbGEPSSendCertificateByDays1.Visible = visibility;
            chbGEPSSendCertificateByDays2.Visible = visibility;
            seGEPSSendCertificateByDays2.Visible = visibility;
            lbGEPSSendCertificateByDays2.Visible = visibility;
        }

        /// <summary>
        /// Сделать плановые проверки видимыми или нет
        /// </summary>
        /// <param name="visibility">Видимость</param>
        private void SetGEPSCheckupVisibility(bool visibility)
        {
            // Covers only the two plain checkup checkboxes; the by-days rows have their own
            // setter.
            chbGEPSSendCheckup.Visible = visibility;
            chbGEPSSendCheckupExpired.Visible = visibility;
        }

        /// <summary>
        /// Сделать аттестаты видимыми или нет
        /// </summary>
        /// <param name="visibility">Видимость</param>
        private void SetGEPSCertificateVisibility(bool visibility)
        {
            // Covers only the two plain certificate checkboxes; the by-days rows are switched
            // separately.
            chbGEPSSendCertificateBeforeExpire.Visible = visibility;
            chbGEPSSendCertificateExpired.Visible = visibility;
        }

        /// <summary>
        /// Видимость отображения свойств по ГЭПС
        /// </summary>
        /// <param name="regionCode">Код региона</param>
        private void SetGEPSVisibility(int regionCode)
        {
            //Первоначально скрыть всё
            gbGEPS.Visible = false;
            // Everything is reset first, so a second call for another region leaves nothing
            // visible from the earlier call. Clearing Parent detaches the tab page from its tab
            // control, which removes its tab; the page is put back by setting Parent to
            // tabControl3 again.
            tabGEPS.Visible = false;
            tabGEPS.Parent = null;
            tabSms.Visible = false;
            tabSms.Parent = null;
            gbGEPSCheckup.Visible = false;
            gbGEPSCertificate.Visible = false;
            gbGEPSAdmViolation.Visible = false;
            gbGEPSSmev.Visible = false;
            gbGEPSSms.Visible = false;
            // Both the plain and by-days rows start hidden; each configured group below turns on
            // only its own set.
            SetGEPSCheckupByDaysVisibility(false);
            SetGEPSCheckupVisibility(false);
            SetGEPSCertificateByDaysVisibility(false);
            SetGEPSCertificateVisibility(false);
            //В региональных настройках для сервиса включено использование СМЭВ
            if (SMEVServiceLicense.AllowUseSMEV.ListGEPS.Contains(regionCode))
            {
                // Reached only when the region code is in the licensed GEPS list. Otherwise all
                // GEPS and SMS controls stay hidden.
                gbGEPS.Visible = true;
                tabGEPS.Visible = true;
                tabGEPS.Parent = tabControl3;
                //Конфигурации
                var gepsConfiguration = GEPSConfiguration.GetGEPSConfiguration(regionCode);
                //Аттестаты
                if (gepsConfiguration.Groups.Contains(GEPSNotificationTypesEnum.Certificate))
                {
                    // Certificate and CertificateByDays both show gbGEPSCertificate, and each adds
                    // only its own controls. For example, a configuration holding only
                    // CertificateByDays shows the group box with just the two by-days rows.
                    gbGEPSCertificate.Visible = true;
                    SetGEPSCertificateVisibility(true);
                }
                //Аттестаты по дням
                if (gepsConfiguration.Groups.Contains(GEPSNotificationTypesEnum.CertificateByDays))
                {
                    gbGEPSCertificate.Visible = true;
                    SetGEPSCertificateByDaysVisibility(true);
                }
                //Адм. правонарушения
                if (gepsConfiguration.Groups.Contains(GEPSNotificationTypesEnum.Decree))
                {
                    // Decree has no sub-controls to toggle; only its group box is shown.
                    gbGEPSAdmViolation.Visible = true;
                }
                //Плановые
                if (gepsConfiguration.Groups.Contains(GEPSNotificationTypesEnum.Checkup))
                {
                    // Checkup and CheckupByDays share gbGEPSCheckup, in the same way as the two
                    // certificate groups above.
                    gbGEPSCheckup.Visible = true;
                    SetGEPSCheckupVisibility(true);
                }
                //Плановые по дням
                if (gepsConfiguration.Groups.Contains(GEPSNotificationTypesEnum.CheckupByDays))
                {
                    // The group box may already be visible from Checkup; setting it again has no
                    // extra effect.
                    gbGEPSCheckup.Visible = true;
                    SetGEPSCheckupByDaysVisibility(true);
                }
                //ЕПГУ
                if (gepsConfiguration.Adapters.Contains(GEPSAdapterTypeEnum.Email))
                {
                    // The Email adapter and the SMEV3 adapter below both show gbGEPSSmev, so
                    // either one is enough.
                    gbGEPSSmev.Visible = true;
                }
                //SMS
                if (gepsConfiguration.Adapters.Contains(GEPSAdapterTypeEnum.Sms))
                {
                    // The SMS tab is reattached to tabControl3 only for the Sms adapter, in the
                    // same way as tabGEPS.
                    tabSms.Visible = true;
                    tabSms.Parent = tabControl3;
                    gbGEPSSms.Visible = true;
                }
                //СМЭВ3
                if (gepsConfiguration.Adapters.Contains(GEPSAdapterTypeEnum.SMEV3))
                {
                    // Same group box as the Email adapter.
                    gbGEPSSmev.Visible = true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets up the service panel. It enables the panel only when this computer's name equals
        /// ComputerService in DbVersionSet and a service named GTNExpertService exists; in that
        /// case the panel reflects whether that service is running. It then loads the SMEV3 period
        /// settings and the forecast. The service status is applied through Invoke after waiting
        /// for the handle.
        /// </summary>
        public void ServicePanelEnabled()
        {
            // Chained assignment hides all eight links at once. StatisticEPGUStatement may show
            // linkLabelEpguMO and linkLabelGisGmp again later.
            linkLabelGisGmp.Visible =
            linkLabelSmev3.Visible =
            linkLabelInformation.Visible =
            linkLabelEpguMO.Visible =
            linkLabelEpguSmev3.Visible =
            linkLabelLoadPaymentCharge.Visible =
            linkLabelSlots.Visible =
            linkLblChargeSenderError.Visible = false;

            // These two links are hidden here as well and are not shown again in this method.
            linkLabelGEPS.Visible = linkLabelNotificationsClean.Visible = false;

            // tmp becomes true only when a row's ComputerService equals Environment.MachineName
            // exactly. String == is ordinal and case-sensitive, so "SRV01" and "srv01" do not
            // match.
            var tmp = false;
            using (var cn = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            using (var cmdTmp = new SqlCommand("Select TOP 1 ComputerService from [dbo].[DbVersionSet]", cn))
            {
                try
                {
                    // If the connection or query fails, the error is logged under the logService
                    // folder and tmp stays false, so the panel ends up disabled.
                    cn.Open();
                    var t = new DataTable();
                    using (var r = cmdTmp.ExecuteReader())
                        t.Load(r);

                    // TOP 1 limits the result to at most one row. The loop only has to handle zero
                    // or one row.
                    if (t.Rows.Count > 0)
                        foreach (DataRow row in t.Rows)
                        {
                            // A DBNull value becomes null and is then skipped by IsNullOrEmpty, so
                            // an unset column never matches.
                            var machineName = row.IsNull("ComputerService") ? null : row["ComputerService"].ToString();
                            if (!String.IsNullOrEmpty(machineName))
                                if (Environment.MachineName == machineName)
                                    tmp = true;
                        }
                }
                catch (Exception ex)
                {
                    SaveMessage("Ошибка при загрузке панели службы: " + GetFullMessage(ex), "Загрузка панели службы", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logService"));
                }
                finally
                {
                    // The using blocks would dispose the connection anyway. The explicit Close in
                    // finally ends the connection even when the load fails.
                    cn.Close();
                }
            }

            if (tmp)
            {
                var isService = false;
                // Reading DisplayName throws InvalidOperationException when no service with that
                // name is installed. isService is set only if the read succeeds.
                var serviceTest = new ServiceController("GTNExpertService");
                try
                {
                    var name = serviceTest.DisplayName;
                    isService = true;
                }
                catch (InvalidOperationException)
                {
                }
                finally
                {
                    // The probe controller is released whether or not the service exists; a new
                    // controller is created below for the status query.
                    serviceTest.Close();
                }
                if (isService)
                {
                    try
                    {
                        // The controller is captured by the lambda, and its Status is read on the
                        // UI thread inside Invoke.
                        var sc = new ServiceController("GTNExpertService");
                        // Invoke needs a created window handle. The loop spins until the form has
                        // one, so this code can run before the form is shown.
                        while (!IsHandleCreated)
                        {
                        }
                        Invoke(new Action(() =>
                            {
                                // The single Status read drives the label text, the panel's
                                // Enabled state and cbtnService.Checked. The handler is then
                                // called directly with null sender and args, so it runs for this
                                // state and must accept nulls.
                                var flag = sc.Status == ServiceControllerStatus.Running;

                                labelService.Text = flag ? "Служба запущена" : "Служба остановлена";
                                flowLayoutPanel1.Enabled = cbtnService.Checked = flag;
                                ChangeButtonState(cbtnService, flag);
                                cbtnService_CheckedChanged(null, null);
                            }));
                    }
                    catch (Exception ex)
                    {
                        SaveMessage("Ошибка при загрузке статуса службы: " + GetFullMessage(ex), "Загрузка статуса службы", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logService"));
                    }
                }
            }
            else
            {
                // When this is not the service computer, only the panel is disabled. The same wait
                // for the handle comes before Invoke.
                while (!IsHandleCreated)
                {
                }
                Invoke(new Action(() =>
                {
                    flowLayoutPanel1.Enabled = false;
                }));

            }

            // Runs on every path, including after a logged failure. The three SMEV3 periods come
            // straight from OptionManager, and the forecast label comes from CountSMEV3QueryInDay.
            periodQuerySMEV3se.Value = OptionManager.PeriodQuerySMEV3;
            periodQueryEmptySMEV3se.Value = OptionManager.PeriodQueryEmptySMEV3;
            periodQueryErrorSMEV3se.Value = OptionManager.PeriodQueryErrorSMEV3;
            lForecastCountQueriesSMEV3.Text = CountSMEV3QueryInDay.ToString();
        }

        /// <summary>
        /// The setter is private, so the view model can only be assigned from inside MainForm.
        /// </summary>
        public IS.GTNExpert.UI.Common.ViewModels.ScheduledReportDataControlViewModel ScheduledReportDataViewModel { get; private set; }

        /// <summary>
        /// Запускаем синхронизацию с файловым сервером
        /// </summary>
        public void LoadSyncFileServerDownload()
        {
            // The worker object receives a reference to the form and a 10-second period, and is
            // passed as the argument of backgroundWorker2's DoWork. RunWorkerAsync throws if that
            // worker is still busy, so this must not be called again while it runs.
            _syncFileServerDownload = new SyncFileServerDownload(this);
            _syncFileServerDownload.periodInSeconds = 10;
            backgroundWorker2.RunWorkerAsync(_syncFileServerDownload);
        }

        public void LoadSyncFileServerUpload()
        {
            // Same setup as the download sync, using backgroundWorker3 and its own upload object.
            _syncFileServerUpload = new SyncFileServerUpload(this);
            _syncFileServerUpload.periodInSeconds = 10;
            backgroundWorker3.RunWorkerAsync(_syncFileServerUpload);
        }

        public void LoadInformationForSiteUpload()
        {
            // Same setup again, using backgroundWorker4.
            _informationForSiteUpload = new InformationForSiteUpload(this);
            _informationForSiteUpload.periodInSeconds = 10;
            backgroundWorker4.RunWorkerAsync(_informationForSiteUpload);
        }

        private void RestartScheduleReportThread()
        {
            // Only an explicit true restarts the thread; null or false does nothing.
            // SingleOrDefault throws if two threads share the name. Removing the old thread before
            // starting the new one keeps at most one thread with that name in threadList.
            if (IsScheduledReportEnabled == true)
            {
                var threadRes = threadList.Where(x => x.Name == "ScheduleReportThread").SingleOrDefault();
                if (threadRes != null)
                {
                    threadRes.Abort();
                    threadList.Remove(threadRes);
                }
                // 300 seconds gives a tick every five minutes. Exceptions from SendReports are
                // swallowed inside each spawned thread, so a failed run does not stop later ticks.
                ScheduledReportTimer(300, () => { try { SendReports(); } catch { } });
            }
        }

        #region Доп. опции
        /// <summary>
        /// The getter reads OptionManager directly with no reload. The setter writes only when the
        /// value differs. For a nullable bool, tmp != stored already covers the null case: null
        /// against false writes, null against null does not.
        /// </summary>
        public bool? IsScheduledReportEnabled
        {
            get
            {
                return OptionManager.IsScheduledReportsEnabled;
            }
            set
            {
                bool? tmp = value;
                if ((tmp == null && OptionManager.IsScheduledReportsEnabled != null)
                    || (tmp != OptionManager.IsScheduledReportsEnabled))
                {
                    OptionManager.Load(null);
                    OptionManager.IsScheduledReportsEnabled = value;
                    OptionManager.Save();
                }
            }
        }

        /// <summary>
        /// String != compares by value, so assigning the same text does not trigger a reload or
        /// save.
        /// </summary>
        public string SMTPServer
        {
            get
            {
                return OptionManager.SMTPServer;
            }
            set
            {
                if (value != OptionManager.SMTPServer)
                {
                    OptionManager.Load(null);
                    OptionManager.SMTPServer = value;
                    OptionManager.Save();
                }
            }
        }
        /// <summary>
        /// Same nullable comparison as IsScheduledReportEnabled. Setting 25 when 25 is stored does
        /// nothing, and setting null over 25 saves.
        /// </summary>
        public int? SMTPPort
        {
            get
            {
                return OptionManager.SMTPPort;
            }
            set
            {
                int? tmp = value;
                if ((tmp == null && OptionManager.SMTPPort != null)
                    || (tmp != OptionManager.SMTPPort))
                {
                    OptionManager.Load(null);
                    OptionManager.SMTPPort = value;
                    OptionManager.Save();
                }
            }
        }
        /// <summary>
        /// Same compare, reload, assign and save sequence as SMTPServer.
        /// </summary>
        public string SMTPPassword
        {
            get
            {
                return OptionManager.SMTPPassword;
            }
            set
            {
                if (value != OptionManager.SMTPPassword)
                {
                    OptionManager.Load(null);
                    OptionManager.SMTPPassword = value;
                    OptionManager.Save();
                }
            }
        }
        /// <summary>
        /// Same compare, reload, assign and save sequence as SMTPServer.
        /// </summary>
        public string SMTPEmail
        {
            get
            {
                return OptionManager.SMTPEmail;
            }
            set
            {
                if (value != OptionManager.SMTPEmail)
                {
                    OptionManager.Load(null);
                    OptionManager.SMTPEmail = value;
                    OptionManager.Save();
                }
            }
        }
        /// <summary>
        /// Non-nullable bool, so a plain inequality decides whether to save.
        /// </summary>
        public bool SMTPUseSSL
        {
            get
            {
                return OptionManager.SMTPUseSSL;
            }
            set
            {
                if (value != OptionManager.SMTPUseSSL)
                {
                    OptionManager.Load(null);
                    OptionManager.SMTPUseSSL = value;
                    OptionManager.Save();
                }
            }
        }
        #endregion

        #region ЕПГУ
        /// <summary>
        /// Запускаем автоматическую выгрузку ЕПГУ, если настройки совпадают :)
        /// </summary>
        public void StartEPGU()
        {
            // A failure anywhere, including opening the unit of work, is logged with the tag
            // StartEPGU. The inner tags StartEPGU1 and StartEPGU2 separate failures while setting
            // up the timer from failures on a tick.
            try
            {
                using (UnitOfWork Worker = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                   OptionManager.AdminPassword))
                {
                    // IsStartEPGU is true only when the option row exists and its ValueData is
                    // exactly "1". A missing row leaves it false instead of throwing.
                    var option = new RegionOptionDAO(Worker).Get((long)RegionOptionCodes.ENABLE_QUERY_FOR_SRG);
                    IsStartEPGU = option != null && option.ValueData == "1";
                    if (IsStartEPGU)
                    {
                        // .Value throws when the inspectorate has no region code; the outer catch
                        // logs that. The code is narrowed to byte before being stored in
                        // Current.RegionCode.
                        Current.RegionCode = (byte)new InspectorateDAO(Worker).GetByCode().RegionCode.Value;
                        //Для Московской области
                        if (Current.RegionCode == 50 && new RegionOptionDAO(new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                           OptionManager.AdminPassword)).Get(49L).ValueData == "1")
                        {
                            // Entered only for region code 50, and only when region option 49 also
                            // holds "1". That option is read through a separate unit of work
                            // created in the condition.
                            try
                            {
                                // The spin edit shows the stored EPGU period, but the timer below
                                // uses a fixed 10 seconds.
                                periodQueryEPGUse.Value = OptionManager.PeriodQueryEPGU;
                                _autoEPGU = MyTimer(10, () =>
                                        {
                                            try
                                            {
                                                // StatisticEPGUStatement touches controls, so it
                                                // runs on the UI thread. An exception thrown inside
                                                // comes back through Invoke, is logged as
                                                // StartEPGU2, and the timer loop goes on.
                                                Invoke(new Action(() =>
                                                    {
                                                        StatisticEPGUStatement();
                                                    }));
                                            }
                                            catch (Exception ex)
                                            {
                                                SaveMessage(GetFullMessage(ex), "StartEPGU2", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartEPGU"));
                                            }
                                        });
                            }
                            catch (Exception ex)
                            {
                                SaveMessage(GetFullMessage(ex), "StartEPGU1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartEPGU"));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SaveMessage(GetFullMessage(ex), "StartEPGU", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartEPGU"));
            }
        }
        /// <summary>
        /// Ошибка ЕПГУ при работе со статментами (подтверждение приема заявлений и приостановке)
        /// </summary>
        public string ErrorMessageEPGUStatement { get; set; }
        /// <summary>
        /// Получаем значения из таблицы WindowsGTNExpertServiceState для ЕПГУ
        /// </summary>
        public void StatisticEPGUStatement()
        {
            // Called every 10 seconds from the StartEPGU timer through Invoke, so it runs on the
            // UI thread. It reads the XML state stored under the EPGU id and deserializes it into
            // EPGUStatistics. It then fills the date, count, error and percentage labels and
            // colours the status labels.
            using (SqlConnection cn = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                SqlCommand cmdSelect = new SqlCommand(String.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}",
                    WindowsGTNExpertServiceStateConst.EPGU), cn);
                try
                {
                    cn.Open();
                    DataTable t = new DataTable();
                    using (SqlDataReader r = cmdSelect.ExecuteReader())
                        t.Load(r);

                    // Each row is handled the same way, so with several rows the last one decides
                    // what the labels show.
                    if (t.Rows.Count > 0)
                    {
                        foreach (DataRow row in t.Rows)
                        {
                            Int32 totalError = 0;
                            Int32 totalCount = 0;
                            // Deserialize is generic; the cast repeats its type.
                            EPGUStatistics tmp = (EPGUStatistics)Deserialize<EPGUStatistics>((string)row["XML"]);
                            string statusEPGUstring = tmp.State;
                            // Both dates use day.month.year with 24-hour hours and minutes.
                            // LastDate goes to two labels at once.
                            labelEPGULastDate.Text = labelEPGULastDateService.Text = String.Format("{0:dd.MM.yyyy HH:mm}", tmp.LastDate);
                            dateStaticEPGU.Text = String.Format("{0:dd.MM.yyyy HH:mm}", tmp.BeginDate);
                            totalCount = Convert.ToInt32(tmp.TotalCount);
                            labelTotalCountEPGU.Text = totalCount.ToString();
                            totalError = Convert.ToInt32(tmp.TotalErrorCount); ;
                            labelTotalErrorEPGU.Text = totalError.ToString();
                            EPGUOneProcedura.Text = tmp.ProceduraOneEPGU.ToString();
                            // With no errors the label is fixed at "100%". Otherwise integer
                            // division truncates the success share: 200 total with 10 errors gives
                            // 95, and 3 total with 1 error gives 66.
                            if (totalError == 0)
                            {
                                labelPersentTotalEPGU.Text = "100%";
                            }
                            else
                            {
                                labelPersentTotalEPGU.Text = ((totalCount - totalError) * 100 / totalCount).ToString();
                            }
                            //Если ошибка, то включаем ссылку "МО" для просмотра в каких заявлениях
                            //были ошибки
                            linkLabelEpguMO.Visible = false;
                            // Matching ignores case and looks for a substring. Text containing
                            // "получено" is tested first, so a status holding both words turns
                            // green. The stem "ошибк" matches any inflected form of the word.
                            if (statusEPGUstring.ToLower().Contains("получено"))
                            {
                                statusEPGUService.ForeColor = statusEPGU.ForeColor = statusSMEV3.ForeColor = System.Drawing.Color.Green;
                            }
                            else if (statusEPGUstring.ToLower().Contains("ошибк"))
                            {
                                // Only the error branch shows the two links and copies Error into
                                // ErrorMessageEPGUStatement. A later successful status does not
                                // clear that message.
                                statusEPGUService.ForeColor = statusEPGU.ForeColor = statusSMEV3.ForeColor = System.Drawing.Color.Red;
                                linkLabelEpguMO.Visible = true;
                                linkLabelGisGmp.Visible = true;
                                if (tmp.Error != null)
                                {
                                    ErrorMessageEPGUStatement = tmp.Error;
                                }
                            }
                            else
                            {
                                // The neutral branch resets only two labels, so statusSMEV3 keeps
                                // whatever colour it had before.
                                statusEPGUService.ForeColor = statusEPGU.ForeColor = System.Drawing.Color.Black;
                            }
                            // Both status labels get the same text after it passes through
                            // CheckTextStatusService with 47.
                            statusEPGUService.Text = statusEPGU.Text = CheckTextStatusService(statusEPGUstring, 47);
                        }
                    }
                }
                catch (Exception)
                {
                    // Any failure here (connection, missing column, deserialization or conversion)
                    // only retitles the tab. Labels filled on earlier ticks keep their values.
                    tabPage13.Text = "ЕПГУ (Отсутствует подключение к БД!)";
                }
                cn.Close();
            }
        }
        #endregion

        #region Опции выгрузки
        /// <summary>
        /// Сохранение настроек выгрузки
        /// </summary>
        public void SaveSettings()
        {
            // Does nothing until formInitialized is set, so nothing is written before the form has
            // finished its setup.
            if (formInitialized)
            {
                OptionManager.Load(null);
                OptionManager.FolderUpload = beExportPath.Text;
                OptionManager.NextDateUpload = currentDateTimeNextUpload.Value;
                // Convert.ToInt32 rounds the decimal spin value to the nearest integer, with
                // halves going to even: 2.5 becomes 2 and 3.5 becomes 4.
                OptionManager.PeriodUpload = Convert.ToInt32(spinEditPeriodUpload.Value);
                // Indexes 0, 1 and 2 map to Hour, Day and Week. Any other index, such as -1 with
                // nothing selected, keeps the interval already stored.
                if (cbIntervalTypeUpload.SelectedIndex == 0)
                {
                    OptionManager.IntervalTypeUpload = "Hour";
                }
                if (cbIntervalTypeUpload.SelectedIndex == 1)
                {
                    OptionManager.IntervalTypeUpload = "Day";
                }
                if (cbIntervalTypeUpload.SelectedIndex == 2)
                {
                    OptionManager.IntervalTypeUpload = "Week";
                }
                OptionManager.UseUpload = cbUseUpload.Checked;
                OptionManager.OptimizeDownload = ceOptimize.Checked;

                OptionManager.NextDateDownload = currentDateTimeNextDownload.Value;
                OptionManager.PeriodDownload = Convert.ToInt32(spinEditPeriodDownload.Value);
                OptionManager.FolderDownload = beImportPath.Text;
                if (cbIntervalTypeDownload.SelectedIndex == 0)
                {
                    OptionManager.IntervalTypeDownload = "Hour";
                }
                if (cbIntervalTypeDownload.SelectedIndex == 1)
                {
                    OptionManager.IntervalTypeDownload = "Day";
                }
                if (cbIntervalTypeDownload.SelectedIndex == 2)
                {
                    OptionManager.IntervalTypeDownload = "Week";
                }

                OptionManager.UseDownload = cbUseDownload.Checked;

                OptionManager.PanelUseSchedule = PanelUseScheduleCheck.Checked;
                OptionManager.PanelNextDateDownload = PanelNextDateDownloadEdit.Value;
                OptionManager.PanelPeriodDownload = Convert.ToInt32(PanelPeriodDownloadEdit.Value);
                // The panel schedule maps only Hour and Day. Index 2 or higher keeps the previous
                // stored value.
                if (PanelIntervalTypeDownloadEdit.SelectedIndex == 0)
                {
                    OptionManager.PanelIntervalTypeDownload = "Hour";
                }
                if (PanelIntervalTypeDownloadEdit.SelectedIndex == 1)
                {
                    OptionManager.PanelIntervalTypeDownload = "Day";
                }
                // One Save after every assignment writes all the changes together.
                OptionManager.Save();
            }
        }

        public void SaveSettingsEPGU()
        {
            // Same guard and pattern as SaveSettings, limited to the EPGU fields.
            if (formInitialized)
            {
                OptionManager.Load(null);
                OptionManager.EPGUUrl = tbEPGUUrl.Text;
                OptionManager.EPGUNextDateUpload = currentDateEPGUTimeNextUpload.Value;
                OptionManager.EPGUPeriodUpload = Convert.ToInt32(spinEditEPGUPeriodUpload.Value);
                // Same index mapping to Hour, Day and Week as the upload interval; any other index
                // keeps the stored value.
                if (cbEPGUIntervalTypeUpload.SelectedIndex == 0)
                {
                    OptionManager.EPGUIntervalTypeUpload = "Hour";
                }
                if (cbEPGUIntervalTypeUpload.SelectedIndex == 1)
                {
                    OptionManager.EPGUIntervalTypeUpload = "Day";
                }
                if (cbEPGUIntervalTypeUpload.SelectedIndex == 2)
                {
                    OptionManager.EPGUIntervalTypeUpload = "Week";
                }
                OptionManager.EPGUUseGraphic = cbEPGUUseGraphic.Checked;
                OptionManager.Save();
            }
        }
        #endregion

        /// <summary>
        /// Обновить данные на главной форме
        /// </summary>
        private void RefreshMainForm()
        {
            // Reads OptionManager as it is, without a reload. The backup date is shown as
            // day.month.year only.
            labelBaseName.Text = OptionManager.DatabaseName;
            labelServerName.Text = OptionManager.ServerName;
            labelPeriodBackupMainForm.Text = OptionManager.PeriodBackup.ToString();
            labelNextBackupDateMainForm.Text = String.Format("{0:dd.MM.yyyy}", OptionManager.NextDateBackup);
        }

        #region Блок работы с грид-контролом
        /// <summary>
        /// Метод, возвращающий отсортированный список колонок
        /// </summary>
        /// <param name="gridControl">Грид</param>
        /// <returns>Отсортированный лист</returns>
        private List<GridColumn> GetSortedVisibleColumns(DevExpress.XtraGrid.GridControl gridControl)
        {
            // Expects DefaultView to be a GridView, because the as cast gives null for any other
            // view type. Columns come back ordered by VisibleIndex ascending, which is left to
            // right on screen.
            return (gridControl.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView).VisibleColumns.OfType<GridColumn>().OrderBy(x => x.VisibleIndex).ToList();
        }
        /// <summary>
        /// Локальный делегат для таймера
        /// </summary>
        private delegate void MyDelegateForTimer();
        /// <summary>
        /// Простой таймер с глобальным делегатом
        /// </summary>
        /// <param name="seconds">Время таймера в секудной</param>
        /// <param name="method">Метод, который подаётся в таймер для вызова</param>
        private Thread MyTimer(int seconds, MyDelegateForTimer method)
        {
            try
            {
                // The loop sleeps before each call, so with 10 seconds the first call comes after
                // about 10 seconds. The gap between calls is the sleep plus the call's own run
                // time. Callers wrap their work in try/catch, because an exception escaping method
                // would leave the loop. If creating or starting the thread fails, null is
                // returned.
                var tmp = new Thread(() =>
                {
                    //Каждые N секунд запускать исполнение метода таймера
                    while (true)
                    {
                        Thread.Sleep(seconds * 1000);
                        method();
                    }
                });
                // Added to threadList before Start so other code can find the thread later.
                threadList.Add(tmp);
                tmp.Start();
                return tmp;
            }
            catch
            {
                return null;
            }
        }

        #region Отчеты

        private Thread ScheduledReportTimer(int seconds, ThreadStart method)
        {
            try
            {
                // Each tick starts a new thread for method instead of calling it inline. A slow
                // run does not delay the next tick, and runs can overlap.
                var tmp = new Thread(() =>
                    {
                        while (true)
                        {
                            Thread.Sleep(seconds * 1000);
                            new Thread(method).Start(); 
                        }
                    });
                // The name is set before Start. RestartScheduleReportThread finds and replaces the
                // thread by this exact name.
                tmp.Name = "ScheduleReportThread";
                threadList.Add(tmp);
                tmp.Start();
                return tmp;
            }
            catch
            {
                return null;
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// Вычисляем, сколько будет запросов в сутки при текущих настройках
        /// </summary>
        public decimal CountGISGMPQueryInDay
        {
            // The formula is ((60 × PeriodQueryBackGISGMP / count) × 5 × (3600 /
            // PeriodQueryGISGMP)) × 24, with count parsed from region option 80. For example, back
            // period 10, count 5 and period 60 give 120 × 5 × 60 × 24 = 864000. Any exception,
            // such as no connection or a missing option, gives 0, and so does unparsable option
            // text.
            get
            {
                try
                {
                    using (UnitOfWork Worker = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                       OptionManager.AdminPassword))
                    {
                        decimal result = 0;
                        int interval = 5;
                        int count;
                        var option = new RegionOptionDAO(Worker).Get(80L);
                        if (int.TryParse(option.ValueData, out count))
                        {
                            result = 60 * OptionManager.PeriodQueryBackGISGMP / count * interval * (3600 / OptionManager.PeriodQueryGISGMP) * 24;
                        }
                        return result;
                    }
                }
                catch
                {
                    return 0;
                }
            }
        }

        public decimal CountSMEV3QueryInDay
        {
            get
            {
                try
                {
                    // There are 86400 seconds in a day, so an empty-query period of 30 gives 2880
                    // queries. Any exception gives 0.
                    return 86400 / OptionManager.PeriodQueryEmptySMEV3;
                }
                catch
                {
                    return 0;
                }
            }
        }

        public void SetForecastCountQuery()
        {
            // Above 30000 the label turns red; exactly 30000 stays black.
            var tmp = CountGISGMPQueryInDay;
            lForecastCountQueriesGISGMP.Text = tmp.ToString();
            if (tmp > 30000)
            {
                lForecastCountQueriesGISGMP.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lForecastCountQueriesGISGMP.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Метод для главной формы, с помощью которого мы запускаем получаение деклараций с прошедшим платежом
        /// </summary>
        private void GetPaymentDocumentGISGMP()
        {
            try
            {
                // The timer thread is kept in _autoGISGMPPayment. Every 10 seconds StatisticGisGmp
                // runs on the UI thread through Invoke. Failures on a tick are logged with the tag
                // GetPaymentDocumentGISGMP1, and the loop keeps going.
                _autoGISGMPPayment = MyTimer(10, () =>
                    {
                        try
                        {
                            Invoke(new Action(() =>
                                {
                                    StatisticGisGmp();
                                }));
                        }
                        catch (Exception ex)
                        {
                            SaveMessage("GetPaymentDocumentGISGMP: " + GetFullMessage(ex), "GetPaymentDocumentGISGMP1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetPaymentDocumentGISGMP"));
                        }
                    });
            }
            catch (Exception ex)
            {
                // This outer catch only covers creating the timer, since later ticks are handled
                // inside the lambda.
                SaveMessage("GetPaymentDocumentGISGMP: " + GetFullMessage(ex), "GetPaymentDocumentGISGMP", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetPaymentDocumentGISGMP"));
            }
        }

        /// <summary>
        /// Ошибка  ГИС ГМП при получении документов (прошедших платежей)
        /// </summary>
        public string ErrorMessageGisGmp { get; set; }
    }
}
