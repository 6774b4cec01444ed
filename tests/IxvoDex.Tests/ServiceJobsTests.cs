/*
 * Tests the main form's monitors of the Windows service jobs and the toggles that start them. A
 * test seeds the service state table (one XML row per job id), the region, the options or the
 * licence lists. It then opens the main form through TestHome, calls private handlers and monitor
 * methods, and reads labels, tabs and threads back. The toggles' workers come back through Invoke,
 * so Wait pumps window messages while polling a condition. The tests put back the rows, region 77
 * and options they changed in finally, because the settings collection runs its tests one after
 * another on shared data.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common;
using SMEVServiceLicense;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// The jobs that the Windows service runs: each toggle stores its flag and starts/stops its
    /// monitor, and each monitor shows the state row (XML as the service serializes it).
    /// </summary>
    [Collection("settings")]
    public class ServiceJobsTests
    {
        /// <summary>
        /// LastDate element shared by several cases. The monitors show it as day.month.year
        /// hour:minute, which is the expected label text in those rows.
        /// </summary>
        private const string Date = "<LastDate>2024-05-06T07:08:00</LastDate>";

        /// <summary>
        /// Each case gives the job, the toggle, the field holding its monitor thread, and the flag,
        /// which is a numeric region-option id or an OptionManager property name. It then gives the
        /// state row id, the region, the XML, the monitor method, the status label, and a label
        /// with its expected text. For example, J23's 200 requests with 3 errors must show 98%, and
        /// J21 uses region 50, for which Region sets option 49 to "1".
        /// </summary>
        [Theory]
        [InlineData("J19", "cbtnStarAutoGISGMP", "_autoGISGMPPayment", "IsStartAutoQueryGisGmp", 1, 77,
            "<?xml version=\"1.0\" encoding=\"utf-16\"?><GISGPMStatistica xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
            "<State>Выполнено</State>" + Date + "<BeginDate xsi:nil=\"true\" /><TotalCount>200</TotalCount></GISGPMStatistica>",
            "StatisticGisGmp", "statusGisGmp", "labelGisGmpLastDateService", "06.05.2024 07:08")]
        [InlineData("J20", "btnLoadPaymentForCharges", "_autoGISGMPPaymentForCharges", "203", 3, 77,
            "<PaymentByChargesStatistics><State>Выполнено!</State><CountQueryPaymentByCharges>12</CountQueryPaymentByCharges></PaymentByChargesStatistics>",
            "StatisticPaymentByCharges", "statusPaymentForCharges", "labelRequestPaymentsByChargeCount", "12")]
        [InlineData("J21", "btnEPGUService", "_autoEPGU", "202", 2, 50,
            "<EPGUStatistics><State>Получено заявлений: 4</State><TotalCount>4</TotalCount><ProceduraOneEPGU>3</ProceduraOneEPGU></EPGUStatistics>",
            "StatisticEPGUStatement", "statusEPGU", "EPGUOneProcedura", "3")]
        [InlineData("J22", "btnEpguSmev3", "_autoSMEV3", "EpguSmev3", 5, 77,
            "<SMEV3EPGUStatistics><State>Заявления приняты</State>" + Date + "</SMEV3EPGUStatistics>",
            "StatisticSmev3EPGU", "statusEpguSmev3", "labelEpguSmev3LastDateService", "06.05.2024 07:08")]
        [InlineData("J23", "btnSmev3Service", "_autoSMEV3Response", "192", 4, 77,
            "<SMEV3Statistica><State>Получен ответ</State><TotalCount>200</TotalCount><TotalErrorCount>3</TotalErrorCount></SMEV3Statistica>",
            "StatisticSmev3", "statusSMEV3", "labelPersentTotalSmev3", "98%")]
        [InlineData("J24", "btnStartChargeSenderService", "_autoGisGmpChargeSender", "IsStartGisGmpChargeSender", 6, 77,
            "<GisGmpChargesStatistics><State>Выполнено</State><CountChargeFromEPGU>7</CountChargeFromEPGU></GisGmpChargesStatistics>",
            "StatisticGisGmpChargeSender", "lblChargeSenderStatus", "lblChargeFromEPGUCountVal", "7")]
        [InlineData("J26", "btnSendFNS", "_autoSendFNS", "284", 15, 77,
            "<SendFNSStatistics><State>Выполнено</State>" + Date + "</SendFNSStatistics>",
            "StatisticSendFns", "lblStatusSendFNS", "lblLastSentFns", "06.05.2024 07:08")]
        [InlineData("J27", "btnSendGasu", "_autoSendGasu", "317", 14, 77,
            "<GasuStatistica><State>Идет передача</State>" + Date + "</GasuStatistica>",
            "StatisticSendGasu", "lStatusGasu", "lLastDateGasu", "06.05.2024 07:08")]
        [InlineData("J28", "cbSendMail", "_autoSendMail", "IsStartSendMail", 16, 77,
            "<SendMailStatistics><State>Выполнено</State><DateMailLast>2024-05-06T09:10:00</DateMailLast></SendMailStatistics>",
            "StatisticSendMail", "lblstatusSendMail", "lblLastDateMail", "06.05.2024 09:10")]
        public void ToggleStoresFlagAndMonitorShowsStateRow(string job, string button, string thread, string flag, long stateId,
            int region, string xml, string monitor, string statusLabel, string label, string text)
        {
            // The state row and region are set before the form opens, so its start-up already sees
            // them.
            State(stateId, xml);
            Region(region, region == 50 ? "1" : "0");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var toggle = TestHome.Get<CheckButton>(form, button);
                    // Setting Checked runs the toggle's handler. The stored flag and the live
                    // thread are then polled, because the work completes through Invoke on the
                    // form's thread.
                    toggle.Checked = true;
                    Assert.True(Wait(() => Flag(flag) && Alive(form, thread)), job);

                    TestHome.Call(form, monitor);
                    // The expected status is the text between the State tags, punctuation
                    // included.
                    var state = xml.Split(new[] { "<State>", "</State>" }, StringSplitOptions.None)[1];
                    Assert.Equal(state, TestHome.Get<Label>(form, statusLabel).Text);
                    Assert.Equal(text, TestHome.Get<Label>(form, label).Text);

                    // Unchecking must clear the flag and end the monitor thread.
                    toggle.Checked = false;
                    Assert.True(Wait(() => !Flag(flag) && !Alive(form, thread)), job);
                }
            }
            finally
            {
                // Removes the state row and restores region 77 with option 49 off. Numeric flags
                // are region options and are reset to "0" here; property flags were already
                // checked to be off after the uncheck above.
                State(stateId, null);
                Region(77, "0");
                long id;
                if (long.TryParse(flag, out id))
                {
                    TestHome.SetOption(id, "0");
                }
            }
        }

        /// <summary>
        /// J24 restore: when the service starts, InitButtonsAndGroupsState puts the GIS GMP and
        /// charge-sender toggles back from the stored flags, which starts their monitors; the stop
        /// path ends every monitor thread.
        /// </summary>
        [Fact]
        public void ServiceStartRestoresTogglesAndStopEndsMonitors()
        {
            TestHome.Use();
            // Both stored flags are saved true so InitButtonsAndGroupsState finds them when it
            // restores the toggles.
            OptionManager.IsStartAutoQueryGisGmp = OptionManager.IsStartGisGmpChargeSender = true;
            OptionManager.Save();
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    TestHome.Call(form, "InitButtonsAndGroupsState");
                    Assert.True(TestHome.Get<CheckButton>(form, "cbtnStarAutoGISGMP").Checked);
                    Assert.True(TestHome.Get<CheckButton>(form, "btnStartChargeSenderService").Checked);
                    // The Thread objects are read once here, so after ReconnectToServiceThreads
                    // these same threads are checked, whatever the fields hold by then.
                    var threads = new[] { "_autoGISGMPPayment", "_autoGisGmpChargeSender" }.Select(t => TestHome.Get<Thread>(form, t)).ToList();
                    Assert.All(threads, t => Assert.True(t.IsAlive));

                    // The stop path must leave both monitor threads ended when it returns.
                    TestHome.Call(form, "ReconnectToServiceThreads");
                    Assert.All(threads, t => Assert.False(t.IsAlive));
                }
            }
            finally
            {
                // Clearing the flags keeps later form openings from restoring these toggles.
                OptionManager.IsStartAutoQueryGisGmp = OptionManager.IsStartGisGmpChargeSender = false;
                OptionManager.Save();
            }
        }

        /// <summary>
        /// The rules every monitor follows: no row leaves the labels alone; an error state turns red
        /// and keeps the error text for the link, with a long state cut at a word; a row that cannot
        /// be read marks the tab as having lost the database until a good row comes again.
        /// </summary>
        [Fact]
        public void MonitorRulesForMissingErrorAndUnreadableRows()
        {
            // Id 1 is the GIS GMP state row, the same one the J19 case uses.
            const long id = 1;
            State(id, null);
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var status = TestHome.Get<Label>(form, "statusGisGmp");
                    var tab = TestHome.Get<TabPage>(form, "tabPage8");
                    // With no row, the status shows the no-data text and the tab keeps its plain
                    // title.
                    TestHome.Call(form, "StatisticGisGmp");
                    Assert.Equal("Данные отсутствуют", status.Text);
                    Assert.Equal("Автозапросы ГИС ГМП", tab.Text);

                    // An error state with a long text, 200 requests with 30 errors, and an Error
                    // element. The status is cut at a word and ends with "...", turns red, and the
                    // Error text goes to ErrorMessageGisGmp. The percent label shows (200 - 30) /
                    // 200, that is 85.
                    State(id, "<GISGPMStatistica><State>Ошибка при запросе платежей: сервис ГИС ГМП не отвечает на запросы</State>" +
                        "<TotalCount>200</TotalCount><TotalErrorCount>30</TotalErrorCount><Error>Сервис недоступен</Error></GISGPMStatistica>");
                    TestHome.Call(form, "StatisticGisGmp");
                    Assert.Equal("Ошибка при запросе платежей: сервис ГИС ГМП не...", status.Text);
                    Assert.Equal(Color.Red, status.ForeColor);
                    Assert.Equal("Сервис недоступен", form.ErrorMessageGisGmp);
                    Assert.Equal("85", TestHome.Get<Label>(form, "labelPersentTotal").Text);

                    // An unfinished XML row cannot be read, so the tab title gets the
                    // lost-database suffix.
                    State(id, "<GISGPMStatistica><State>");
                    TestHome.Call(form, "StatisticGisGmp");
                    Assert.Equal("Автозапросы ГИС ГМП (Отсутствует подключение к БД!)", tab.Text);

                    // A readable row again removes the suffix and turns the status green.
                    State(id, "<GISGPMStatistica><State>Выполнено</State></GISGPMStatistica>");
                    TestHome.Call(form, "StatisticGisGmp");
                    Assert.Equal("Автозапросы ГИС ГМП", tab.Text);
                    Assert.Equal(Color.Green, status.ForeColor);
                }
            }
            finally
            {
                State(id, null);
            }
        }

        /// <summary>
        /// Licence gating: with empty lists the GIS GMP and payment tabs are taken out; lists filled
        /// by the test for the seed's region 77 keep them and allow FNS.
        /// </summary>
        [Fact]
        public void LicenceListsFilledByTestShowGatedTabs()
        {
            // With the licence lists as the seed leaves them, tabPage8 and tabPage15 have no
            // parent, meaning they were taken out, and the FNS licence is off.
            using (var form = TestHome.OpenMainForm())
            {
                Assert.Null(TestHome.Get<TabPage>(form, "tabPage8").Parent);
                Assert.Null(TestHome.Get<TabPage>(form, "tabPage15").Parent);
                Assert.False(TestHome.Get<bool>(form, "IsUseLicenceFNS"));
            }
            // The lists are static on AllowUseSMEV and outlive the form, so they are filled for
            // region 77 here and cleared in finally. The portal entry marks payment as used.
            AllowUseSMEV.ListAllowGISGMP.Add(77);
            AllowUseSMEV.ListAllowFNS.Add(77);
            AllowUseSMEV.ListAllowPortal[77] = new PortalLicense { IsUsedPayment = AllowUseSMEV.IsUsedPayment.Used };
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var tabs = TestHome.Get<TabControl>(form, "tabControl3");
                    Assert.Same(tabs, TestHome.Get<TabPage>(form, "tabPage8").Parent);
                    Assert.Same(tabs, TestHome.Get<TabPage>(form, "tabPage15").Parent);
                    Assert.True(TestHome.Get<bool>(form, "IsUseLicenceFNS"));
                }
            }
            finally
            {
                AllowUseSMEV.ListAllowGISGMP.Clear();
                AllowUseSMEV.ListAllowFNS.Clear();
                AllowUseSMEV.ListAllowPortal.Clear();
            }
        }

        /// <summary>
        /// J6: DbVersionSet names another computer, so the start leaves the service panel disabled,
        /// logs nothing, and the machine-name check refuses this computer.
        /// </summary>
        [Fact]
        public void ServicePanelDisabledWhenServiceComputerIsAnother()
        {
            using (var form = TestHome.OpenMainForm())
            {
                var forecast = TestHome.Get<Label>(form, "lForecastCountQueriesSMEV3");
                // Waits for the forecast label to equal 86400 divided by PeriodQueryEmptySMEV3,
                // the seconds in a day over the query period (a period of 60 gives 1440). This is
                // taken as the sign that the form's start-up work has finished.
                Wait(() => forecast.Text == (86400 / OptionManager.PeriodQueryEmptySMEV3).ToString());
                Assert.False(TestHome.Get<FlowLayoutPanel>(form, "flowLayoutPanel1").Enabled);
                Assert.Equal("Служба остановлена", TestHome.Get<Label>(form, "labelService").Text);
                // No logService folder under the app data folder means the start wrote no service
                // log.
                Assert.False(Directory.Exists(Path.Combine(AdministrationDAO.GetAppDataFolder(), "logService")));

                string computer;
                using (var db = TestHome.Db())
                {
                    // The seed's ComputerService must differ from this machine's name.
                    computer = db.ExecuteQuery<string>("SELECT TOP 1 [ComputerService] FROM [dbo].[DbVersionSet]").Single();
                }
                Assert.NotEqual(Environment.MachineName, computer);
                // CheckComputerName takes a data row, so a one-column table builds it. Given the
                // other computer's name, the check must throw ApplicationException.
                var table = new DataTable();
                table.Columns.Add("ComputerService");
                Assert.Throws<ApplicationException>(() => TestHome.Call(form, "CheckComputerName", null, table.Rows.Add(computer)));
            }
        }

        /// <summary>
        /// J25: in region 24 the tab shows and its monitor runs; the auto-RPGU charges are counted,
        /// sent and not sent, for the week, three days and today; charges not from RPGU and older
        /// ones are left out.
        /// </summary>
        [Fact]
        public void RpguChargesCountedForWeekThreeDaysAndToday()
        {
            // Region 24 brings up the RPGU tab. All charges are deleted first so the counts come
            // only from the six rows below.
            Region(24, "0");
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand("DELETE FROM [dbo].[GISGMPChargeSet]");
            }
            // Trace: sent RPGU at 0 and -2 give 2 for the week, 2 for three days and 1 for today.
            // Unsent RPGU at -5 and 0 give 2, 1 and 1. The totals are 4, 3 and 2. The non-RPGU row
            // and the row ten days back are counted nowhere.
            Charge(true, true, 0);
            Charge(true, true, -2);
            Charge(false, true, -5);
            Charge(false, true, 0);
            Charge(true, false, 0);
            Charge(true, true, -10);
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    Assert.NotNull(TestHome.Get<TabPage>(form, "tabPageChargeRPGU").Parent);
                    Assert.True(Alive(form, "_autoGisGmpChargeRPGU"));
                    TestHome.Call(form, "StatisticGisGmpChargeRPGU");
                    var labels = new[] { "lSendWeek", "lSendThree", "lSendToday", "lNotSendWeek", "lNotSendThree", "lNotSendToday",
                        "lTotalAllWeek", "lTotalAllThree", "lTotalAllToday" };
                    // Labels in order: sent, not sent and total, each for week, three days and
                    // today.
                    Assert.Equal(new[] { "2", "2", "1", "2", "1", "1", "4", "3", "2" }, labels.Select(l => TestHome.Get<Label>(form, l).Text));
                }
            }
            finally
            {
                Region(77, "0");
                using (var db = TestHome.Db())
                {
                    db.Database.ExecuteSqlCommand("DELETE FROM [dbo].[GISGMPChargeSet]");
                }
            }
        }

        /// <summary>
        /// J30: the backup-state monitor (hand-parsed XML) and the USMT-information monitor.
        /// </summary>
        [Fact]
        public void BackupAndUsmtInformationMonitorsShowStateRows()
        {
            // Row 7 is the backup state, with its own element names. The status label joins the
            // state text with the percent and %, and the progress bar takes 45. Row 9 is the
            // USMT-information state.
            State(7, "<Backup><Состояние>Идет резервирование</Состояние><Percent>45</Percent></Backup>");
            State(9, "<USMTInformationStatistics><State>Отправлено 3 сообщения(ов)</State>" + Date +
                "<SendMessage>3</SendMessage><ReaddMessage>4</ReaddMessage></USMTInformationStatistics>");
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    TestHome.Call(form, "StatisticBackup");
                    Assert.Equal("Идет резервирование45%", TestHome.Get<Label>(form, "lblBackupStatusMessage").Text);
                    Assert.Equal(45, TestHome.Get<ProgressBarControl>(form, "Progress2").Position);

                    TestHome.Call(form, "StatisticUSMTInformation");
                    var status = TestHome.Get<Label>(form, "statusUSMTInformation");
                    Assert.Equal("Отправлено 3 сообщения(ов)", status.Text);
                    // A normal state shows green, with the last date, sent and read counts each in
                    // its label.
                    Assert.Equal(Color.Green, status.ForeColor);
                    Assert.Equal("06.05.2024 07:08", TestHome.Get<Label>(form, "labelLastDateUsmtInformation").Text);
                    Assert.Equal("3", TestHome.Get<Label>(form, "labelSendUsmtInformation").Text);
                    Assert.Equal("4", TestHome.Get<Label>(form, "labelReadUsmtInformation").Text);
                }
            }
            finally
            {
                State(7, null);
                State(9, null);
            }
        }

        /// <summary>
        /// J29: the slots monitor logs the service's state on a line of its own, once while it stays the same.
        /// </summary>
        [Fact]
        public void SlotsMonitorLogsEachStateOnce()
        {
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    // The row is written after the form opens. Two calls with the same state add
                    // one log line, and a new state adds a second line of the form "state. Дата:
                    // date".
                    State(13, "<SlotsStatistics><State>Выполнено</State>" + Date + "</SlotsStatistics>");
                    TestHome.Call(form, "StatisticSlots");
                    TestHome.Call(form, "StatisticSlots");
                    State(13, "<SlotsStatistics><State>Нет новых записей</State>" + Date + "</SlotsStatistics>");
                    TestHome.Call(form, "StatisticSlots");
                    Assert.Equal(new[] { "Выполнено. Дата: 06.05.2024 07:08", "Нет новых записей. Дата: 06.05.2024 07:08" },
                        TestHome.Get<TextBox>(form, "textBoxLogSlots").Lines);
                }
            }
            finally
            {
                State(13, null);
            }
        }

        /// <summary>
        /// Deletes and then inserts, so each id has at most one row. A null xml leaves none, which
        /// is the monitors' no-data case.
        /// </summary>
        private static void State(long id, string xml)
        {
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand("DELETE FROM [dbo].[WindowsGTNExpertServiceState] WHERE [Id] = {0}", id);
                if (xml != null)
                {
                    db.Database.ExecuteSqlCommand("INSERT INTO [dbo].[WindowsGTNExpertServiceState] ([Id], [XML]) VALUES ({0}, {1})", id, xml);
                }
            }
        }

        /// <summary>
        /// The region of the zero inspectorate and option 49, which StartEPGU needs for region 50.
        /// </summary>
        private static void Region(int region, string option49)
        {
            // Sets the region of the inspectorate with code 0, then the same code in DbVersionSet.
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand("UPDATE [dbo].[InspectorateSet] SET [RegionCode] = {0} WHERE [Code] = 0", region);
                // The program's other places (the USMT switch, the exchange runs) read the region from here.
                db.Database.ExecuteSqlCommand("UPDATE [dbo].[DbVersionSet] SET [RegionCode] = {0}", region);
            }
            // Option 49 goes through TestHome.SetOption, on for region 50 and off otherwise.
            TestHome.SetOption(49, option49);
        }

        /// <summary>
        /// BillBillDate is midnight of today plus days, plus one minute, so a row for day 0 falls
        /// after today's midnight and counts as today.
        /// </summary>
        private static void Charge(bool sent, bool rpgu, int days)
        {
            using (var db = TestHome.Db())
            {
                db.Database.ExecuteSqlCommand("INSERT INTO [dbo].[GISGMPChargeSet] ([IsSended], [IsAutoRpgu], [BillBillDate]) VALUES ({0}, {1}, {2})",
                    sent, rpgu, DateTime.Today.AddDays(days).AddMinutes(1));
            }
        }

        /// <summary>
        /// A region option id ("1" = on) or a settings-file flag of OptionManager.
        /// </summary>
        private static bool Flag(string flag)
        {
            // A numeric flag is read as a region option equal to "1". Any other flag is the
            // OptionManager property of that name, read after reloading the settings file so
            // values saved by the form are seen.
            long id;
            if (long.TryParse(flag, out id))
            {
                using (var db = TestHome.Db())
                {
                    return new RegionOptionDAO(db).Get(id).ValueData == "1";
                }
            }
            OptionManager.Load();
            return (bool)typeof(OptionManager).GetProperty(flag).GetValue(null);
        }

        /// <summary>
        /// A null field means the thread was never started.
        /// </summary>
        private static bool Alive(MainForm form, string thread)
        {
            var t = TestHome.Get<Thread>(form, thread);
            return t != null && t.IsAlive;
        }

        /// <summary>
        /// Pumps the window's messages (the toggles' workers come back through Invoke) until done.
        /// </summary>
        private static bool Wait(Func<bool> done)
        {
            // Polls for up to 20 seconds at 100 ms, pumping messages each time. It then pumps five
            // more times (about half a second) so Invoke callbacks queued after the condition
            // turned true also run, and returns the final check.
            var until = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            for (var i = 0; i < 5; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            return done();
        }
    }
}
