/*
 * Builds the server manager's main window: it loads the settings file, reads region options from
 * the database, shows or hides tabs and panels depending on the region code, fills the editors
 * from saved settings and starts background work. A first database pass gives the
 * payment-for-charges settings, the SMEV3 auto-query flags and the region code. That region code
 * then drives every license and visibility check that follows. Backup editors are wired to a
 * shared BackupOptionEditViewModel after their starting values are set. Service pings, sync-server
 * loads and site uploads run on separate threads or asynchronous delegates, so the constructor
 * does not wait for them to finish.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Enum;
using IS.GTNExpert.Platform.DAL.Common;
using APP = IS.GTNExpert.DAL.AdministrativeViolation;
using DevExpress.Utils.Menu;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using System.Linq;
using DevExpress.XtraSplashScreen;
using SMEVServiceLicense;
using IS.GTNExpert.Platform.Common;
using Environment = System.Environment;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Net.Mail;
using System.Net.Mime;
using IS.GTNExpert.Core.Data;
using Newtonsoft.Json;
using IS.GTNExpert.Platform.SyncDB;
using IS.GTNExpert.UI.Common.ViewModels;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using OfficeOpenXml;
using Registration = IS.GTNExpert.DAL.Registration;
using Certificate = IS.GTNExpert.DAL.Certificate;
using Exam = IS.GTNExpert.DAL.Exam;
using Revision = IS.GTNExpert.DAL.Revision;
using Attraction = IS.GTNExpert.DAL.Attraction;
using IS.GTNExpert.UI.Registration;
using System.Web;
using System.Security.Cryptography;

namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Stays empty unless the constructor cannot open the Run registry keys; then it holds the
        /// access error text and the setup hint.
        /// </summary>
        string autorunErrorText = string.Empty;
        /// <summary>
        /// Starting SMEV3/EPGU status text. The end of the constructor shows it through
        /// SetSmevEpguStatusText until a real status replaces it.
        /// </summary>
        private string _messageSmev3Epgu = "Нет информации о состоянии, запустите службу";

        /// <summary>
        /// Список потоков задач
        /// </summary>
        private List<Thread> threadList = new List<Thread>();

        /// <summary>
        /// These flags all start as true, and this constructor neither reads nor changes any of
        /// them.
        /// </summary>
        private bool isUsmtValueSet = true;
        private bool issetvaluegisgmp = true;
        private bool issetvaluesmev3 = true;
        private bool issetvaluebackup = true;
        private bool issetvalueepgu = true;
        private bool issetvalueslots = true;
        private bool issetvaluepaymentforcharges = true;
        private bool issetvalueEpguSmev3 = true;
        private bool isSetGisGmpChargesSender = true;
        private bool isSetSendMailSender = true;

        private bool isSentFnsSender = true;

        private bool isSendGasuSender = true;

        private bool issetvalueGEPS = true;

        private bool isservalueAttr = true;

        public MainForm()
        {
            
            // FromDateTime is set before InitializeComponent, so it is already in place while the
            // designer builds the controls.
            FromDateTime = DateTime.Now;
            InitializeComponent();

            // The analytical panel tab is taken out of tabControl1 here, and nothing later in this
            // constructor puts it back.
            tabControl1.TabPages.Remove(AnalyticalPanelPage); // закроем, если HTTP правильно сконфигурируем, то это можно откроем

            // A non-blank pathConfig replaces the settings file path, and it must do so before
            // Load. Otherwise Load reads the default file.
            if (!string.IsNullOrWhiteSpace(pathConfig))
            {
                OptionManager.PathAppFile = pathConfig;
            }
            OptionManager.Load(null);


            // Runs once per settings file. When the reset flag is "0", the USMT connection is set
            // back to the local server and the USMT database, and the flag becomes "1" so later
            // starts skip this block.
            if (OptionManager.UsmtSettingsReset == "0")
            {
                OptionManager.UsmtServerName = "(local)";
                OptionManager.UsmtDatabaseName = "USMT";
                OptionManager.UsmtSettingsReset = "1";
                OptionManager.Save();
            }

            // Forces the USMT select size to 50000. Save is called only when the stored value
            // differs, so a normal start does not rewrite the file.
            if (OptionManager.UsmtSelectSize != 50000)
            {
                OptionManager.UsmtSelectSize = 50000;
                OptionManager.Save();
            }
            // Stays -1 unless the inspectorate lookup below succeeds. With -1, each AllowUseSMEV
            // check below acts as it does for any code missing from those lists.
            int region = -1;
            try
            {
                // Reads with the admin credentials from the settings file. Any exception in this
                // block, such as a failed connection or a failed Convert.ToInt32, goes to the
                // catch, which replaces the values with fixed defaults.
                using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                    OptionManager.AdminPassword))
                {
                    var regionOptionDAO = new RegionOptionDAO(unitOfWork);
                    RegionOption option = regionOptionDAO.Get((long)RegionOptionCodes.CHECK_PAYMENT_FROM_CHARGES);
                    // Payment-for-charges auto-queries are on only when the option's stored text
                    // is exactly "1".
                    IsLoadPaymentForCharges = option.ValueData == "1";
                    option = regionOptionDAO.Get(204);
                    PeriodLoadPaymentForCharges = Convert.ToInt32(option.ValueData);
                    option = regionOptionDAO.Get(205);
                    PeriodQueryLoadPaymentForCharges = Convert.ToInt32(option.ValueData);

                    var optionAuto = regionOptionDAO.Get(192);
                    // A missing option (null) counts as off here, the same as any value other than
                    // "1".
                    IsStartAutoQuerySMEV3 = optionAuto != null && optionAuto.ValueData == "1";

                    var optionFNS = regionOptionDAO.Get(161);
                    IsStartSendFnsSMEV3 = optionFNS != null && optionFNS.ValueData == "1";
                    // The region code comes from the inspectorate with code 0. It is narrowed to
                    // byte, and the same byte is stored in Current.RegionCode for other code to
                    // read.
                    region = (byte)(new InspectorateDAO(unitOfWork).GetByCode(0)).RegionCode; // Определяем: ИАЦ или ЦР
                    Current.RegionCode = (byte)region;

                }
            }
            catch
            {
                // Fallbacks when the database can't be read: auto-queries off, 14 and 60 for the
                // two periods, and region -1, so no region-specific panels are unlocked.
                IsLoadPaymentForCharges = false;
                PeriodLoadPaymentForCharges = 14;
                PeriodQueryLoadPaymentForCharges = 60;
                IsStartAutoQuerySMEV3 = false;
                region = -1;
            }
            try
            {
                // Second connection, used only for the GEPS and SMS notification settings. The
                // reads run in order, so a failure partway leaves every later control with its
                // designer default. The error is only logged.
                using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                    OptionManager.AdminPassword))
                {
                    var regionOptionDAO = new RegionOptionDAO(unitOfWork);
                    seGEPSPeriod.EditValue = regionOptionDAO.GetIntOption(299);
                    seGEPSHour.EditValue = regionOptionDAO.GetTimeOptionHour(360);
                    seGEPSMinute.EditValue = regionOptionDAO.GetTimeOptionMinute(360);
                    chbGEPSDaily.Checked = regionOptionDAO.GetOptionBoolean(361);
                    chbGEPSSendCheckup.Checked = regionOptionDAO.GetOptionBoolean(302);
                    chbGEPSSendCheckupExpired.Checked = regionOptionDAO.GetOptionBoolean(309);

                    chbGEPSSendCheckupByDays1.Checked = regionOptionDAO.GetOptionBoolean(345);
                    chbGEPSSendCheckupByDays2.Checked = regionOptionDAO.GetOptionBoolean(347);
                    seGEPSSendCheckupByDays1.Value = regionOptionDAO.GetIntOption(344);
                    seGEPSSendCheckupByDays2.Value = regionOptionDAO.GetIntOption(346);

                    chbGEPSSendCertificateByDays1.Checked = regionOptionDAO.GetOptionBoolean(381);
                    chbGEPSSendCertificateByDays2.Checked = regionOptionDAO.GetOptionBoolean(383);
                    seGEPSSendCertificateByDays1.Value = regionOptionDAO.GetIntOption(380);
                    seGEPSSendCertificateByDays2.Value = regionOptionDAO.GetIntOption(382);

                    chbGEPSSendCertificateBeforeExpire.Checked = regionOptionDAO.GetOptionBoolean(304);
                    chbGEPSSendCertificateExpired.Checked = regionOptionDAO.GetOptionBoolean(305);
                    chbGEPSSendAdmViolationNotPaid.Checked = regionOptionDAO.GetOptionBoolean(306);
                    chbGEPSSendAdmViolationPaid.Checked = regionOptionDAO.GetOptionBoolean(307);
                    seGEPSMaxMessagePerDay.Value = regionOptionDAO.GetIntOption(289);
                    seGEPSMaxMessagePerPersonPerDay.Value = regionOptionDAO.GetIntOption(290);
                    chbGEPSIsTesting.Checked = regionOptionDAO.GetOptionBoolean(291);
                    seGEPSCertificateCheckPeriodMonth.Value = regionOptionDAO.GetIntOption(292);
                    seGEPSCertificateNotifyPeriodMonth.Value = regionOptionDAO.GetIntOption(293);
                    seGEPSGrzCountInCheckup.Value = regionOptionDAO.GetIntOption(294);
                    seGEPSCheckupPrice.Value = regionOptionDAO.GetDecimalOption(295);
                    seGEPSCheckupCheckPeriodMonth.Value = regionOptionDAO.GetIntOption(308);
                    seGEPSCertificateChangePrice.Value = regionOptionDAO.GetDecimalOption(296);
                    seGEPSDiscountPercent.Value = regionOptionDAO.GetIntOption(297);
                    seGEPSAdmViolationNotPaidCheckPeriodMonth.Value = regionOptionDAO.GetIntOption(300);
                    seGEPSAdmViolationPaidCheckPeriodMonth.Value = regionOptionDAO.GetIntOption(301);

                    chbUseSmsAdapter.Checked = regionOptionDAO.GetOptionBoolean(348);
                    chbUseGepsAdapter.Checked = regionOptionDAO.GetOptionBoolean(349);

                    seSmsMaxMessagePerDay.Value = regionOptionDAO.GetIntOption(340);
                    seSmsMaxMessagePerPersonPerDay.Value = regionOptionDAO.GetIntOption(341);
                    chbSmsIsTesting.Checked = regionOptionDAO.GetOptionBoolean(359);
                }
            }
            catch (Exception exception)
            {
                // The failure is written to the server log folder under the application data
                // folder, and the constructor goes on with its work.
                SaveMessage("Ошибка чтении настроек ГЭПС " + GetFullMessage(exception), "Менеджер сервера. Настройки ГЭПС",
                    Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }
            // Fills the payment-by-charge labels from the values found above, whether they came
            // from the database or from the catch defaults.
            labelRequestPaymentsByChargeStatus.Text = IsLoadPaymentForCharges ? "Автозапросы включены" : "Автозапросы выключены";
            labelRequestPaymentsByChargePeriod.Text = PeriodQueryLoadPaymentForCharges.ToString();
            labelRequestPaymentsByChargePeriodQuery.Text = PeriodLoadPaymentForCharges.ToString();
            // Setting Parent to null takes a tab page out of its tab control. tabPage1 never comes
            // back in this constructor.
            tabPage1.Visible = false;
            tabPage1.Parent = null;

            // Region-specific group boxes and tabs 13–16 are all hidden and detached first. The
            // checks below re-attach only the ones the region allows, so this order must stay
            // before those checks.
            gbMailRPGU.Visible = gbEPGUMO.Visible = gbEpguSmev3.Visible = gbPaymentForCharges.Visible = gbSlots.Visible = false;
            tabPage13.Visible = false;
            tabPage13.Parent = null;
            tabPage14.Visible = false;
            tabPage14.Parent = null;
            tabPage15.Visible = false;
            tabPage15.Parent = null;
            tabPage16.Visible = false;
            tabPage16.Parent = null;

            try
            {
                // Runs ServicePanelEnabled on its own thread. The catch sees only a failure to
                // create or start the thread, not an exception thrown inside ServicePanelEnabled
                // on that thread.
                Thread serviceThread = new Thread(ServicePanelEnabled);
                serviceThread.Start();
            }
            catch (Exception exception)
            {
                SaveMessage("Ошибка при запросе ServicePanelEnabled " + GetFullMessage(exception), "Запуск менеджера",
                   Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

            // The FNS sending panel is licensed by region: with a match the group box is shown,
            // otherwise the FNS tab page is hidden.
            IsUseLicenceFNS = AllowUseSMEV.ListAllowFNS.Contains(region);

            if (IsUseLicenceFNS)
            {
                gbSendFNS.Visible = true;
            }
            else
            {
                tabPageSendFns.Visible = false;
            }

            // Same license pattern as FNS, using the GASU region list.
            IsUseLicenceGasu = AllowUseSMEV.ListGASU.Contains(region);

            if (IsUseLicenceGasu)
            {
                gbGasu.Visible = true;
            }
            else
            {
                tabPageSendGasu.Visible = false;
            }

            // The EPGU SMEV3 group and tabPage14 need the region's portal entry to be of the New
            // type, or a region code of 77. The page is added back to tabControl3, after the pages
            // it already holds.
            if ((AllowUseSMEV.ListAllowPortal.ContainsKey(region) && AllowUseSMEV.ListAllowPortal[region].TypeOfPortal == AllowUseSMEV.TypeOfPortal.New) || region == 77)
            {
                gbEpguSmev3.Visible = true;

                tabPage14.Visible = true;
                tabPage14.Parent = tabControl3;
            }

            // The payment-for-charges group and tab appear only when the region's portal entry
            // marks payment as used.
            if (AllowUseSMEV.ListAllowPortal.ContainsKey(region) && AllowUseSMEV.ListAllowPortal[region].IsUsedPayment==AllowUseSMEV.IsUsedPayment.Used)
            {
                gbPaymentForCharges.Visible = true;

                tabPage15.Visible = true;
                tabPage15.Parent = tabControl3;
            }
            // Slots appear when the portal entry marks slots as used. Unlike the pages above,
            // tabPage16 is attached to tabControl1.
            if (AllowUseSMEV.ListAllowPortal.ContainsKey(region) && AllowUseSMEV.ListAllowPortal[region].IsUsedSlots == AllowUseSMEV.IsUsedSlots.Used)
            {
                gbSlots.Visible = true;

                tabPage16.Visible = true;
                tabPage16.Parent = tabControl1;
            }
            // Region 50 gets back tabPage13 and both the mail RPGU and EPGU MO group boxes.
            if (region == 50)
            {
                tabPage13.Visible = true;
                tabPage13.Parent = tabControl3;
                gbMailRPGU.Visible = gbEPGUMO.Visible = true;
            }

            // Called only after region is final, so the GEPS panels follow the same region as the
            // checks above.
            SetGEPSVisibility(region);

            if (region != 48) // удаляем пользовательский портал Набережные Челны
            {
                tabControl1.TabPages.Remove(tabPage9);
            }

            // The USMT start button's text marks test mode when the USMT test setting is on.
            btnUSMT.Text = OptionManager.USMTTest ? "ТЕСТ Запустить" : "Запустить";
            // IsEditPath is true when the backup folder differs from "<app data>\backup\" compared
            // as exact strings. For example, the same folder saved without the trailing backslash
            // still counts as edited.
            _viewModel =
                new BackupOptionEditViewModel(ExecuteType.Create, null, this, SetProgress,
                    Message, SetStatus)
                {
                    IsEditPath = OptionManager.FolderBackup != string.Format("{0}\\{1}\\", AdministrationDAO.GetAppDataFolder(), "backup")
                };

            // The second progress bar is shown only when backups are in use.
            Progress2.Visible = UseBackup;


            labelBackupStatus.Enabled = false;
            // The explicit cast needs NextDateBackup to have a value. A null would throw here,
            // before the handler below is attached.
            dateTimePicker1.Value = (DateTime)OptionManager.NextDateBackup;

            // The handler is attached after the starting value is set, so loading the saved date
            // does not push it back into the view model. The label is filled from OptionManager,
            // not from the picker.
            dateTimePicker1.ValueChanged += (sender, e) =>
            {
                _viewModel.NextDateBackup = dateTimePicker1.Value;
                labelNextBackupDateMainForm.Text = string.Format("{0:dd.MM.yyyy HH:mm}", OptionManager.NextDateBackup);
            };

            // Same order as the date picker: set the value first, then subscribe, so the period is
            // not written back while the form loads.
            spinEdit1.EditValue = OptionManager.PeriodBackup;
            spinEdit1.EditValueChanged += (sender, e) =>
            {
                _viewModel.PeriodBackup = Convert.ToInt32(spinEdit1.EditValue);
                labelPeriodBackupMainForm.Text = OptionManager.PeriodBackup.ToString();
                
            };
            // The backup-cleanup picker keeps its designer value when no next cleanup date is
            // stored.
            spinEditBackupsClearPeriod.EditValue = OptionManager.BackupClearPeriod;
            spinEditBackupsClearAge.EditValue = OptionManager.BackupClearAge;
            if (OptionManager.NextBackupClearDate != null)
                dateTimePicker2.Value = (DateTime)OptionManager.NextBackupClearDate;
            // Unlike the backup date and period, this handler writes to OptionManager and calls
            // Save itself on every change, without the view model.
            dateTimePicker2.ValueChanged += (sender, e) =>
            {
                OptionManager.NextBackupClearDate = dateTimePicker2.Value;
                OptionManager.Save();
                labelNextBackupClearDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", OptionManager.NextBackupClearDate);
            };

            // The handler casts EditValue to bool, so it assumes the check editor always holds a
            // bool and never null.
            checkEdit3.EditValue = OptionManager.IsAutoRebuildIndexes;
            checkEdit3.EditValueChanged += (sender, e) =>
            {
                _viewModel.IsAutoRebuildIndexes = (bool)checkEdit3.EditValue;
            };

            // No starting path is set here. Only user edits of tePath reach the view model.
            tePath.EditValueChanged += (sender, e) =>
            {
                _viewModel.Path = (string)tePath.EditValue;
            };

            try
            {
                // Both Run keys are opened for writing. HKLM usually needs administrator rights,
                // and a missing key makes OpenSubKey return null, which throws on GetValue. Both
                // cases end in the catch.
                RkApp = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                RkAppUser = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                // The autorun checkbox reflects only the HKLM entry named "IxvoDex". The per-user
                // key is opened but not checked here.
                if (RkApp.GetValue("IxvoDex") == null)
                {
                    chbAutorun.Checked = false;
                    chbAutorun.BackColor = Color.LightGray;
                }
                else
                {
                    chbAutorun.Checked = true;
                    chbAutorun.BackColor = Color.LightGreen;
                }
            }
            catch (Exception ex)
            {
                // On failure the checkbox is disabled and an error label is shown. The text kept
                // in autorunErrorText is for display elsewhere.
                autorunErrorText = "Не удается получить доступ к реестру. " + Environment.NewLine + ex.Message + Environment.NewLine +
                                   "Необходимо настроить запуск Менеджера сервера в режиме Администратора. Порядок настройки описан в Руководстве пользователя.";
                chbAutorun.Enabled = false;
                lbAutorunError.Visible = true;
            }

            try
            {
                // The GIS GMP forecast runs on its own thread. As with the service thread,
                // exceptions inside it are not caught here.
                Thread forecastThread = new Thread(SetForecastCountQuery);
                forecastThread.Start();
            }
            catch (Exception exception)
            {
                SaveMessage("Ошибка при запросе параметров ГИС ГМП " + GetFullMessage(exception), "Запуск менеджера",
                   Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

            // The Processed flag is cleared before the three asynchronous checks start.
            ConnectionConsts.Processed = false;
            _myAsyncDelegateServicePing = DoWorkService;
            _myAsyncDelegateServiceVersion = DoWorkServiceVersion;
            _myAsyncDelegateConnect = DoWorkConnect;

            marqueeProgressBarControl1.Visible = true;

            // BeginInvoke runs each worker on a thread-pool thread with the argument false. Each
            // callback runs when its worker ends, on that same background thread, not the UI
            // thread.
            _myAsyncDelegateServicePing.BeginInvoke(false, CallbackService, null);
            _myAsyncDelegateServiceVersion.BeginInvoke(false, CallbackServiceVersion, null);
            _myAsyncDelegateConnect.BeginInvoke(false, CallbackConnect, null);

            // The grids are bound to BindingLists, so log entries added to these lists show up in
            // the grids.
            Logs = new BindingList<SynchronizationLogView>();
            RegisterLogs = new BindingList<SynchronizationLogView>();
            gridControl1.DataSource = Logs;
            gridControl2.DataSource = RegisterLogs;
            spperiodQueryBackGISGMP.EditValue = OptionManager.PeriodQueryBackGISGMP;
            spperiodQueryErrorGISGMP.EditValue = OptionManager.PeriodQueryErrorGISGMP;
            spperiodQueryGISGMP.EditValue = OptionManager.PeriodQueryGISGMP;

            // Доступность запросов ГИС ГМП
            if (!AllowUseSMEV.ListAllowSMEV3.Contains(region) && !AllowUseSMEV.ListAllowGISGMP3.Contains(region))
            {
                gbSmev3.Enabled = false;
                if (!AllowUseSMEV.ListAllowGISGMP.Contains(region))
                {
                    tabControl3.TabPages.Remove(tabPage12);

                }

            }
            if (!AllowUseSMEV.ListAllowGISGMP.Contains(region) && !AllowUseSMEV.ListAllowGISGMP3.Contains(region))
            {
                gbGisGmp.Enabled = gbGisGmpChargeSender.Enabled = false;
                tabControl3.TabPages.Remove(tabPageGisGmpCharges);
                tabControl3.TabPages.Remove(tabPage8);
            }

            // RefreshMainForm runs here, after the license checks and before the scheduled-report
            // check below.
            RefreshMainForm();
            if (IsScheduledReportEnabled == true)
            {
                // Every exception from SendReports is swallowed inside the timer callback, so a
                // failed send does not stop the schedule.
                ScheduledReportTimer(300, delegate
                {
                    try
                    {
                        SendReports();
                    }
                    catch { }
                }
                    );
            }

            // The scheduled-report flag and the SMTP settings are copied into the editors for
            // display and editing.
            checkEdit4.EditValue = IsScheduledReportEnabled;
            dataTextEdit5.EditValue = SMTPServer;
            dataTextEdit6.EditValue = SMTPPort;
            dataTextEdit7.EditValue = SMTPEmail;
            dataTextEdit8.EditValue = SMTPPassword;
            checkEdit5.EditValue = SMTPUseSSL;
            // Each grid gets its own menu item, because a ToolStripItem can belong to only one
            // ToolStrip at a time. Adding the same item to the second menu would take it out of
            // the first.
            ToolStripMenuItem _excelMenu = new ToolStripMenuItem { Text = "Выгрузка в Excel" };
            _excelMenu.Click += delegate { ExportToExcel(gridControl1); };
            _excelMenu.Image = Properties.Resources.excel_16;

            ToolStripMenuItem _excelMenu2 = new ToolStripMenuItem { Text = "Выгрузка в Excel" };
            _excelMenu2.Click += delegate { ExportToExcel(gridControl2); };
            _excelMenu2.Image = Properties.Resources.excel_16;

            gridControl1.ContextMenuStrip = new ContextMenuStrip();
            gridControl1.ContextMenuStrip.Items.Add(_excelMenu);
            gridControl2.ContextMenuStrip = new ContextMenuStrip();
            gridControl2.ContextMenuStrip.Items.Add(_excelMenu2);

            // Maps the stored interval name to a combo index: Hour → 0, Day → 1, Week → 2. Any
            // other string leaves the index the designer set.
            if (OptionManager.IntervalTypeUpload == "Hour")
            {
                cbIntervalTypeUpload.SelectedIndex = 0;
            }
            if (OptionManager.IntervalTypeUpload == "Day")
            {
                cbIntervalTypeUpload.SelectedIndex = 1;
            }
            if (OptionManager.IntervalTypeUpload == "Week")
            {
                cbIntervalTypeUpload.SelectedIndex = 2;
            }

            beExportPath.Text = OptionManager.FolderUpload;
            // These date casts also need the stored upload and download dates to be non-null.
            currentDateTimeNextUpload.Value = (DateTime)OptionManager.NextDateUpload;
            spinEditPeriodUpload.Value = OptionManager.PeriodUpload;
            cbUseUpload.Checked = OptionManager.UseUpload;

            // Same name-to-index mapping as for uploads, applied to the download interval.
            if (OptionManager.IntervalTypeDownload == "Hour")
            {
                cbIntervalTypeDownload.SelectedIndex = 0;
            }
            if (OptionManager.IntervalTypeDownload == "Day")
            {
                cbIntervalTypeDownload.SelectedIndex = 1;
            }
            if (OptionManager.IntervalTypeDownload == "Week")
            {
                cbIntervalTypeDownload.SelectedIndex = 2;
            }

            beImportPath.Text = OptionManager.FolderDownload;
            currentDateTimeNextDownload.Value = (DateTime)OptionManager.NextDateDownload;
            spinEditPeriodDownload.Value = OptionManager.PeriodDownload;
            ceOptimize.Checked = OptionManager.OptimizeDownload;
            cbUseDownload.Checked = OptionManager.UseDownload;

            // EPGU upload uses the same mapping, followed by its URL, next date, period and
            // schedule flag.
            if (OptionManager.EPGUIntervalTypeUpload == "Hour")
            {
                cbEPGUIntervalTypeUpload.SelectedIndex = 0;
            }
            if (OptionManager.EPGUIntervalTypeUpload == "Day")
            {
                cbEPGUIntervalTypeUpload.SelectedIndex = 1;
            }
            if (OptionManager.EPGUIntervalTypeUpload == "Week")
            {
                cbEPGUIntervalTypeUpload.SelectedIndex = 2;
            }

            tbEPGUUrl.Text = OptionManager.EPGUUrl;
            currentDateEPGUTimeNextUpload.Value = (DateTime)OptionManager.EPGUNextDateUpload;
            spinEditEPGUPeriodUpload.Value = OptionManager.EPGUPeriodUpload;
            cbEPGUUseGraphic.Checked = OptionManager.EPGUUseGraphic;

            PanelUseScheduleCheck.Checked = OptionManager.PanelUseSchedule;
            PanelNextDateDownloadEdit.Value = (DateTime)OptionManager.PanelNextDateDownload;
            PanelPeriodDownloadEdit.Value = OptionManager.PanelPeriodDownload;
            // The panel schedule knows only Hour and Day, so a stored "Week" leaves the designer's
            // index.
            if (OptionManager.PanelIntervalTypeDownload == "Hour")
            {
                PanelIntervalTypeDownloadEdit.SelectedIndex = 0;
            }
            if (OptionManager.PanelIntervalTypeDownload == "Day")
            {
                PanelIntervalTypeDownloadEdit.SelectedIndex = 1;
            }

            // Отправка ФНС
            dtSendFNSDateNext.Value = (DateTime)OptionManager.NextDateSendFNS;

            // The null-conditional gives null when no test number is stored, which leaves the box
            // empty.
            cbSendFNSTest.Checked = OptionManager.IsTestSendFNS;
            tbSendFNSNumber.Text = OptionManager.NumberTestSendFNS?.ToString();

            // Отправка во ФГИС ЕРП
            if (OptionManager.NextDateSendERP != null)
                dateTimePickerFgisErp.Value = (DateTime)OptionManager.NextDateSendERP;

            // The database connection settings are copied into Current before the sync threads
            // below are started.
            Current.ServerName = OptionManager.ServerName;
            Current.DatabaseName = OptionManager.DatabaseName;
            Current.DbAdminLogin = OptionManager.AdminLogin;
            Current.DbAdminPassword = OptionManager.AdminPassword;
            try
            {
                // The download sync, upload sync and site upload each get their own thread. Each
                // catch logs only a failure to start its thread.
                Thread syncDown = new Thread(LoadSyncFileServerDownload);
                syncDown.Start();
            }
            catch (Exception exception)
            {
                SaveMessage("Ошибка при запросе SyncFileServerDownload " + GetFullMessage(exception), "Запуск менеджера",
                   Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

            try
            {
                Thread syncUp = new Thread(LoadSyncFileServerUpload);
                syncUp.Start();

            }
            catch (Exception exception)
            {
                SaveMessage("Ошибка при запросе LoadSyncFileServerUpload " + GetFullMessage(exception), "Запуск менеджера",
                   Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

            try
            {
                Thread customSyncUp = new Thread(LoadInformationForSiteUpload);
                customSyncUp.Start();
            }

            catch (Exception exception)
            {
                SaveMessage("Ошибка при запросе LoadInformationForSiteUpload " + GetFullMessage(exception), "Запуск менеджера",
                   Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
            }

            // Three cases for the last backup: no date or no message hides the link and leaves the
            // status label as it is; success shows the date in green; failure shows the date in
            // red and shows the link.
            if (OptionManager.BackupResult.BackupDate == null || string.IsNullOrWhiteSpace(OptionManager.BackupResult.BackupMessage))
            {
                linkLabelBackup.Visible = false;
            }

            else if (OptionManager.BackupResult.BackupSuccess)
            {
                linkLabelBackup.Visible = false;
                lblBackupStatusMessage.Text = string.Format("{0:dd.MM.yyyy}", OptionManager.BackupResult.BackupDate) + " успешно";
                lblBackupStatusMessage.ForeColor = Color.Green;
            }
            else
            {
                linkLabelBackup.Visible = true;
                lblBackupStatusMessage.Text = string.Format("{0:dd.MM.yyyy}", OptionManager.BackupResult.BackupDate) + " произошла";
                lblBackupStatusMessage.ForeColor = Color.Red;

            }


            try
            {
                // If the report view model can't be built, the report section is hidden and a "not
                // working" label is shown instead.
                scheduledReportDataWinControl1.ViewModel = new ScheduledReportDataControlViewModel(scheduledReportDataWinControl1, SendReport);
            }
            catch (Exception)
            {
                lbReportNotWorking.Visible = true;
                gbSendReport.Visible = false;
                lcSendReport.Visible = false;
            }

            try
            {
                // Current.RegionCode is the region read above. Any exception in this block is
                // ignored.
                if (Current.RegionCode == 24) 
                {
                    // Only region 24 starts the RPGU charge sender. Any other region detaches its
                    // tab.
                    StartGisGmpChargeRPGU();
                }
                else
                {
                    tabPageChargeRPGU.Visible = false;
                    tabPageChargeRPGU.Parent = null;
                }
            }
            catch
            {
                
            }

            // Slot settings are always loaded into the editors, even when the slots tab was
            // detached above.
            slotUse.Checked = OptionManager.UseSlots;
            slotPeriod.EditValue = OptionManager.PeriodQuerySlots;
            slotUrl.Text = OptionManager.UrlSlots;
            slotLogin.Text = OptionManager.LoginSlots;
            slotPassword.Text = OptionManager.PasswordSlots;
            slotDepartment.Text = OptionManager.DepartmentSlots;
            slotServiceCode.Text = OptionManager.ServiceCodeSlots;
            slotPeriodDays.EditValue = OptionManager.PeriodDays;

            // CheckService runs after all editors above are filled.
            CheckService();

            // The notification cleanup editors are filled, and the next-date picker and label are
            // set only when a date is stored.
            checkNotificationsAutoclean.Checked = OptionManager.IsNotificationsAutocleanEnabled;
            spinEditNotificationsAutocleanAge.Value = OptionManager.NotificationsAutocleanAge;
            spinEditNotificationsCleanPeriod.Value = OptionManager.PeriodNotificationsClean;
            RefreshNotificationsStatistics();
            if (OptionManager.NextNotificationsAutocleanDate != null)
            {
                dateTimePicker5.Value = (DateTime)OptionManager.NextNotificationsAutocleanDate;
                labelNextNotificationsCleanDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", OptionManager.NextNotificationsAutocleanDate);
            }

            // Same pattern for SMEV log cleanup: nothing is changed when no next date is stored.
            if (OptionManager.NextSmevAutocleanDate != null)
            {
                dateTimePicker6.Value = (DateTime)OptionManager.NextSmevAutocleanDate;
                labelNextSmevLogsCleanDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", OptionManager.NextSmevAutocleanDate);
            }
            // Mirrors the view model's IsEditPath worked out when the view model was created.
            checkEdit1.Checked = _viewModel.IsEditPath;

            // The SMEV log cleanup and FNS age editors come straight from OptionManager, followed
            // by a refresh of the statistics and the status text.
            checkSmevLogsAutoclean.Checked = OptionManager.IsSmevAutocleanEnabled;
            spinEditSmevLogsCleanAge.Value = OptionManager.SmevAutocleanAge;
            spinEditSmevLogsCleanPeriod.Value = OptionManager.PeriodSmevClean;
            spinEditSeendFnsAge.Value = OptionManager.SendFnsAge;

            RefreshSmevLogsStatistics();
            SetSmevEpguStatusText(_messageSmev3Epgu);

            ceThirdPartySolution.Checked = GetDoNotShowMessageAboutBackUp();

            try
            {
                // Third connection, for the attraction deadline notification options only.
                using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin,
                    OptionManager.AdminPassword))
                {
                    var regionOptionDAO = new RegionOptionDAO(unitOfWork);
                    checkBoxCheckUpAttraction.Checked = regionOptionDAO.GetOptionBoolean(320);

                    checkBoxEndDateUseRight.Checked = regionOptionDAO.GetOptionBoolean(354);
                    checkBoxEndDatePlacement.Checked = regionOptionDAO.GetOptionBoolean(355);
                    checkBoxEndDateSertificate.Checked = regionOptionDAO.GetOptionBoolean(356);
                    checkBoxEndDateSuspense.Checked = regionOptionDAO.GetOptionBoolean(357);
                    checkBoxCheckUpBeforeAttraction.Checked = regionOptionDAO.GetOptionBoolean(391);
                    checkBoxEndDateUseRightBefore.Checked = regionOptionDAO.GetOptionBoolean(392);
                }
            }
            catch (Exception exception)
            {
                // If they can't be read, the error is logged and every attraction notification
                // checkbox falls back to checked.
                SaveMessage("Ошибка чтении настроек уведомлений о просрочке аттракционов " + GetFullMessage(exception), "Менеджер сервера. Настройки уведомлений",
                    Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
                checkBoxCheckUpAttraction.Checked = true;
                checkBoxEndDateUseRight.Checked = true;
                checkBoxEndDatePlacement.Checked = true;
                checkBoxEndDateSertificate.Checked = true;
                checkBoxEndDateSuspense.Checked = true;
                checkBoxCheckUpBeforeAttraction.Checked = true;
                checkBoxEndDateUseRightBefore.Checked = true;
            }

            // formInitialized is set last, after every control above has been filled and every
            // handler attached.
            AutoGetStatusCheckAttr();
            formInitialized = true;
        }
    }
}
