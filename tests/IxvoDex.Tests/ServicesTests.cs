using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using Xunit;

namespace IxvoDex.Tests
{
    /// <summary>
    /// J5, J16, J18 against the Services stand-in that stubs/start runs: the sync service on
    /// IXVODEX_SERVICES_PORT (login sync, the stand-ins' password), the SMEV service at region option 68.
    /// </summary>
    [Collection("settings")]
    public class ServicesTests
    {
        private const string Version = @"^\d+\.\d+\.\d+";

        /// <summary>
        /// The WCF clients read their endpoints from the program's App.config, which the test host does
        /// not load: the host's configuration is pointed at it (Mono's ClientConfigurationSystem).
        /// </summary>
        static ServicesTests()
        {
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            system.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(system, ConfigurationManager.OpenExeConfiguration(typeof(MainForm).Assembly.Location));
            // Mono's WCF looks for an endpoint's contract among the types of the loaded assemblies, and
            // clients made at once on several threads race there until one look has passed; the first look
            // fails on one of the test host's own assemblies: clients are made here until one is made.
            for (var tries = 0; tries < 3; tries++)
            {
                try
                {
                    Activator.CreateInstance(typeof(MainForm).Assembly.GetType("IxvoDex.GTNExpertSyncServiceClient"),
                        "WSHttpBinding_IGTNExpertSyncService", "https://127.0.0.1/");
                    break;
                }
                catch (TargetInvocationException)
                {
                }
            }
        }

        /// <summary>
        /// J5: "Проверить статус" shows the sync service available with its version and the database
        /// connected, and fills the inspectorate lists; the link to the service's folder leaves the
        /// process's certificate checks as they were.
        /// </summary>
        [Fact]
        public void StatusCheckShowsServiceVersionAndDatabase()
        {
            UseSyncService();
            using (var form = TestHome.OpenMainForm())
            {
                TestHome.Call(form, "button4_Click", null, EventArgs.Empty);
                var labels = new[] { "labelSyncState", "labelServiceVersion", "labelBaseStatus" }.Select(n => TestHome.Get<Label>(form, n)).ToList();
                Wait(() => labels.All(l => l.Text != "Нет данных"));
                Assert.Equal("Доступен", labels[0].Text);
                Assert.Matches(Version, labels[1].Text);
                Assert.Equal("Доступна", labels[2].Text);
                Assert.NotEmpty(((DataTable)TestHome.Get<ComboBox>(form, "cbInspectorateNow").DataSource).Rows);

                TestHome.Call(form, "linkLabel1_LinkClicked_1", null, null);
                Assert.Null(ServicePointManager.ServerCertificateValidationCallback);
            }
        }

        /// <summary>
        /// J5: a wrong password and a service that does not answer both read "Недоступен".
        /// </summary>
        [Fact]
        public void StatusCheckReportsWrongPasswordAndServiceDown()
        {
            using (var form = TestHome.OpenMainForm())
            {
                try
                {
                    UseSyncService(password: "wrong");
                    Assert.Equal("Недоступен", form.RefreshStatusService(false));
                    var listener = new TcpListener(IPAddress.Loopback, 0);
                    listener.Start();
                    var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    UseSyncService(port.ToString());
                    Assert.Equal("Недоступен", form.RefreshStatusService(false));
                }
                finally
                {
                    UseSyncService();
                }
            }
        }

        /// <summary>
        /// J16: sending an SMS shows its id; asking for statuses counts it once.
        /// </summary>
        [Fact]
        public void SmsSendingShowsIdAndStatusCount()
        {
            using (var form = TestHome.OpenMainForm())
            {
                TestHome.Get<TextEdit>(form, "edSmsPhone").EditValue = "+79990000007";
                TestHome.Get<MemoEdit>(form, "edSmsText").Text = "Проверка";
                var messages = Messages(() =>
                {
                    TestHome.Call(form, "btnSendSms_Click", null, EventArgs.Empty);
                    TestHome.Call(form, "btnRequestSmsStatus_Click", null, EventArgs.Empty);
                    TestHome.Call(form, "btnRequestSmsStatus_Click", null, EventArgs.Empty);
                });
                Assert.Matches("^СМС успешно отправлено. Идентификатор: [0-9a-f-]{36}$", messages[0]);
                Assert.Matches(@"Получены статусы по [1-9]\d* смс\.$", messages[1]);
                Assert.EndsWith("Получены статусы по 0 смс.", messages[2]);
            }
        }

        /// <summary>
        /// J18: the "Настройки СМЭВ и ГИС ГМП" page shows the service's settings, its address and the
        /// GIS GMP version (option 221).
        /// </summary>
        [Fact]
        public void GisGmpPageShowsServiceSettings()
        {
            using (var form = TestHome.OpenMainForm())
            {
                TestHome.Call(form, "btnReloadGISGMPVersion_LinkClicked", null, null);
                Wait(() => TestHome.Get<Label>(form, "lbServiceVersion").Text != "...");
                using (var db = TestHome.Db())
                {
                    var options = new RegionOptionDAO(db);
                    Assert.Equal(options.Get(68).ValueData, TestHome.Get<LinkLabel>(form, "lbSMEVServiceUri").Text);
                    Assert.Equal(options.Get(221).ValueData, TestHome.Get<Label>(form, "lbGISGMPVersion").Text);
                }
                Assert.Matches(Version, TestHome.Get<Label>(form, "lbServiceVersion").Text);
                Assert.NotEqual("...", TestHome.Get<Label>(form, "lbGISGMPSenderName").Text);
            }
        }

        /// <summary>
        /// J18: the SMEV settings dialog saves the service's settings and the region's SMEV 3 choice,
        /// shows them again on reopening, sends the certificate request, and keeps the licence-gated
        /// GIS GMP versions hidden.
        /// </summary>
        [Fact]
        public void SmevSettingsDialogSavesLoadsAndSendsCertificateRequest()
        {
            string mvd;
            using (var db = TestHome.Db())
            {
                mvd = new RegionOptionDAO(db).Get(162).ValueData;
            }
            var name = "Отправитель " + Guid.NewGuid().ToString("N").Substring(0, 8);
            var gated = true;
            string shownName = null;
            var shownMvd = false;
            try
            {
                using (var form = TestHome.OpenMainForm())
                {
                    var messages = Messages(() => TestHome.Call(form, "btnChange_LinkClicked", null, null), dialog =>
                    {
                        gated = Field<CheckEdit>(dialog, "check21").Visible || Field<CheckEdit>(dialog, "check201").Visible ||
                            !Field<TextEdit>(dialog, "edGISGMPSenderName").Visible;
                        Field<TextEdit>(dialog, "edGISGMPSenderName").Text = name;
                        Field<CheckEdit>(dialog, "rbMvdSmev3").Checked = true;
                        Field<ButtonEdit>(dialog, "edGISGMPThumbprintReplace").Text = "0A1B2C3D";
                        TestHome.Call(dialog, "btnSendNewCertificateGISGMP_Click", null, EventArgs.Empty);
                        TestHome.Call(dialog, "btnSave_Click", null, EventArgs.Empty);
                    });
                    Messages(() => TestHome.Call(form, "btnChange_LinkClicked", null, null), dialog =>
                    {
                        shownName = Field<TextEdit>(dialog, "edGISGMPSenderName").Text;
                        shownMvd = Field<CheckEdit>(dialog, "rbMvdSmev3").Checked;
                        dialog.DialogResult = DialogResult.Cancel;
                    });
                    Assert.False(gated);
                    Assert.Equal(new[] { "Отправить запрос на замену ЭЦП для ГИС ГМП?", "Запрос на замену ЭЦП для ГИС ГМП принят: 0A1B2C3D" }, messages);
                    Assert.Equal(name, shownName);
                    Assert.True(shownMvd);
                }
            }
            finally
            {
                TestHome.SetOption(162, mvd);
            }
        }

        private static void UseSyncService(string port = null, string password = null)
        {
            TestHome.Use();
            OptionManager.ServiceIP = "127.0.0.1";
            OptionManager.ServicePort = port ?? Environment.GetEnvironmentVariable("IXVODEX_SERVICES_PORT") ?? "14332";
            OptionManager.LoginService = "sync";
            OptionManager.PasswordService = password ?? Environment.GetEnvironmentVariable("IXVODEX_DB_PASSWORD") ?? "Stand-in-1";
            OptionManager.Save();
        }

        private static T Field<T>(Form dialog, string name)
        {
            return TestHome.Get<T>(dialog, name);
        }

        private static void Wait(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(30); !done() && DateTime.Now < end;)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Runs a handler, answers "Да"/OK to the message boxes it shows and returns their texts; the
        /// first other dialog it opens is handed to the given action once (from the dialog's message loop,
        /// where the timer keeps answering).
        /// </summary>
        private static List<string> Messages(Action action, Action<Form> onDialog = null)
        {
            var texts = new List<string>();
            var handled = false;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        var text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        if (text != null)
                        {
                            texts.Add((string)text.GetValue(dialog));
                            dialog.DialogResult = DialogResult.Yes;
                        }
                        else if (!handled && onDialog != null)
                        {
                            handled = true;
                            dialog.BeginInvoke(onDialog, dialog);
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }
    }
}
