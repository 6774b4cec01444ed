/*
 * Refreshes the main form's status displays from three sources: rows of the
 * WindowsGTNExpertServiceState table, whose XML column holds backup, information-exchange and USMT
 * state; the local Windows service "GTNExpertService"; and the sync web service reached over
 * HTTPS. Polling methods pass a callback to MyTimer, and the callback uses Invoke to run control
 * updates on the form's thread. The ping, version and database checks start through BeginInvoke on
 * delegate fields. Their results come back through the Callback methods, which also use Invoke.
 * Most failures go to SaveMessage with a folder under the application data folder, or to a message
 * box when a button started the check.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using IxvoDex.Properties;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.DAL.Common;
using ICSharpCode.SharpZipLib.Zip;
using IS.GTNExpert.Platform.SyncDB;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using IS.GTNExpert.Platform.Common;

namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Called through Invoke from the callback that StartGetResponseBackup sets up, so it runs
        /// on the form's thread and can set controls directly, including during the database query.
        /// </summary>
        public void StatisticBackup()
        {
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                // Only the XML column is read, from the row whose Id is the backup constant.
                SqlCommand command =
                    new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}",
                                                 Consts.WindowsGTNExpertServiceStateConst.Buckup), connection);

                try
                {
                    connection.Open();
                    var data = new DataTable();

                    using (var dr = command.ExecuteReader())
                        data.Load(dr);

                    // An empty result leaves every control unchanged. If several rows come back,
                    // each one overwrites the same controls, so the last row decides what is
                    // shown.
                    if (data.Rows.Count > 0)
                    {
                        foreach (DataRow row in data.Rows)
                        {
                            var xml = (string)row["XML"];
                            var doc = new XmlDocument();
                            doc.LoadXml(xml);
                            // If the root element is not named Backup, or the "Состояние" element
                            // is absent, the null node throws in the next line. The catch below
                            // logs it and skips the remaining updates.
                            var rootNode = doc.SelectSingleNode("Backup");
                            var status = rootNode.SelectSingleNode("Состояние").InnerText;
                            int? percent = null;
                            var success = false;
                            if (rootNode.SelectSingleNode("Percent") != null)
                            {
                                // Convert.ToInt32 throws FormatException on non-numeric text,
                                // which ends the update through the catch below.
                                percent = Convert.ToInt32(rootNode.SelectSingleNode("Percent").InnerText);
                            }
                            // When Percent is absent, the bar keeps whatever position it had from
                            // the previous poll.
                            if (percent != null) Progress2.Position = (int) percent;
                            if (rootNode.SelectSingleNode("BackupSuccess") != null)
                            {
                                // Convert.ToBoolean accepts "True" or "False" in any letter case.
                                // Any other text throws.
                                success = Convert.ToBoolean(rootNode.SelectSingleNode("BackupSuccess").InnerText);
                            }

                            // The node only acts as a switch here. The date shown comes from
                            // OptionManager.NextDateBackup, not from the node's text.
                            if (rootNode.SelectSingleNode("NextDateBackup") != null)
                            {
                                labelNextBackupDateMainForm.Text = string.Format("{0:dd.MM.yyyy HH:mm}",
                                                                                 OptionManager.NextDateBackup);
                            }

                            // success starts as false, so the link is visible whenever
                            // BackupSuccess is missing or false.
                            linkLabelBackup.Visible = !success;

                            // The negative phrase must be tested before the plain "выполнено",
                            // because it contains that word. In the other order a failed backup
                            // would be painted green. ToLower makes both tests ignore the case of
                            // the stored text.
                            if (status.ToLower().Contains("не выполнено"))
                            {
                                lblBackupStatusMessage.ForeColor = Color.Red;
                                // The stored status is replaced by a fixed message. Any percent is
                                // still appended after it.
                                status = "Ошибка резервирования!";
                            }
                            else if (status.ToLower().Contains("выполнено"))
                            {
                                lblBackupStatusMessage.ForeColor = Color.Green;
                                // A completed backup forces the bar to 100 even if Percent held a
                                // lower number.
                                Progress2.Position = 100;
                            }
                            else
                            {
                                lblBackupStatusMessage.ForeColor = Color.Black;
                            }

                            // The percent is appended with no separator. Status "X" with Percent
                            // 40 becomes "X40%"; without Percent the status goes through alone. 31
                            // is passed as the second argument.
                            lblBackupStatusMessage.Text = CheckTextStatusService(status + (percent == null ? "" : percent + "%"), 31);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, including database, XML or conversion errors, is logged under
                    // the logBackup folder. Controls keep what was set before the failure.
                    SaveMessage("StatisticBackup: " + MainForm.GetFullMessage(ex), "StatisticBackup", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logBackup"));
                }

                // The connection is closed on both the success and the failure path. The using
                // block then disposes it.
                connection.Close();
            }
        }

        /// <summary>
        /// Colors the information group box green, then starts a MyTimer callback with argument 10
        /// that runs StatisticUSMTInformation on the form's thread. Any exception from that
        /// callback, including Invoke on a form that no longer exists, is dropped without logging.
        /// </summary>
        public void StartGetUSMTInformation()
        {
            try
            {
                gbInformation.ForeColor = Color.Green;
                _autoUSMTInformation = MyTimer(10, () =>
                {
                    try
                    {
                        this.Invoke(
                               new Action(() =>
                               {
                                   StatisticUSMTInformation();
                               })
                           );
                    }
                    catch (Exception)
                    {
                    }
                });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Set only when the status reports an error and the statistics carry a non-null Error.
        /// Nothing here clears it, so it keeps the last error text after the status recovers.
        /// </summary>
        public string ErrorMessageReadInformation { get; set; }

        /// <summary>
        /// Follows the same query pattern as StatisticBackup, but deserializes the XML into
        /// USMTInformationStatistics instead of reading nodes by hand. It runs on the form's thread
        /// through the callback from StartGetUSMTInformation.
        /// </summary>
        public void StatisticUSMTInformation()
        {
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                SqlCommand command = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.ReadInformationMessage), connection);

                try
                {
                    connection.Open();
                    var data = new DataTable();

                    using (var dr = command.ExecuteReader())
                        data.Load(dr);

                    if (data.Rows.Count > 0)
                    {
                        foreach (DataRow row in data.Rows)
                        {
                            var xml = (string)row["XML"];
                            var statystikaUSMTInformation = Deserialize<USMTInformationStatistics>(xml);
                            var status = statystikaUSMTInformation.State;
                            // One LastDate value feeds both labels, in the day.month.year
                            // hour:minute pattern.
                            labelInformationLastDateService.Text = labelLastDateUsmtInformation.Text = String.Format("{0:dd.MM.yyyy HH:mm}", statystikaUSMTInformation.LastDate);

                            // The link is hidden on every poll and shown again only in the error
                            // branch. Its visibility always matches the latest status.
                            linkLabelInformation.Visible = false;
                            // The tests run in order and the first match wins. A status containing
                            // both "(ов)" and "ошибк" is painted green and the error link stays
                            // hidden.
                            if (status.ToLower().Contains("(ов)"))
                            {
                                statusUSMTInformation.ForeColor = labelStatusUsmtInformation.ForeColor = Color.Green;
                            }
                            else if (status.ToLower().Contains("ошибк"))
                            {
                                statusUSMTInformation.ForeColor = labelStatusUsmtInformation.ForeColor = Color.Red;
                                linkLabelInformation.Visible = true;
                                if (statystikaUSMTInformation.Error != null)
                                {
                                    ErrorMessageReadInformation = statystikaUSMTInformation.Error;
                                }
                            }
                            else if (status.ToLower().Contains("нет запросов. нет ответов"))
                            {
                                statusUSMTInformation.ForeColor = labelStatusUsmtInformation.ForeColor = Color.Goldenrod;
                            }
                            else
                            {
                                statusUSMTInformation.ForeColor = labelStatusUsmtInformation.ForeColor = Color.Black;
                            }

                            // The color above comes from the raw status; the text shown is the
                            // result of CheckTextStatusService with 47.
                            statusUSMTInformation.Text = labelStatusUsmtInformation.Text = CheckTextStatusService(status, 47);
                            labelTotalUsmtInformation.Text = statystikaUSMTInformation.TotalCount.ToString();
                            labelTotalErrorUsmtInformation.Text = statystikaUSMTInformation.TotalErrorCount.ToString();
                            // Fixed text, not derived from the argument passed to MyTimer.
                            labelPeriodUsmtInformation.Text = "60 сек";
                            labelSendUsmtInformation.Text = statystikaUSMTInformation.SendMessage.ToString();
                            labelSendDeleteUsmtInformation.Text = statystikaUSMTInformation.SendDeleteMessage.ToString();
                            labelReadUsmtInformation.Text = statystikaUSMTInformation.ReaddMessage.ToString();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures of this poll are logged under the logInformation folder. The label
                    // values from the last good poll stay in place.
                    SaveMessage("StatisticUSMTInformation: " + MainForm.GetFullMessage(ex), "StatisticUSMTInformation", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logInformation"));
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Starts polling the backup state: the MyTimer callback with argument 10 marshals
        /// StatisticBackup onto the form's thread. Unlike StartGetUSMTInformation, callback
        /// failures are logged under logBackup. The outer catch covers a failure while creating the
        /// timer.
        /// </summary>
        public void StartGetResponseBackup()
        {
            try
            {
                _autoBackup = MyTimer(10, () =>
                {
                    try
                    {
                        this.Invoke(
                            new Action(() =>
                            {
                                StatisticBackup();
                            })
                        );
                    }
                    catch (Exception ex)
                    {
                        SaveMessage("StartGetResponseBackupTry: " + MainForm.GetFullMessage(ex), "StartGetResponseBackupTry", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logBackup"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage("StartGetResponseBackup: " + MainForm.GetFullMessage(ex), "StartGetResponseBackup", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logBackup"));
            }
        }

        /// <summary>
        /// Passes 300 to MyTimer for a callback that reloads OptionManager on the calling thread,
        /// then checks the local service on the form's thread. It also updates the start/stop
        /// button to match. Errors from either step are logged under logCheckService with different
        /// tags.
        /// </summary>
        public void CheckService()
        {
            try
            {
                _autoCheckService = MyTimer(300, () =>
                {
                    try
                    {
                        OptionManager.Load();
                        this.Invoke(
                            new Action(() =>
                            {
                                // Refers to the service named "GTNExpertService" on the local
                                // machine.
                                var sc = new ServiceController("GTNExpertService");
                                try
                                {
                                    // Reading DisplayName throws InvalidOperationException when no
                                    // such service is installed. The empty catch then leaves the
                                    // labels and button exactly as they were.
                                    var n = sc.DisplayName;
                                    // Any state other than Running, such as Stopped, StartPending
                                    // or Paused, counts as stopped and disables flowLayoutPanel1.
                                    // The else branch is the exact complement, so one branch
                                    // always runs once the status is read.
                                    if (sc.Status != ServiceControllerStatus.Running)
                                    {
                                        labelService.Text = "Служба остановлена";
                                        flowLayoutPanel1.Enabled = false;
                                        cbtnService.Image = Resources.media_play_green;
                                        cbtnService.Text = "Запустить";
                                    }
                                    else if (sc.Status == ServiceControllerStatus.Running)
                                    {
                                        labelService.Text = "Служба запущена";
                                        flowLayoutPanel1.Enabled = true;
                                        cbtnService.Image = Resources.media_stop;
                                        cbtnService.Text = "Остановить";
                                    }
                                }
                                catch
                                {
                                    //ignore
                                }
                                finally
                                {
                                    // Releases the service handle whether or not the status check
                                    // threw.
                                    sc.Close();
                                }
                            })
                        );
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(MainForm.GetFullMessage(ex), "CheckService1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logCheckService"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(MainForm.GetFullMessage(ex), "CheckService", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logCheckService"));
            }
        }

        public string RefreshStatusService(bool isButton)
        {
            try
            {
                var client = new GTNExpertSyncServiceClient("WSHttpBinding_IGTNExpertSyncService",
                                                            "https://" + OptionManager.ServiceIP + ":" +
                                                            OptionManager.ServicePort + "/GTNExpertSyncService.svc");
                // The credentials are taken from OptionManager at the time of the call, so changes
                // saved in the settings apply to the next check.
                client.ClientCredentials.UserName.UserName = OptionManager.LoginService;
                client.ClientCredentials.UserName.Password = OptionManager.PasswordService;
                // validate the service certificate against the trusted chain
                client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                    X509CertificateValidationMode.ChainTrust;

                // These limits cap how long the background check can wait on an unreachable host
                // before it reports the service as unavailable.
                client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                client.Endpoint.Binding.ReceiveTimeout = TimeSpan.FromSeconds(15);

                return client.Ping() ? "Доступен" : "Недоступен";

            }
            catch (Exception ex)
            {
                if (isButton)
                {
                    XtraMessageBox.Show(GetFullMessage(ex));
                }
                return "Недоступен";
            }
        }

        /// <summary>
        /// The inner catches separate the outcomes. A timeout or an unrelated exception leaves the
        /// empty version. A CommunicationException, which includes faults returned by the service,
        /// yields "Отсутствует". The outer catch handles failures while building the client and
        /// returns "Данные отсутствуют".
        /// </summary>
        public string RefreshStatusServiceVersion(bool isButton)
        {
            try
            {
                var client = new GTNExpertSyncServiceClient("WSHttpBinding_IGTNExpertSyncService",
                                                         "https://" + OptionManager.ServiceIP + ":" +
                                                         OptionManager.ServicePort +
                                                         "/GTNExpertSyncService.svc");
                client.ClientCredentials.UserName.UserName = OptionManager.LoginService;
                client.ClientCredentials.UserName.Password = OptionManager.PasswordService;
                // validate the service certificate against the trusted chain
                client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode =
                    X509CertificateValidationMode.ChainTrust;

                // 15-second send and receive limits, as in RefreshStatusService.
                client.Endpoint.Binding.SendTimeout = TimeSpan.FromSeconds(15);
                client.Endpoint.Binding.ReceiveTimeout = TimeSpan.FromSeconds(15);
                string version = "";
                try
                {
                    version = client.GetServiceVersion();
                }
                catch (System.TimeoutException)
                {
                }
                catch (CommunicationException)
                {
                    version = "Отсутствует";
                }
                catch (Exception)
                {
                }
                return version;
            }
            catch (Exception ex)
            {
                if (isButton)
                {
                    XtraMessageBox.Show("Ошибка получения версии сервиса. Возможно сервис устарел. " + GetFullMessage(ex));
                }
                return "Данные отсутствуют";
            }
        }

        /// <summary>
        /// Returns a table of inspectorates ordered by Code, with a display column such as "[12]
        /// North" built from Code 12 and Name "North". Returning null on any failure is how
        /// CallbackConnect learns that the database is unavailable.
        /// </summary>
        public DataTable RefreshStatusConnect(bool isButton)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
                try
                {
                    connection.Open();

                    // The CAST turns the numeric code into text so it can be concatenated with the
                    // brackets and the name.
                    SqlCommand command = new SqlCommand("Select ('['+CAST(inst.Code AS VARCHAR)+'] '+inst.Name) as CodeWithName, inst.Code from [dbo].[InspectorateSet] inst Order by Code", connection);
                    SqlDataAdapter sda = new SqlDataAdapter(command);
                    DataTable dt = new DataTable();
                    // Fill can use the already open connection. The table is returned even when it
                    // has no rows, and that still counts as reachable.
                    sda.Fill(dt);
                    return dt;

                }
                catch (Exception ex)
                {
                    if (isButton)
                    {
                        XtraMessageBox.Show(GetFullMessage(ex));
                    }
                    return null;
                }
        }

        #region Действия формы

        /// <summary>
        /// Clears the text log boxes and the Logs collection, then refreshes gridControl1 so that
        /// it rereads its data source.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //выполнение чистки списка
            logTB.Text = string.Empty;
            Logs.Clear();
            logEPGUExport.Text = string.Empty;
            gridControl1.RefreshDataSource();
        }

        /// <summary>
        /// The running state is kept only in the button text. The comparison depends on that text
        /// being exactly "Остановить" while the timer runs.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            //тест авторефреша
            if (btnStop.Text == "Остановить") 
            {
                _timer.Dispose();
                btnStop.Text = "Запустить";
            }
            else
            {
                // The one-argument Timer constructor creates a timer that does not fire. Change
                // below starts it with a one-second delay and a one-second period, and each tick
                // marshals RefreshSyncLogs onto the form's thread.
                _timer = new System.Threading.Timer(o =>
                {
                    this.Invoke(new MethodInvoker(this.RefreshSyncLogs));
                });
                _timer.Change(1000, 1000);
                btnStop.Text = "Остановить";
            }
        }

        /// <summary>
        /// Кнопка настроек
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button3_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the settings window closes, so the checks below already use
            // the new settings. Passing false keeps failures out of message boxes.
            var settingsForm = new SettingsForm();
            settingsForm.ShowDialog();

            // The marquee is hidden by whichever service callback finishes first. CallbackConnect
            // never hides it.
            marqueeProgressBarControl1.Visible = true;
            _myAsyncDelegateServicePing.BeginInvoke(false, CallbackService, null);
            _myAsyncDelegateServiceVersion.BeginInvoke(false, CallbackServiceVersion, null);
            _myAsyncDelegateConnect.BeginInvoke(false, CallbackConnect, null);

            RefreshMainForm();

        }
        /// <summary>
        /// Кнопка обновления статуса
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button4_Click(object sender, EventArgs e)
        {
            // Same three checks as after the settings dialog, but with true so that failures are
            // shown in message boxes.
            marqueeProgressBarControl1.Visible = true;
            _myAsyncDelegateServicePing.BeginInvoke(true, CallbackService, null);
            _myAsyncDelegateServiceVersion.BeginInvoke(true, CallbackServiceVersion, null);
            _myAsyncDelegateConnect.BeginInvoke(true, CallbackConnect, null);
        }

        private string DoWorkService(bool isButton)
        {
            return RefreshStatusService(isButton);
        }

        private string DoWorkServiceVersion(bool isButton)
        {
            return RefreshStatusServiceVersion(isButton);
        }

        private DataTable DoWorkConnect(bool isButton)
        {
            return RefreshStatusConnect(isButton);
        }

        /// <summary>
        /// Runs on a pool thread when the asynchronous ping completes. EndInvoke returns the string
        /// result. The IsHandleCreated test skips the UI update when the form has no window handle,
        /// because Invoke needs one.
        /// </summary>
        private void CallbackService(IAsyncResult result)
        {
            string name = _myAsyncDelegateServicePing.EndInvoke(result);
            if (IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.marqueeProgressBarControl1.Visible = false;
                    labelSyncState.Text = name;
                    // Green only for the exact success text returned by RefreshStatusService.
                    // Every other value is red.
                    labelSyncState.ForeColor = labelSyncState.Text == "Доступен" ? Color.Green : Color.Red;
                }));
            }
        }
        private void CallbackServiceVersion(IAsyncResult result)
        {
            string name = _myAsyncDelegateServiceVersion.EndInvoke(result);
            if (IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    this.marqueeProgressBarControl1.Visible = false;
                    // An empty string from a timed-out version request leaves the label blank.
                    labelServiceVersion.Text = name;
                }));
            }
        }

        private void CallbackConnect(IAsyncResult result)
        {
            // A null result means RefreshStatusConnect failed to reach the database.
            object objResult = _myAsyncDelegateConnect.EndInvoke(result);

            if (IsHandleCreated)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    if (objResult != null)
                    {
                        var dataTable = (DataTable)objResult;

                        // Both combo boxes share one table. Setting SelectedIndex to -1 leaves
                        // nothing chosen after every rebind.
                        cbInspectorateNow.DataSource = dataTable;
                        cbInspectorateNow.DisplayMember = "CodeWithName";
                        cbInspectorateNow.ValueMember = "Code";
                        cbInspectorateNow.SelectedIndex = -1;

                        cbInspectorateForPeriod.DataSource = dataTable;
                        cbInspectorateForPeriod.DisplayMember = "CodeWithName";
                        cbInspectorateForPeriod.ValueMember = "Code";
                        cbInspectorateForPeriod.SelectedIndex = -1;

                        labelBaseStatus.Text = "Доступна";
                        labelBaseStatus.ForeColor = Color.Green;
                    }
                    else
                    {
                        // Unbinding the lists on failure keeps stale inspectorates from being
                        // offered while the database is down.
                        cbInspectorateNow.DataSource = null;
                        cbInspectorateForPeriod.DataSource = null;
                        labelBaseStatus.Text = "Недоступна";
                        labelBaseStatus.ForeColor = Color.Red;
                    }
                }));
            }
        }

        /// <summary>
        /// Filters the grid to the chosen inspectorate by comparing the code as a quoted literal.
        /// SelectedValue 12 gives "InspectorateCode = '12'". No selection clears the filter. The
        /// TextChanged handlers below apply the same rule so that edits to the text also refresh
        /// the filter.
        /// </summary>
        private void comboBox1_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (cbInspectorateNow.SelectedValue != null)
                gridView1.ActiveFilterString = "InspectorateCode = '" + cbInspectorateNow.SelectedValue + "'";
            else
                gridView1.ActiveFilterString = "";
        }

        private void comboBox2_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            if (cbInspectorateForPeriod.SelectedValue != null)
                gridView2.ActiveFilterString = "InspectorateCode = '" + cbInspectorateForPeriod.SelectedValue + "'";
            else
                gridView2.ActiveFilterString = "";
        }

        private void comboBox1_TextChanged_1(object sender, EventArgs e)
        {
            if (cbInspectorateNow.SelectedValue != null)
                gridView1.ActiveFilterString = "InspectorateCode = '" + cbInspectorateNow.SelectedValue + "'";
            else
                gridView1.ActiveFilterString = "";
        }

        private void comboBox2_TextChanged_1(object sender, EventArgs e)
        {
            if (cbInspectorateForPeriod.SelectedValue != null)
                gridView2.ActiveFilterString = "InspectorateCode = '" + cbInspectorateForPeriod.SelectedValue + "'";
            else
                gridView2.ActiveFilterString = "";
        }

        #endregion

        /// <summary>
        /// Joins the message of the exception and of each inner exception, one per line. An outer
        /// "A" wrapping "B" gives "A" and "B" on two lines.
        /// </summary>
        public static String GetFullMessage(Exception ex)
        {
            string result = ex.Message;
            for (Exception iex = ex.InnerException; iex != null; iex = iex.InnerException)
            {
                result += Environment.NewLine + iex.Message;
            }
            return result;
        }
        
        /// <summary>
        /// Passes 10 to MyTimer for a callback that calls LogTextUsmt directly, without Invoke.
        /// LogTextUsmt reads the file on the callback's thread and marshals only the UI work.
        /// Failures are logged under logService.
        /// </summary>
        public void StatisticUsmt()
        {
            _autoUSMT = MyTimer(10, () =>
            {
                try
                {
                    LogTextUsmt();
                }
                catch (Exception ex)
                {
                    SaveMessage("StatisticUsmt: " + ExceptionHelper.GetFullMessage(ex), "StatisticUsmt", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logService"));
                }
            });
        }
        
        public void LogTextUsmt()
        {
            // The path follows the pattern
            // AppData\USMT_LOGS\year\month\day\Log_year_month_day.txt, taken from the current
            // local date. A new file is read after midnight.
            var pathLog = AdministrationDAO.GetAppDataFolder() + "\\USMT_LOGS\\" + String.Format("{0:yyyy}\\{0:MM}\\{0:dd}\\", DateTime.Now) + "Log_" + String.Format("{0:yyyy_MM_dd}", DateTime.Now) + ".txt";
            var text = string.Empty;
            // When logging is off or today's file does not exist, nothing happens, and
            // StatisticUsmtService is not called either.
            if (cbLogging.Checked)
            {
                if (File.Exists(pathLog))
                {
                    try
                    {
                        // FileShare.Write lets another writer keep the file open for writing while
                        // it is read.
                        using (var fstream = File.Open(pathLog, FileMode.Open, FileAccess.Read, FileShare.Write))
                        {
                            var reader = new StreamReader(fstream);
                            // ReadToEnd consumes the rest of the stream, so the loop body runs at
                            // most once.
                            while (!reader.EndOfStream)
                            {
                                text += reader.ReadToEnd();
                            }
                            reader.Dispose();
                            reader.Close();
                            fstream.Close();
                        }
                    }
                    catch {}
                    // Any read error leaves text empty, and the update below then keeps the old
                    // content.
                    this.Invoke(new Action(() =>
                    {
                        // Empty text keeps the previous content, so a failed read or an empty file
                        // does not blank the box.
                        logTB.Text = (string.IsNullOrEmpty(text)) ? logTB.Text : text;
                        // Moving the caret to the end and scrolling shows the newest log lines.
                        logTB.SelectionStart = logTB.Text.Length;
                        logTB.ScrollToCaret();
                        logTB.Refresh();
                        // The database status refresh runs only from here, on the form's thread,
                        // after a successful file check.
                        StatisticUsmtService();
                    }));
                }
            }
        }

        /// <summary>
        /// Reads the USMT state row and updates the progress, the error marker and the three status
        /// labels. When the XML reports an error, it also puts the start button back into its start
        /// state. It is called only through LogTextUsmt.
        /// </summary>
        public void StatisticUsmtService()
        {
            using (SqlConnection connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                SqlCommand command = new SqlCommand(string.Format("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = {0}", Consts.WindowsGTNExpertServiceStateConst.USMT), connection);

                try
                {
                    connection.Open();
                    var data = new DataTable();

                    using (var dr = command.ExecuteReader())
                        data.Load(dr);

                    if (data.Rows.Count > 0)
                    {
                        foreach (DataRow row in data.Rows)
                        {
                            var xml = (string)row["XML"];
                            var doc = new XmlDocument();
                            doc.LoadXml(xml);
                            // A missing USMT root makes the next node lookup throw, which lands in
                            // the catch below.
                            var rootNode = doc.SelectSingleNode("USMT");
                            // When lbProgress is missing, this default is shown.
                            var status = "Данные отсутствуют";
                            int? percent = null;
                            if (rootNode.SelectSingleNode("lbProgress") != null)
                            {
                                status = rootNode.SelectSingleNode("lbProgress").InnerText;
                            }

                            if (rootNode.SelectSingleNode("LastDate") != null)
                            {
                                labelUSMTLastDateService.Text = rootNode.SelectSingleNode("LastDate").InnerText;
                            }

                            if (rootNode.SelectSingleNode("progressBar") != null)
                            {
                                percent = Convert.ToInt32(rootNode.SelectSingleNode("progressBar").InnerText);
                            }

                            // Unlike StatisticBackup, a missing percent resets the bar to 0
                            // instead of leaving it where it was.
                            progressBar.Position = (percent == null) ? 0 : (int)percent;

                            var isError = false;
                            if (rootNode.SelectSingleNode("lbUsmtError") != null)
                            {
                                isError = Convert.ToBoolean(rootNode.SelectSingleNode("lbUsmtError").InnerText);
                            }

                            lbUsmtError.Visible = isError;

                            if (status.ToLower().Contains("завершен"))
                            {
                                // The same color is applied to the USMT, EPGU and SMEV3 status
                                // labels together.
                                statusUSMT.ForeColor = statusEPGU.ForeColor = statusSMEV3.ForeColor = Color.Green;
                            }
                            else if (status.ToLower().Contains("ошибк"))
                            {
                                statusUSMT.ForeColor = statusEPGU.ForeColor = statusSMEV3.ForeColor = Color.Red;
                                // This link is shown here but not hidden again in this method once
                                // the error clears.
                                linkLabelEpguMO.Visible = true;
                            }
                            else
                            {
                                statusUSMT.ForeColor = statusEPGU.ForeColor = statusSMEV3.ForeColor = Color.Black;
                            }

                            // A space separates status and percent: "S" with 40 gives "S 40%", and
                            // with no percent the text ends in a space. 47 is passed as the second
                            // argument.
                            statusUSMT.Text = lbProgress.Text = CheckTextStatusService(status + " " + (percent == null ? "" : percent + "%"), 47);
                            // On a reported error, the button goes back to its start state, with a
                            // test label when OptionManager.USMTTest is set, and the options
                            // controls are enabled again.
                            if (isError)
                            {
                                btnUSMT.Image = Resources.media_play_green;
                                btnUSMT.Text = (OptionManager.USMTTest) ? "ТЕСТ Запустить" : "Запустить";
                                gbUSMT.ForeColor = Color.Red;
                                btnUsmtOptions.Enabled = true;
                                cbRecordLogging.Enabled = true;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // Every exception, including XML and conversion errors, sets this tab title.
                    // Nothing in this method changes the title back after a later successful poll.
                    tabPage12.Text = "ФГИС УСМТ (Отсутствует подключение к БД!)";
                }
                connection.Close();
            }
        }
    }
}
