using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using Microsoft.Win32;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// The settings pages of the main window (J3, J10, J15, J17, J18, J29, J31, J36), driven through
    /// the form's own handlers and read back from the store and from a second window.
    /// </summary>
    [Collection("settings")]
    public class SettingsPagesTests
    {
        private static readonly long[] GepsOptions =
        {
            289, 290, 291, 292, 293, 294, 295, 296, 297, 299, 300, 301, 302, 304, 305, 306, 307, 308, 309,
            340, 341, 344, 345, 346, 347, 348, 349, 359, 360, 361, 380, 381, 382, 383
        };

        private static readonly long[] AttractionOptions = { 320, 354, 355, 356, 357, 391, 392 };

        /// <summary>
        /// J15 and the time options: the GEPS page is saved into its region options (flags "1"/"0",
        /// numbers, the send time as "HH:mm") and the next window loads it again.
        /// </summary>
        [Theory]
        [InlineData(7, 5, "07:05")]
        [InlineData(23, 59, "23:59")]
        public void GepsPageIsSavedAndLoadedAgain(int hour, int minute, string time)
        {
            KeepOptions(GepsOptions, () =>
            {
                using (var form = Open())
                {
                    Get<SpinEdit>(form, "seGEPSPeriod").Value = 45;
                    Get<SpinEdit>(form, "seGEPSHour").Value = hour;
                    Get<SpinEdit>(form, "seGEPSMinute").Value = minute;
                    Get<CheckEdit>(form, "chbGEPSSendCheckupByDays1").Checked = true;
                    Get<CheckEdit>(form, "chbGEPSSendCheckupByDays2").Checked = true;
                    Get<SpinEdit>(form, "seGEPSSendCheckupByDays1").Value = 20;
                    Get<SpinEdit>(form, "seGEPSSendCheckupByDays2").Value = 5;
                    Get<SpinEdit>(form, "seGEPSCheckupPrice").Value = 1234.5m;
                    Get<CheckEdit>(form, "chbSmsIsTesting").Checked = true;
                    Assert.Equal(new[] { "Сохранение настроек ГЭПС: Настройки сохранены!" },
                        Answer(DialogResult.OK, () => TestHome.Call(form, "btnSaveGEPS_Click", null, EventArgs.Empty)));
                }
                Assert.Equal(new[] { "45", time, "1", "1", "20", "5", "1234.5", "1" }, Read(299, 360, 345, 347, 344, 346, 295, 359));
                using (var form = Open())
                {
                    Assert.Equal(45m, Get<SpinEdit>(form, "seGEPSPeriod").Value);
                    Assert.Equal(hour, Get<SpinEdit>(form, "seGEPSHour").Value);
                    Assert.Equal(minute, Get<SpinEdit>(form, "seGEPSMinute").Value);
                    Assert.True(Get<CheckEdit>(form, "chbGEPSSendCheckupByDays2").Checked);
                    Assert.Equal(5m, Get<SpinEdit>(form, "seGEPSSendCheckupByDays2").Value);
                    Assert.Equal(1234.5m, Get<SpinEdit>(form, "seGEPSCheckupPrice").Value);
                    Assert.True(Get<CheckEdit>(form, "chbSmsIsTesting").Checked);
                }
            });
        }

        /// <summary>
        /// J15, the period rule: a second check by days that is not after the first (as many days
        /// before or more) is refused with the program's warning, and no option is saved.
        /// </summary>
        [Theory]
        [InlineData("GEPSSendCheckupByDays", 7, 7)]
        [InlineData("GEPSSendCheckupByDays", 7, 30)]
        [InlineData("GEPSSendCertificateByDays", 10, 15)]
        public void GepsSecondCheckNotAfterFirstIsRefused(string check, int first, int second)
        {
            var before = Read(GepsOptions);
            using (var form = Open())
            {
                Get<CheckEdit>(form, "chb" + check + "1").Checked = true;
                Get<CheckEdit>(form, "chb" + check + "2").Checked = true;
                Get<SpinEdit>(form, "se" + check + "1").Value = first;
                Get<SpinEdit>(form, "se" + check + "2").Value = second;
                Get<SpinEdit>(form, "seGEPSPeriod").Value = 77;
                var shown = Answer(DialogResult.OK, () => TestHome.Call(form, "btnSaveGEPS_Click", null, EventArgs.Empty));
                Assert.StartsWith("Ошибка!: Ошибка при сохранении настроек ГЭПС! Вторая проверка должна идти после первой!", Assert.Single(shown));
            }
            Assert.Equal(before, Read(GepsOptions));
        }

        /// <summary>
        /// J15, J17: the GEPS polling and the attraction check buttons write their flags (298, 358).
        /// </summary>
        [Theory]
        [InlineData("btnGEPSStart", 298L)]
        [InlineData("btnCheckAttr", 358L)]
        public void ToggleWritesItsFlag(string button, long option)
        {
            using (var form = Open())
            {
                var toggle = Get<CheckButton>(form, button);
                toggle.Checked = true;
                Assert.Equal("1", Read(option).Single());
                toggle.Checked = false;
                Assert.Equal("0", Read(option).Single());
            }
        }

        /// <summary>
        /// J17: the seven attraction notification flags are saved into options 320, 354-357, 391, 392
        /// and loaded into the same boxes by the next window.
        /// </summary>
        [Fact]
        public void AttractionNotificationsAreSavedAndLoadedAgain()
        {
            var boxes = new[]
            {
                "checkBoxCheckUpAttraction", "checkBoxEndDateUseRight", "checkBoxEndDatePlacement", "checkBoxEndDateSertificate",
                "checkBoxEndDateSuspense", "checkBoxCheckUpBeforeAttraction", "checkBoxEndDateUseRightBefore"
            };
            var states = new[] { true, false, true, false, true, true, false };
            KeepOptions(AttractionOptions, () =>
            {
                using (var form = Open())
                {
                    for (var i = 0; i < boxes.Length; i++)
                    {
                        Get<CheckBox>(form, boxes[i]).Checked = states[i];
                    }
                    Assert.Single(Answer(DialogResult.OK, () => TestHome.Call(form, "saveButtonAttracNotif_Click", null, EventArgs.Empty)),
                        "Сохранение настроек уведомлений об истечении сроков аттракционов: Настройки сохранены!");
                }
                Assert.Equal(states.Select(x => x ? "1" : "0"), Read(AttractionOptions));
                using (var form = Open())
                {
                    Assert.Equal(states, boxes.Select(x => Get<CheckBox>(form, x).Checked));
                }
            });
        }

        /// <summary>
        /// J17: the status labels read the newest log of the attraction check under
        /// CheckAttraction_LOGS (year/month/day folders): its start time, and errors when a line says so.
        /// </summary>
        [Theory]
        [InlineData("Проверка завершена", "Выполнено успешно")]
        [InlineData("ОШИБКА: нет связи с базой", "Выполнено с ошибками")]
        public void AttractionCheckStatusComesFromNewestLog(string line, string status)
        {
            TestHome.Use();
            var logs = Path.Combine(OptionManager.GetAppDataFolder(), "CheckAttraction_LOGS");
            WriteLog(Path.Combine(logs, "2023", "12", "31"), "[31.12.2023 08:00:00] Начало проверки", "ОШИБКА");
            WriteLog(Path.Combine(logs, "2024", "05", "01"), "[01.05.2024 10:15:00] Начало проверки", line);
            try
            {
                using (var form = Open())
                {
                    TestHome.Call(form, "GetStatusCheckAttr");
                    Assert.Equal("01.05.2024 10:15", Get<Label>(form, "labelLastQueryToAttr").Text);
                    var label = Get<Label>(form, "labelStatusToAttr_");
                    Assert.Equal(status, label.Text);
                    Assert.Equal(line.Contains("ОШИБКА") ? System.Drawing.Color.Red : System.Drawing.Color.Green, label.ForeColor);
                }
            }
            finally
            {
                Directory.Delete(logs, true);
            }
        }

        /// <summary>
        /// J10: folders, next dates, periods, interval types and flags of the exchange and site
        /// upload schedules are saved by the pages' change handlers and shown by the next window.
        /// </summary>
        [Fact]
        public void ExchangeScheduleIsSavedAndShownAgain()
        {
            var upload = Path.Combine(Path.GetTempPath(), "ixvodex-upload");
            var download = Path.Combine(Path.GetTempPath(), "ixvodex-download");
            var next = new DateTime(2029, 1, 2, 3, 4, 0);
            KeepSettings(() =>
            {
                using (var form = Open())
                {
                    Get<DateTimePicker>(form, "currentDateTimeNextUpload").Value = next;
                    Get<DateTimePicker>(form, "currentDateTimeNextDownload").Value = next.AddDays(1);
                    Get<DateTimePicker>(form, "currentDateEPGUTimeNextUpload").Value = next.AddDays(2);
                    Type(Get<ButtonEdit>(form, "beExportPath"), upload);
                    Type(Get<ButtonEdit>(form, "beImportPath"), download);
                    Get<SpinEdit>(form, "spinEditPeriodUpload").Value = 3;
                    Get<SpinEdit>(form, "spinEditPeriodDownload").Value = 4;
                    Get<SpinEdit>(form, "spinEditEPGUPeriodUpload").Value = 5;
                    Get<ComboBoxEdit>(form, "cbIntervalTypeUpload").SelectedIndex = 2;
                    Get<ComboBoxEdit>(form, "cbIntervalTypeDownload").SelectedIndex = 1;
                    Get<ComboBoxEdit>(form, "cbEPGUIntervalTypeUpload").SelectedIndex = 0;
                    Type(Get<TextEdit>(form, "tbEPGUUrl"), "http://127.0.0.1:15069/upload");
                    foreach (var flag in new[] { "cbUseUpload", "cbUseDownload", "ceOptimize", "cbEPGUUseGraphic" })
                    {
                        Get<CheckEdit>(form, flag).Checked = true;
                    }
                }
                OptionManager.Load(null);
                Assert.Equal(new object[] { upload, download, next, next.AddDays(1), next.AddDays(2), 3, 4, 5, "Week", "Day", "Hour" },
                    new object[]
                    {
                        OptionManager.FolderUpload, OptionManager.FolderDownload, OptionManager.NextDateUpload, OptionManager.NextDateDownload,
                        OptionManager.EPGUNextDateUpload, OptionManager.PeriodUpload, OptionManager.PeriodDownload, OptionManager.EPGUPeriodUpload,
                        OptionManager.IntervalTypeUpload, OptionManager.IntervalTypeDownload, OptionManager.EPGUIntervalTypeUpload
                    });
                Assert.True(OptionManager.UseUpload && OptionManager.UseDownload && OptionManager.OptimizeDownload && OptionManager.EPGUUseGraphic);
                Assert.Equal("http://127.0.0.1:15069/upload", OptionManager.EPGUUrl);
                using (var form = Open())
                {
                    Assert.Equal(upload, Get<ButtonEdit>(form, "beExportPath").Text);
                    Assert.Equal(download, Get<ButtonEdit>(form, "beImportPath").Text);
                    Assert.Equal(next.AddDays(1), Get<DateTimePicker>(form, "currentDateTimeNextDownload").Value);
                    Assert.Equal(3m, Get<SpinEdit>(form, "spinEditPeriodUpload").Value);
                    Assert.Equal(2, Get<ComboBoxEdit>(form, "cbIntervalTypeUpload").SelectedIndex);
                    Assert.Equal(1, Get<ComboBoxEdit>(form, "cbIntervalTypeDownload").SelectedIndex);
                    Assert.True(Get<CheckEdit>(form, "cbUseUpload").Checked);
                    Assert.Equal("http://127.0.0.1:15069/upload", Get<TextEdit>(form, "tbEPGUUrl").Text);
                    Assert.Equal(next.AddDays(2), Get<DateTimePicker>(form, "currentDateEPGUTimeNextUpload").Value);
                }
            });
        }

        /// <summary>
        /// J18 and the forecast rule: the GIS GMP periods are saved; the forecast is
        /// 60 * back period / option 80 * 5 * (3600 / period) * 24 queries a day, red above 30000,
        /// 0 when option 80 is not a number; the next window shows the periods and the forecast.
        /// </summary>
        [Theory]
        [InlineData(10, "5", 60, "864000", true)]
        [InlineData(6, "5", 1800, "17280", false)]
        [InlineData(6, "нет", 1800, "0", false)]
        public void GisGmpPeriodsAreSavedWithTheirForecast(int back, string option80, int period, string forecast, bool red)
        {
            KeepOptions(new long[] { 80 }, () => KeepSettings(() =>
            {
                TestHome.SetOption(80, option80);
                using (var form = OpenSettled())
                {
                    Get<SpinEdit>(form, "spperiodQueryBackGISGMP").Value = back;
                    Get<SpinEdit>(form, "spperiodQueryErrorGISGMP").Value = 700;
                    Get<SpinEdit>(form, "spperiodQueryGISGMP").Value = period;
                    Assert.Single(Answer(DialogResult.OK, () => TestHome.Call(form, "btnSaveGISGMP_Click", null, EventArgs.Empty)),
                        "Сохранение настроет ГИС ГМП: Настройки сохранены!");
                    var label = Get<Label>(form, "lForecastCountQueriesGISGMP");
                    Assert.Equal(forecast, label.Text);
                    Assert.Equal(red ? System.Drawing.Color.Red : System.Drawing.Color.Black, label.ForeColor);
                }
                OptionManager.Load(null);
                Assert.Equal(new[] { back, 700, period },
                    new[] { OptionManager.PeriodQueryBackGISGMP, OptionManager.PeriodQueryErrorGISGMP, OptionManager.PeriodQueryGISGMP });
                using (var form = OpenSettled())
                {
                    Assert.Equal(new[] { back, 700m, period },
                        new[] { "spperiodQueryBackGISGMP", "spperiodQueryErrorGISGMP", "spperiodQueryGISGMP" }.Select(x => Get<SpinEdit>(form, x).Value));
                    Assert.Equal(forecast, Get<Label>(form, "lForecastCountQueriesGISGMP").Text);
                }
            }));
        }

        /// <summary>
        /// J18: the SMEV 3 polling periods are saved, the forecast is 86400 / empty-answer period, and
        /// the next window shows them.
        /// </summary>
        [Fact]
        public void Smev3PeriodsAreSavedWithTheirForecast()
        {
            var names = new[] { "periodQuerySMEV3se", "periodQueryErrorSMEV3se", "periodQueryEmptySMEV3se" };
            KeepSettings(() =>
            {
                using (var form = OpenSettled())
                {
                    Get<SpinEdit>(form, names[0]).Value = 15;
                    Get<SpinEdit>(form, names[1]).Value = 400;
                    Get<SpinEdit>(form, names[2]).Value = 90;
                    Assert.Single(Answer(DialogResult.OK, () => TestHome.Call(form, "btnSaveSMEV3_Click", null, EventArgs.Empty)),
                        "Сохранение настроек СМЭВ3: Настройки сохранены!");
                    Assert.Equal("960", Get<Label>(form, "lForecastCountQueriesSMEV3").Text);
                }
                OptionManager.Load(null);
                Assert.Equal(new[] { 15, 400, 90 },
                    new[] { OptionManager.PeriodQuerySMEV3, OptionManager.PeriodQueryErrorSMEV3, OptionManager.PeriodQueryEmptySMEV3 });
                using (var form = OpenSettled())
                {
                    Assert.Equal(new[] { 15m, 400m, 90m }, names.Select(x => Get<SpinEdit>(form, x).Value));
                    Assert.Equal("960", Get<Label>(form, "lForecastCountQueriesSMEV3").Text);
                }
            });
        }

        /// <summary>
        /// J29: the appointment slots settings are saved into the settings file and shown again.
        /// </summary>
        [Fact]
        public void SlotsSettingsAreSavedAndShownAgain()
        {
            var texts = new Dictionary<string, string>
            {
                { "slotUrl", "http://127.0.0.1:15061/slots" }, { "slotLogin", "slots" }, { "slotPassword", "Пароль-1" },
                { "slotDepartment", "17" }, { "slotServiceCode", "10000001" }
            };
            KeepSettings(() =>
            {
                using (var form = Open())
                {
                    foreach (var text in texts)
                    {
                        Get<Control>(form, text.Key).Text = text.Value;
                    }
                    Get<SpinEdit>(form, "slotPeriod").Value = 120;
                    Get<SpinEdit>(form, "slotPeriodDays").Value = 14;
                    Assert.Single(Answer(DialogResult.OK, () => TestHome.Call(form, "simpleButton3_Click", null, EventArgs.Empty)),
                        "Сохранение настроек Записи на прием: Настройки сохранены!");
                }
                OptionManager.Load(null);
                Assert.Equal(new object[] { texts["slotUrl"], texts["slotLogin"], texts["slotPassword"], texts["slotDepartment"], texts["slotServiceCode"], 120, 14 },
                    new object[]
                    {
                        OptionManager.UrlSlots, OptionManager.LoginSlots, OptionManager.PasswordSlots, OptionManager.DepartmentSlots,
                        OptionManager.ServiceCodeSlots, OptionManager.PeriodQuerySlots, OptionManager.PeriodDays
                    });
                using (var form = Open())
                {
                    Assert.Equal(texts.Values, texts.Keys.Select(x => Get<Control>(form, x).Text));
                    Assert.Equal(120m, Get<SpinEdit>(form, "slotPeriod").Value);
                    Assert.Equal(14m, Get<SpinEdit>(form, "slotPeriodDays").Value);
                }
            });
        }

        /// <summary>
        /// J31: the next date of sending to FGIS ERP is saved into the settings file and shown again;
        /// J27: the GASU settings keep their own next date, another one, in region option 318.
        /// </summary>
        [Fact]
        public void ErpNextDateIsSavedAndShownAgain()
        {
            var next = new DateTime(2099, 3, 4, 21, 30, 0);
            KeepOptions(new long[] { 318 }, () => KeepSettings(() =>
            {
                using (var form = Open())
                {
                    Get<DateTimePicker>(form, "dateTimePickerFgisErp").Value = next;
                    Assert.Single(Answer(DialogResult.OK, () => TestHome.Call(form, "btnSaveSettingFgisErp_Click", null, EventArgs.Empty)),
                        "Сохранение настроек отправки во ФГИС ЕРП: Настройки сохранены!");
                    Get<DateTimePicker>(form, "dtSendNextDateGasu").Value = next.AddDays(1);
                    Assert.Single(Answer(DialogResult.OK, () => TestHome.Call(form, "btSendGasuSave_Click", null, EventArgs.Empty)),
                        "Сохранение настроек отправки ГАСУ: Настройки сохранены!");
                    Assert.Equal(next.AddDays(1).ToString(), Read(318).Single());
                }
                OptionManager.Load(null);
                Assert.Equal(next, OptionManager.NextDateSendERP);
                using (var form = Open())
                {
                    Assert.Equal(next, Get<DateTimePicker>(form, "dateTimePickerFgisErp").Value);
                }
            }));
        }

        /// <summary>
        /// J3: the window starts in the tray (out of the taskbar; minimising needs a window manager,
        /// which Xvfb has not), "Открыть" in the tray menu restores it as a left click on the icon does
        /// (a right click is left to the menu), and "Выход" in the tray menu closes it, taking the icon off, only when the user confirms.
        /// </summary>
        [Fact]
        public void WindowStartsInTrayRestoresAndExitsFromTrayMenu()
        {
            var form = Open();
            try
            {
                form.Show();
                var tray = Get<NotifyIcon>(form, "Tray");
                var iconGone = false;
                tray.Disposed += (s, e) => iconGone = true;
                Assert.True(tray.Visible);
                Assert.False(form.ShowInTaskbar);
                Assert.Equal(new[] { "Открыть", "-", "Выход" }, tray.ContextMenu.MenuItems.Cast<MenuItem>().Select(x => x.Text));
                TestHome.Call(form, "Tray_MouseClick", tray, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                Assert.False(form.ShowInTaskbar);
                tray.ContextMenu.MenuItems[0].PerformClick();
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.True(form.ShowInTaskbar);

                var exit = tray.ContextMenu.MenuItems[2];
                Assert.Equal("Внимание!: Вы хотите закрыть Менеджер сервера?", Assert.Single(Answer(DialogResult.Cancel, exit.PerformClick)));
                Assert.False(form.IsDisposed);
                Assert.Single(Answer(DialogResult.OK, exit.PerformClick));
                Assert.True(form.IsDisposed && iconGone);
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// J3: the autorun check box writes the program's Run value in the registry (Mono keeps it
        /// in files), the next window reads it back, and unchecking removes it.
        /// </summary>
        [Fact]
        public void AutorunCheckBoxWritesAndReadsRunValue()
        {
            const string run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
            // The Run keys, as Windows has them (stubs/start makes them on this machine).
            Registry.LocalMachine.CreateSubKey(run).Close();
            Registry.CurrentUser.CreateSubKey(run).Close();
            using (var form = Open())
            {
                Get<CheckEdit>(form, "chbAutorun").Checked = false;
                Get<CheckEdit>(form, "chbAutorun").Checked = true;
            }
            Assert.Equal(Application.ExecutablePath, Registry.LocalMachine.OpenSubKey(run).GetValue("IxvoDex"));
            using (var form = Open())
            {
                Assert.True(Get<CheckEdit>(form, "chbAutorun").Checked);
                Get<CheckEdit>(form, "chbAutorun").Checked = false;
            }
            Assert.Null(Registry.LocalMachine.OpenSubKey(run).GetValue("IxvoDex"));
        }

        /// <summary>
        /// J36: a folder link or button whose folder does not exist asks the user and creates the
        /// folder only when the user agrees.
        /// </summary>
        [Theory]
        [InlineData("linkLabelPhotocopyFolderPath", DialogResult.Yes)]
        [InlineData("llGISGMPLogs", DialogResult.No)]
        [InlineData("btnOpenFolder", DialogResult.Yes)]
        public void MissingFolderIsCreatedWhenTheUserAgrees(string control, DialogResult answer)
        {
            var folder = Path.Combine(Path.GetTempPath(), "ixvodex-folder-" + Guid.NewGuid().ToString("N"));
            try
            {
                using (var form = Open())
                {
                    var sender = Get<Control>(form, control);
                    var handler = control == "btnOpenFolder" ? "btnOpenFolder_Click" : control == "llGISGMPLogs" ? "llUri_LinkClicked" : control + "_LinkClicked";
                    if (sender is LinkLabel)
                    {
                        sender.Text = folder;
                    }
                    else
                    {
                        OptionManager.FolderBackup = folder;
                    }
                    Assert.Contains("не существует. Создать папку", Assert.Single(Answer(answer, () => TestHome.Call(form, handler, sender, null))));
                }
                Assert.Equal(answer == DialogResult.Yes, Directory.Exists(folder));
            }
            finally
            {
                OptionManager.Load(null);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder);
                }
            }
        }

        /// <summary>
        /// The main window as Program.Main makes it; when it is disposed, it stops as at the
        /// program's exit: its timers, its exchange workers and their open connections.
        /// </summary>
        private static MainForm Open()
        {
            return TestHome.OpenMainForm();
        }

        private static T Get<T>(MainForm form, string name)
        {
            return TestHome.Get<T>(form, name);
        }

        /// <summary>
        /// Runs a handler and answers each message box it shows, as a user would (from a timer on
        /// the same thread, which the box's modal loop runs); returns "caption: text" of each box.
        /// </summary>
        private static List<string> Answer(DialogResult answer, Action handler)
        {
            var shown = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.OfType<Form>().Where(x => x.Modal).ToList())
                    {
                        shown.Add(box.Text + ": " + TestHome.Get<string>(box, "msgbox_text"));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                handler();
            }
            return shown;
        }

        /// <summary>
        /// A main window whose start-up threads have filled the SMEV 3 page (the periods and the
        /// forecast, through the window's message loop) and the GIS GMP forecast.
        /// </summary>
        private static MainForm OpenSettled()
        {
            var form = Open();
            for (var i = 0; i < 100 && Get<Label>(form, "lForecastCountQueriesSMEV3").Text == "0"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Thread.Sleep(200);
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Types into an editor's text box as a user does.
        /// </summary>
        private static void Type(TextEdit edit, string text)
        {
            edit.Controls.OfType<TextBox>().Single().Text = text;
        }

        private static void WriteLog(string folder, params string[] lines)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "Log.txt"), lines);
        }

        private static string[] Read(params long[] ids)
        {
            using (var db = TestHome.Db())
            {
                var dao = new RegionOptionDAO(db);
                return ids.Select(x => dao.Get(x)?.ValueData).ToArray();
            }
        }

        private static void KeepOptions(long[] ids, Action test)
        {
            var values = Read(ids);
            try
            {
                test();
            }
            finally
            {
                for (var i = 0; i < ids.Length; i++)
                {
                    TestHome.SetOption(ids[i], values[i]);
                }
            }
        }

        /// <summary>
        /// Runs a test that changes the settings file and puts the file back afterwards.
        /// </summary>
        private static void KeepSettings(Action test)
        {
            TestHome.Use();
            var file = OptionManager.GetAppDataFolder() + "\\appConfigServer.xml";
            var content = File.ReadAllBytes(file);
            try
            {
                test();
            }
            finally
            {
                File.WriteAllBytes(file, content);
                OptionManager.Load(null);
            }
        }
    }
}
