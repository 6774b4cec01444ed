/*
 * Two tests drive the main window's USMT switch the way a user would and check what it leaves
 * behind. Each test saves USMT settings through OptionManager, writes option rows straight into
 * the database, flips the btnUSMT check button, and answers any message boxes until the form's
 * isUsmtValueSet field turns true. It then reads results back from private controls and fields
 * through TestHome's reflection helpers. Settings must be written after the window is opened, and
 * Restore runs in a finally block so that leftover flags and the inspector never reach the next
 * test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// This collection is defined with parallelization off, so these tests never run at the same
    /// time as others that share the saved settings and the option rows.
    /// </summary>
    [Collection("settings")]
    public class UsmtTests
    {
        /// <summary>
        /// J32: with an inspector and a prepared database the switch tests the USMT database, sets
        /// the stop flag and the settings' state, and its view shows today's USMT log and the
        /// service's state row; switching off writes the flag back and ends the view.
        /// </summary>
        [Fact]
        public void SwitchStartsShowsLogAndStops()
        {
            // Use runs first so that the settings folder is set before the log path is built from
            // it.
            TestHome.Use();
            // The log path is nested by year, month and day under USMT_LOGS, and the file inside
            // it is named Log_yyyy_MM_dd.txt for today.
            var folder = Path.Combine(OptionManager.GetAppDataFolder(), "USMT_LOGS", DateTime.Now.ToString("yyyy"), DateTime.Now.ToString("MM"), DateTime.Now.ToString("dd"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Log_" + DateTime.Now.ToString("yyyy_MM_dd") + ".txt"), "Передано записей: 12");
            // The view reads the lbProgress, progressBar and LastDate elements of row 8, as the
            // asserts further down check; the finally block deletes the row again.
            Sql("INSERT INTO [dbo].[WindowsGTNExpertServiceState] ([Id], [XML]) VALUES (8, {0})",
                "<USMT><lbProgress>Выгрузка завершена</lbProgress><progressBar>100</progressBar><LastDate>01.02.2026</LastDate></USMT>");
            // A SyncDBStatus of "1" marks the database as prepared; without it the switch refuses,
            // as the second test shows.
            TestHome.SetOption((long)RegionOptionType.SyncDBStatus, "1");
            try
            {
                using (var form = Open("Петров", "USMT"))
                {
                    TestHome.Get<CheckEdit>(form, "cbLogging").Checked = true;

                    // An empty list means no message box was shown, so every check the switch
                    // makes passed.
                    Assert.Empty(Switch(form, true));

                    Assert.Equal("1", Option(RegionOptionType.USMTStopFlag));
                    // Load re-reads the saved settings so that the value stored by the switch
                    // handler can be seen here.
                    OptionManager.Load();
                    Assert.True(OptionManager.UsmtExchangeStarted);
                    Assert.Equal("Остановить", TestHome.Get<CheckButton>(form, "btnUSMT").Text);
                    var logTB = TestHome.Get<MemoEdit>(form, "logTB");
                    // The log view fills in later, so messages are pumped for up to 20 seconds
                    // until logTB has text.
                    for (var end = DateTime.Now.AddSeconds(20); logTB.Text == string.Empty && DateTime.Now < end;)
                    {
                        Application.DoEvents();
                        Thread.Sleep(100);
                    }
                    Assert.Equal("Передано записей: 12", logTB.Text);
                    Assert.StartsWith("Выгрузка завершена 100%", TestHome.Get<Label>(form, "statusUSMT").Text);
                    Assert.Equal("01.02.2026", TestHome.Get<Label>(form, "labelUSMTLastDateService").Text);

                    Assert.Empty(Switch(form, false));

                    Assert.Equal("0", Option(RegionOptionType.USMTStopFlag));
                    OptionManager.Load();
                    Assert.False(OptionManager.UsmtExchangeStarted);
                    Assert.Equal("Запустить", TestHome.Get<CheckButton>(form, "btnUSMT").Text);
                    // Switching off must also leave the _autoUSMT thread ended.
                    Assert.False(TestHome.Get<Thread>(form, "_autoUSMT").IsAlive);
                }
            }
            finally
            {
                Restore();
                Sql("DELETE FROM [dbo].[WindowsGTNExpertServiceState] WHERE [Id] = 8");
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// J32 refuses to start without an inspector, before the database is prepared and when the
        /// USMT database is missing; the switch stays off and the stop flag unset.
        /// </summary>
        [Fact]
        public void SwitchRefusesWithoutInspectorPreparationOrUsmtDatabase()
        {
            try
            {
                using (var form = Open("", "USMT"))
                {
                    // With an empty inspector, this refusal is the only box shown.
                    Assert.Equal(new[] { "Перед запуском выгрузки укажите Ответственного инспектора в Настройках ФГИС УСМТ." }, Switch(form, true));
                    Assert.False(TestHome.Get<CheckButton>(form, "btnUSMT").Checked);

                    // Only the inspector is filled in here; SyncDBStatus is still "0", as Restore
                    // leaves it.
                    Settings("Петров", "USMT");
                    Assert.Equal(new[] { "Перед запуском транзакционного режима необходимо провести подготовку." }, Switch(form, true));
                    Assert.False(TestHome.Get<CheckButton>(form, "btnUSMT").Checked);

                    TestHome.SetOption((long)RegionOptionType.SyncDBStatus, "1");
                    // The server has no database with this name, and the error text is expected to
                    // contain that name.
                    Settings("Петров", "USMT_missing");
                    var message = Switch(form, true).Single();
                    Assert.StartsWith("Не удалось подключиться к базе ФГИС УСМТ." + Environment.NewLine, message);
                    Assert.Contains("USMT_missing", message);
                    Assert.False(TestHome.Get<CheckButton>(form, "btnUSMT").Checked);
                    Assert.Equal("0", Option(RegionOptionType.USMTStopFlag));
                }
            }
            finally
            {
                Restore();
            }
        }

        /// <summary>
        /// The main window, with the USMT settings (after the window's one-time reset of them)
        /// pointing at the stand-in's database named.
        /// </summary>
        private static MainForm Open(string inspector, string database)
        {
            var form = TestHome.OpenMainForm();
            Settings(inspector, database);
            return form;
        }

        /// <summary>
        /// Load runs first so that Save keeps every other saved setting. The USMT server, login and
        /// password are copied from the main database's settings, so only the database name and the
        /// inspector vary.
        /// </summary>
        private static void Settings(string inspector, string database)
        {
            OptionManager.Load();
            OptionManager.UsmtServerName = OptionManager.ServerName;
            OptionManager.UsmtAdminLogin = OptionManager.AdminLogin;
            OptionManager.UsmtAdminPassword = OptionManager.AdminPassword;
            OptionManager.UsmtDatabaseName = database;
            OptionManager.UsmtInspector = inspector;
            OptionManager.Save();
        }

        /// <summary>
        /// SetOption updates each row, or creates it when it is absent, so the flags are "0" even
        /// if a test failed partway.
        /// </summary>
        private static void Restore()
        {
            TestHome.SetOption((long)RegionOptionType.SyncDBStatus, "0");
            TestHome.SetOption((long)RegionOptionType.USMTStopFlag, "0");
            OptionManager.Load();
            OptionManager.UsmtInspector = string.Empty;
            OptionManager.UsmtExchangeStarted = false;
            OptionManager.Save();
        }

        /// <summary>
        /// Turns the switch and waits for its handler's thread, answering each message box it shows
        /// (on whichever thread shows it) as a user would; returns their texts.
        /// </summary>
        private static List<string> Switch(MainForm form, bool on)
        {
            // The timer ticks on this thread while the wait loop below pumps messages, so it can
            // answer boxes shown during the handler.
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms also lists boxes shown on other threads, and the seen set records
                    // each box only once.
                    foreach (var box in Application.OpenForms.OfType<Form>().Where(x => x.Modal && seen.Add(x)).ToList())
                    {
                        texts.Add(TestHome.Get<string>(box, "msgbox_text"));
                        // BeginInvoke sets the result on the thread that owns the box, which
                        // closes it there.
                        box.BeginInvoke(new Action(() => box.DialogResult = DialogResult.OK));
                    }
                };
                timer.Start();
                TestHome.Get<CheckButton>(form, "btnUSMT").Checked = on;
                // The loop does not fail when the 30 seconds run out; the later asserts catch a
                // switch that never finished.
                for (var end = DateTime.Now.AddSeconds(30); !TestHome.Get<bool>(form, "isUsmtValueSet") && DateTime.Now < end;)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
            }
            return texts;
        }

        private static string Option(RegionOptionType id)
        {
            using (var db = TestHome.Db())
            {
                return new RegionOptionDAO(db).Get((long)id).ValueData;
            }
        }

        private static void Sql(string sql, params object[] args)
        {
            using (var db = TestHome.Db())
            {
                // The {0} placeholders become SQL parameters, so the XML text passes as a value
                // rather than as part of the SQL.
                db.Database.ExecuteSqlCommand(sql, args);
            }
        }
    }
}
