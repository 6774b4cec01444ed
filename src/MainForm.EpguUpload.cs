/*
 * Backs several tabs of the main window: the SMEV/GIS GMP settings view, the EPGU upload controls,
 * the sync-service folder link and the analytical panel buttons. ReloadGISGMPVersion resets the
 * labels to placeholders, queries the SMEV service on a thread-pool thread and then marshals
 * FillLabelsText back to the UI thread with Invoke. The isGisGmpVersionLoading flag is shared by
 * both threads to stop overlapping reloads. The EPGU start buttons first test the database
 * connection, then on a pool thread DoUploadEPGU writes the minimum versions into
 * _informationForSiteUpload before oneLoad is raised. backgroundWorker4 runs the upload and
 * reports its state through negative progress codes, and the stop button raises stopUpload.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using IxvoDex;
using IS.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.SyncDB;
using IS.GTNExpert.UI.Common;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading;
using System.Windows.Forms;

namespace IxvoDex
{
    /// <summary>
    /// Представляет окно приложения
    /// </summary>
    public partial class MainForm : XtraForm
    {
        #region Private & Protected Methods

        /// <summary>
        /// Reads the SMEV service address from region option record 68 using the admin credentials
        /// in OptionManager. The unit of work is disposed once the value is read.
        /// </summary>
        private string GetSmevServiceUri()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                {
                    return new RegionOptionDAO(unitOfWork).Get(68).ValueData;
                }
            }
            catch (Exception ex)
            {
                // Any failure here, whether opening the connection or reading the record, reaches
                // the caller as this one ApplicationException, with the cause kept as the inner
                // exception.
                throw new ApplicationException("Не удается подключиться к базе данных.", ex);
            }
        }
        /// <summary>
        /// Returns info unchanged when it has text, otherwise a "not specified" phrase whose
        /// grammatical gender follows isFem. For example, ("", true) gives "не указана", and (null)
        /// gives "не указан".
        /// </summary>
        private string GetDefaultInfoString(string info, bool isFem = false)
        {
            if (!String.IsNullOrEmpty(info))
            {
                return info;
            }
            if (isFem == false)
            {
                return "не указан";
            }
            return "не указана";
        }
        /// <summary>
        /// Copies every field of the SMEV info object into its label, using fallback texts for
        /// missing values. When the service call fails, the caller passes a freshly created info
        /// object, so most labels then show their fallbacks.
        /// </summary>
        private void FillLabelsText(IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference.SMEVServiceGISGMPInfo info)
        {
            lbServiceVersion.Text = info.ServiceVersion;
            lbGISGMPSenderMnemonics.Text = info.SenderMnemonics;
            lbGISGMPSenderName.Text = info.SenderName;
            // The ?? operator only catches null, so an empty thumbprint leaves the label blank,
            // unlike the fields routed through GetDefaultInfoString.
            lbGISGMPThumbprint.Text = info.ClientThumbprint ?? "не указан";
            // Only the exact string "1" counts as logging enabled. Null, "0" or any other value
            // shows "отключено" with the default colour.
            lbGISGMPLogEnabled.Text = (info.IsSaveLog == "1") ? "включено" : "отключено";
            // The TSP server falls back on whitespace too, so a value of spaces shows "не указан".
            lbTSPServer.Text = String.IsNullOrWhiteSpace(info.TSPServerUri) ? "не указан" : info.TSPServerUri;
            if (info.IsSaveLog == "1")
            {
                lbGISGMPLogEnabled.ForeColor = Color.Green;
            }
            else
            {
                lbGISGMPLogEnabled.ForeColor = Control.DefaultForeColor;
            }
            this.llGISGMPLogs.Text = info.LogPath ?? "не указан";

            this.linkLabelPhotocopyFolderPath.Text = info.PhotocopyFolderPath ?? "не указан";

            // The unavailable text and default colour are set first, so a null or unparseable date
            // leaves them in place.
            this.lbCertDate.Text = "сертификат недоступен";
            this.lbCertDate.ForeColor = Control.DefaultForeColor;
            DateTime certDateTime;
            // Parsing uses the current culture. A date without a time parses as midnight, so it
            // counts as expired from the start of that day.
            if (DateTime.TryParse(info.CertDate, out certDateTime))
            {
                this.lbCertDate.Text = info.CertDate;
                // A certificate date equal to or later than the current moment counts as valid and
                // is shown in green. An earlier date gets the "истек" suffix and is shown in red.
                if (certDateTime >= DateTime.Now)
                {
                    this.lbCertDate.Text = info.CertDate;
                    this.lbCertDate.ForeColor = Color.Green;
                }
                else
                {
                    this.lbCertDate.Text = String.Format("{0} истек", info.CertDate);
                    this.lbCertDate.ForeColor = Color.Red;
                }
            }
            lbGISGMPSenderIdentifier.Text = info.SenderIdentifire;
            this.fnsMnemonicsEditLabel.Text = this.GetDefaultInfoString(info.FNSMnemonics, true);
            this.mvdMnemonicsEditLabel.Text = this.GetDefaultInfoString(info.MVDMnemonics, true);
            this.rosAccrMnemonicsEditLabel.Text = this.GetDefaultInfoString(info.AccreditationMnemonics, true);
            this.rosObrMnemonicsEditLabel.Text = this.GetDefaultInfoString(info.EducationalSupervisionMnemonics, true);
            this.lbGISGMPDBName.Text = this.GetDefaultInfoString(info.DatabaseName, true);
            this.lbGISGMPDBServer.Text = this.GetDefaultInfoString(info.ServerName);
            this.lbGISGMPDBLogin.Text = this.GetDefaultInfoString(info.DbAdminLogin);
            this.lbFNSUri.Text = this.GetDefaultInfoString(info.FnsServiceUri);
            this.lbMVDUri.Text = this.GetDefaultInfoString(info.MvdServiceUri);
            this.lbRosreestrUri.Text = this.GetDefaultInfoString(info.RosregisterServiceUri);
            this.lbRosaccUri.Text = this.GetDefaultInfoString(info.AccreditationServiceUri);
            this.lbRosobrUri.Text = this.GetDefaultInfoString(info.EducationalSupervisionServiceUri);
            this.lbSmev3Uri.Text = this.GetDefaultInfoString(info.smev3ServiceUri);
            this.lbGISGMPServiceUri.Text = this.GetDefaultInfoString(info.Gisgmp115ServiceUri);
            this.lbGISGMPServiceUri116.Text = this.GetDefaultInfoString(info.Gisgmp116ServiceUri);
            this.lbGisgmpBashFinServiceUri.Text = this.GetDefaultInfoString(info.GisgmpBashFinServiceUri);
            this.lbGisgmpBashFinOrgId.Text = this.GetDefaultInfoString(info.BashFinOrgId);
            this.fnsPrintEditLabel.Text = this.GetDefaultInfoString(info.FNSThumbprint);
            this.mvdPrintEditLabel.Text = this.GetDefaultInfoString(info.MVDThumbprint);
            this.rosAccrPrintEditLabel.Text = this.GetDefaultInfoString(info.AccreditationThumbprint);
            this.rosObrPrintEditLabel.Text = this.GetDefaultInfoString(info.EducationalSupervisionThumbprint);
            this.fnsSmev3ThumbprintEdiLabel.Text = this.GetDefaultInfoString(info.FNSSmev3Thumbprint);
            this.gisgmpSmev3PrintEditLabel.Text = this.GetDefaultInfoString(info.GISGMPSmev3Thumbprint);
            this.fnsRecipientCodeEditLabel.Text = this.GetDefaultInfoString(info.FnsRecipientCode);
            this.fnsRecipientNameEditLabel.Text = this.GetDefaultInfoString(info.FnsRecipientName);
            this.mvdRecipientCodeEditLabel.Text = this.GetDefaultInfoString(info.MvdRecipientCode);
            this.mvdRecipientNameEdtiLabel.Text = this.GetDefaultInfoString(info.MvdRecipientName);
            this.rosAccrRecipientCodeEditLabel.Text = this.GetDefaultInfoString(info.AccreditationRecipientCode);
            this.rosAccrRecipientNameEditLabel.Text = this.GetDefaultInfoString(info.AccreditationRecipientName);
            this.rosObrRecipientCodeEditLabel.Text = this.GetDefaultInfoString(info.RosObrRecipientCode);
            this.rosObrRecipientNameEditLabel.Text = this.GetDefaultInfoString(info.RosObrRecipientName);
            // The paging labels depend on the GIS GMP version stored in option 221, not on the
            // service answer. If reading or checking that option throws, both paging labels are
            // hidden.
            try
            {
                // GISGMPHelper decides from the stored version string whether it belongs to the
                // SMEV3 variant. Only then are the paging labels shown.
                bool isGisgmpSmev3Version = IS.Core.Data.GISGMPHelper.CheckVersionGisGmpFromVersionSmev(new RegionOptionDAO(new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword)).Get(221).ValueData, false, true, false);

                this.lbColPaging.Visible = this.lbColPagingGisgmp.Visible = isGisgmpSmev3Version;

                this.lbColPagingGisgmp.Text = this.GetDefaultInfoString(info.QuantityPagingGISGMPSmev3);
            }
            catch
            {
                this.lbColPaging.Visible = this.lbColPagingGisgmp.Visible = false;
            }
        }
        /// <summary>
        /// Puts "..." into the settings labels so a reload in progress is visible. lbSMEVServiceUri
        /// is not reset here; the reload writes it itself.
        /// </summary>
        private void SetDefaultlabelsText()
        {
            lbServiceVersion.Text = "...";
            lbGISGMPVersion.Text = "...";
            lbGISGMPSenderIdentifier.Text = "...";
            lbGISGMPSenderMnemonics.Text = "...";
            lbGISGMPSenderName.Text = "...";
            llGISGMPLogs.Text = "...";
            lbGISGMPThumbprint.Text = "...";
            lbCertDate.Text = "...";
            lbGISGMPLogEnabled.Text = "...";
            lbTSPServer.Text = "...";
            lbGISGMPDBServer.Text = "...";
            lbGISGMPDBName.Text = "...";
            lbGISGMPDBLogin.Text = "...";
            lbFNSUri.Text = "...";
            lbMVDUri.Text = "...";
            lbRosreestrUri.Text = "...";
            lbRosaccUri.Text = "...";
            lbRosobrUri.Text = "...";
            lbGISGMPServiceUri.Text = "...";
            lbGISGMPServiceUri116.Text = "...";
            fnsMnemonicsEditLabel.Text = "...";
            mvdMnemonicsEditLabel.Text = "...";
            rosAccrMnemonicsEditLabel.Text = "...";
            rosObrMnemonicsEditLabel.Text = "...";
            fnsPrintEditLabel.Text = "...";
            mvdPrintEditLabel.Text = "...";
            rosAccrPrintEditLabel.Text = "...";
            rosObrPrintEditLabel.Text = "...";
            fnsRecipientCodeEditLabel.Text = "...";
            fnsRecipientNameEditLabel.Text = "...";
            mvdRecipientCodeEditLabel.Text = "...";
            mvdRecipientNameEdtiLabel.Text = "...";
            rosAccrRecipientCodeEditLabel.Text = "...";
            rosAccrRecipientNameEditLabel.Text = "...";
            rosObrRecipientCodeEditLabel.Text = "...";
            rosObrRecipientNameLabel.Text = "...";
            lbColPagingGisgmp.Text = "...";
        }

        /// <summary>
        /// Set on the UI thread when a reload starts and cleared both by the worker thread and by
        /// the UI callback. While it is true, further ReloadGISGMPVersion calls return at once.
        /// </summary>
        private bool isGisGmpVersionLoading = false;
        /// <summary>
        /// Запрашивает актуальные данные
        /// </summary>
        private void ReloadGISGMPVersion()
        {
            // A reload already running makes this call a no-op, so repeated clicks do not start
            // parallel service calls.
            if (isGisGmpVersionLoading) return;
            isGisGmpVersionLoading = true;
            // The settings tab is disabled until the worker's finally block or the UI callback
            // re-enables it.
            tabPage2.Enabled = false;
            SetDefaultlabelsText();

            // An empty info object is created up front so that the callback always has something
            // to display, even when the service call throws before replacing it.
            var smevInfo = new IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference.SMEVServiceGISGMPInfo();

            // Runs on the UI thread through Invoke. Its finally clears the loading flag and
            // re-enables the tab a second time, so the tab is usable even if filling the labels
            // fails.
            Action smevDbCallCallback = () =>
            {
                try
                {
                    FillLabelsText(smevInfo);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Ошибка при заполнении значений: " + Environment.NewLine + ExceptionHelper.GetFullMessage(ex));
                }
                finally
                {
                    isGisGmpVersionLoading = false;
                    SetControlEnabledState(tabPage2, true);
                }
            };

            // Worker body: fetch the URI, call the service, read the version option, then hand the
            // result to the UI callback.
            ThreadStart threadStart = () =>
            {
                try
                {
                    string smevServiceUri = this.GetSmevServiceUri();
                    // With no configured address the worker shows "Отсутствует" and returns. The
                    // finally still runs, but the callback is never invoked, so the other labels
                    // keep their "..." placeholders.
                    if (string.IsNullOrEmpty(smevServiceUri))
                    {
                        SetLabelText(lbSMEVServiceUri, "Отсутствует");
                        return;
                    }
                    SetLabelText(lbSMEVServiceUri, smevServiceUri);
                    // The client is built from the named endpoint configuration
                    // "BasicHttpBinding_ISMEVService", with its address replaced by the URI read
                    // from the database.
                    var smevServiceClient = new IS.GTNExpert.Platform.DAL.Common.SMEVServiceReference.SMEVServiceClient("BasicHttpBinding_ISMEVService", smevServiceUri);
                    // Reassigns the variable captured by the callback, so FillLabelsText later
                    // sees the service's answer instead of the empty placeholder.
                    smevInfo = smevServiceClient.GetGisGmpInfo();
                    // Close is reached only on success. An exception from GetGisGmpInfo goes
                    // straight to the outer catch.
                    smevServiceClient.Close();
                    try
                    {
                        // The version shown comes from option 221 in the local database, not from
                        // the service. A failure here only changes this label and does not abort
                        // the rest of the reload.
                        string gisgmpVersion = new RegionOptionDAO(new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword)).Get(221).ValueData;
                        SetLabelText(lbGISGMPVersion, gisgmpVersion);
                    }
                    catch (Exception)
                    {
                        SetLabelText(lbGISGMPVersion, "Ошибка при получении");
                    }
                }
                catch (Exception ex)
                {
                    // This message box is shown from the worker thread, not the UI thread.
                    MessageBox.Show("Ошибка при запросе настроек: " + Environment.NewLine + ExceptionHelper.GetFullMessage(ex));
                }
                finally
                {
                    // The loading flag is cleared here, before the UI callback has filled the
                    // labels, and cleared again by the callback itself.
                    isGisGmpVersionLoading = false;
                    SetControlEnabledState(tabPage2, true);
                }

                // Invoke blocks the worker until the UI thread has run the callback. This line is
                // also reached after a failed service call, so the labels then show their fallback
                // texts.
                Invoke(smevDbCallCallback);
            };
            // BeginInvoke on the delegate runs the worker on a thread-pool thread. No completion
            // callback is passed.
            threadStart.BeginInvoke(null, null);
        }

        #endregion

        #region Handlers

        #region tabPage1
        /// <summary>
        /// Shows the placeholders, lets the form repaint, waits one second on the UI thread and
        /// then starts the reload. The window does not respond during that second.
        /// </summary>
        private void btnReloadGISGMPVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                SetDefaultlabelsText();
                // Processes pending messages so the "..." texts are painted before the thread
                // sleeps.
                Application.DoEvents();

                System.Threading.Thread.Sleep(1000);

                ReloadGISGMPVersion();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("При получении сведений произошла ошибка: " + GetFullMessage(ex));
            }
        }
        #endregion

        #region tabPage2
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The GIS GMP data is loaded automatically only while the version label still reads
            // exactly "не указана". After any reload it holds "...", a version or an error text,
            // so later visits to the tab do not reload.
            if (tabControl1.SelectedTab == tabPage5 && this.lbGISGMPVersion.Text == "не указана")
            {
                this.ReloadGISGMPVersion();
            }
            if (tabControl1.SelectedTab == tabPage4)
            {
                // The backup list is loaded each time tabPage4 is selected.
                this._viewModel.LoadBackupList();
            }
        }

        private void btnChange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The settings form is opened with the current address from the database. If that
                // read fails, the ApplicationException is caught below and shown. The reload runs
                // only when the dialog returns OK.
                SMEVServiceSettingsForm form = new SMEVServiceSettingsForm(GetSmevServiceUri());
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.ReloadGISGMPVersion();
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Ошибка при изменении настроек СМЭВ. " + Environment.NewLine + ExceptionHelper.GetFullMessage(ex), "Ошибка при запросе настроек СМЭВ");
            }
        }
        #endregion

        #region tabPage5
        /// <summary>
        /// Every edit to an EPGU schedule control is saved at once through SaveSettingsEPGU, so
        /// each keystroke or click persists.
        /// </summary>
        private void cbEPGUUseGraphic_CheckedChanged(object sender, EventArgs e)
        {
            SaveSettingsEPGU();
        }

        private void tbEPGUUrl_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettingsEPGU();
        }

        private void currentDateEPGUTimeNextUpload_ValueChanged(object sender, EventArgs e)
        {
            SaveSettingsEPGU();
        }

        private void spinEditEPGUPeriodUpload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettingsEPGU();
        }

        private void cbEPGUIntervalTypeUpload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettingsEPGU();
        }

        /// <summary>
        /// The worker's argument must be an InformationForSiteUpload instance, or the cast throws.
        /// The worker itself and the event args are passed on so the upload can report progress and
        /// react to cancellation.
        /// </summary>
        private void backgroundWorker4_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = (System.ComponentModel.BackgroundWorker)sender;

            ((InformationForSiteUpload)e.Argument).Start(worker, e);
        }

        private void backgroundWorker4_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Every report must carry an InformationForSiteUploadState as its user state, even for
            // codes that do not use it, because the cast happens before the code is checked.
            var state = (InformationForSiteUpload.InformationForSiteUploadState)e.UserState;
            //таблицы неверные
            if (e.ProgressPercentage == -2)
            {
            }
            //печать лога
            else if (e.ProgressPercentage == -1)
            {
                printLogEPGU(state.log);
            }
            //перевод под выполнение
            else if (e.ProgressPercentage == -5)
            {
                // Code -5 puts the buttons into the running state: both start buttons are disabled
                // and stop is enabled.
                Invoke(new Action(() =>
                {
                    btnStartEPGU.Enabled = false;
                    btnStartEPGUFull.Enabled = false;
                    btnStopEPGU.Enabled = true;
                }));
            }
            //завершение выполнения
            else if (e.ProgressPercentage == -6)
            {
                // Code -6 marks the end of a run and restores the idle button state.
                Invoke(new Action(() =>
                {
                    btnStartEPGU.Enabled = true;

                    btnStartEPGUFull.Enabled = true;

                    btnStopEPGU.Enabled = false;

                    // For a run that was not interrupted, the result line depends on hasErrors.
                    // The stop flag is then reset so the next run is not cancelled at once.
                    if (state.interrupted == false)
                    {
                        if (state.hasErrors == false)
                        {
                            logEPGUExport.Text = (String.IsNullOrEmpty(logEPGUExport.Text) ? String.Empty : logEPGUExport.Text + "\r\n") + @"Данные отправлены";
                        }
                        else
                        {
                            logEPGUExport.Text = (String.IsNullOrEmpty(logEPGUExport.Text) ? String.Empty : logEPGUExport.Text + "\r\n") + @"Произошли ошибки при отправке данных";
                        }
                        logEPGUExport.SelectionStart = logEPGUExport.Text.Length;
                        logEPGUExport.ScrollToCaret();
                        logEPGUExport.Refresh();

                        // Reached only for uninterrupted runs. After an interrupted run stopUpload
                        // is left true here.
                        _informationForSiteUpload.stopUpload = false;
                    }
                    else
                    {
                        // An interrupted run is reported in the status label, with the current
                        // time in dd/MM/yy HH:mm:ss form, instead of in the log.
                        lblStatusMainUpload.Text = "Прервано";
                        lblDateMainUpload.Visible = true;
                        lblDateMainUpload.Text = String.Format("{0:dd/MM/yy HH:mm:ss}", DateTime.Now);
                    }
                }));
            }
            // Задаем новое значение даты следующей отправки
            else if (e.ProgressPercentage == -7)
            {
                Invoke(new Action(() =>
                {
                    // Code -7 carries the recomputed next upload time. Assigning it fires
                    // currentDateEPGUTimeNextUpload_ValueChanged, which saves the EPGU settings
                    // again.
                    currentDateEPGUTimeNextUpload.Value = state.date;
                }));
            }
            //прогрессбар вверху
            else
            {
                // Any code not listed above, including non-negative percentages, is treated as a
                // progress update for the top progress bar.
                Invoke(new Action(() =>
                {
                    progressBarEPGUTotal.Position = state.percentToolbar;
                }));
            }
        }

        private void backgroundWorker4_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Incremental upload: reloads the options, copies the connection data into Current and
        /// tests a connection on the UI thread. Only if the connection opens does it prepare the
        /// run on a pool thread.
        /// </summary>
        private void btnStartEPGU_Click(object sender, EventArgs e)
        {
            btnStartEPGU.Enabled = false;
            btnStartEPGUFull.Enabled = false;
            btnStopEPGU.Enabled = true;

            OptionManager.Load(null);
            Current.ServerName = OptionManager.ServerName;
            Current.DatabaseName = OptionManager.DatabaseName;
            Current.DbAdminLogin = OptionManager.AdminLogin;
            Current.DbAdminPassword = OptionManager.AdminPassword;

            bool IsConnected = false;
            // The connection is opened only as a check and is disposed at once. The real queries
            // happen later in DoUploadEPGU.
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                try
                {
                    conn.Open();
                    IsConnected = true;
                }
                catch (Exception ex)
                {
                    IsConnected = false;
                    logEPGUExport.Text = (String.IsNullOrEmpty(logEPGUExport.Text) ? String.Empty : logEPGUExport.Text + "\r\n") + @"Не удалось подключиться к базе данных. " + ExceptionHelper.GetFullMessage(ex);
                    logEPGUExport.SelectionStart = logEPGUExport.Text.Length;
                    logEPGUExport.ScrollToCaret();
                    logEPGUExport.Refresh();
                    btnStartEPGU.Enabled = true;
                    btnStartEPGUFull.Enabled = true;
                    btnStopEPGU.Enabled = false;
                }

            }

            if (IsConnected)
            {
                ThreadStart threadStart = () =>
                {
                    try
                    {
                        // Runs on a thread-pool thread. Any exception from preparing the run, such
                        // as a database or conversion error, is routed to UploadEPGUFailed instead
                        // of being lost on that thread.
                        DoUploadEPGU(false);
                    }
                    catch (Exception ex)
                    {
                        UploadEPGUFailed(ex);
                    }
                };
                threadStart.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// A preparation of the upload that failed is shown in its log and gives the buttons back.
        /// </summary>
        private void UploadEPGUFailed(Exception ex)
        {
            Invoke(new Action(() =>
            {
                btnStartEPGU.Enabled = true;
                btnStartEPGUFull.Enabled = true;
                btnStopEPGU.Enabled = false;
            }));
            printLogEPGU(@"Не удалось подготовить передачу данных. " + ExceptionHelper.GetFullMessage(ex));
        }

        /// <summary>
        /// Prepares _informationForSiteUpload for one run. A full run starts every minimum version
        /// at 0, while an incremental run reads them from the database. Runs on the pool thread
        /// started by the click handlers.
        /// </summary>
        private void DoUploadEPGU(bool isFull)
        {
            btnStartEPGU.Enabled = false;
            btnStartEPGUFull.Enabled = false;
            btnStopEPGU.Enabled = true;

            // isFull is stored on the upload object along with the version thresholds chosen
            // below.
            _informationForSiteUpload.isFull = isFull;
            if (isFull)
            {
                // Zero for every category makes a full run start from the lowest version.
                _informationForSiteUpload.minVersionEpgu = 0;
                _informationForSiteUpload.minVersionAtraction = 0;
                _informationForSiteUpload.minVersionCar = 0;
                _informationForSiteUpload.minVersionCertificate = 0;
                _informationForSiteUpload.minVersionExam = 0;
                _informationForSiteUpload.minVersionRevision = 0;
            }
            else
            {
                // Only the incremental branch sets Current.Inspector to the fixed inspection name.
                // The full branch leaves Current as the click handler set it.
                Current.ServerName = OptionManager.ServerName;
                Current.DatabaseName = OptionManager.DatabaseName;
                Current.DbAdminLogin = OptionManager.AdminLogin;
                Current.DbAdminPassword = OptionManager.AdminPassword;
                Current.Inspector = new IS.GTNExpert.Platform.Core.Data.Inspector() { Surname = "Инспекция гостехнадзора" };

                using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionConsts.ConnectionStringServer))
                {
                    // One connection serves all six scalar queries and is disposed when the block
                    // ends.
                    conn.Open();

                    // The same query text is used for every category; only the option type id in
                    // @p1 differs (98, 142, 141, 156, 254, 255).
                    System.Data.SqlClient.SqlCommand sqlCmdGetMinVersionEpgu = new System.Data.SqlClient.SqlCommand(String.Format("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1"), conn);
                    sqlCmdGetMinVersionEpgu.Parameters.AddWithValue("p1", 98L);
                    object minVersionEpgu = sqlCmdGetMinVersionEpgu.ExecuteScalar();
                    // No matching row gives null and a threshold of 0. A stored text such as
                    // "1250" becomes 1250, while a non-numeric text or a database NULL makes
                    // Convert.ToInt64 throw, which ends the preparation in UploadEPGUFailed.
                    if (minVersionEpgu != null)
                    {
                        _informationForSiteUpload.minVersionEpgu = Convert.ToInt64(minVersionEpgu);
                    }
                    else
                    {
                        _informationForSiteUpload.minVersionEpgu = 0;
                    }

                    System.Data.SqlClient.SqlCommand sqlCmdGetMinVersionAtraction = new System.Data.SqlClient.SqlCommand(String.Format("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1"), conn);
                    sqlCmdGetMinVersionAtraction.Parameters.AddWithValue("p1", 142L);
                    object minVersionAtraction = sqlCmdGetMinVersionAtraction.ExecuteScalar();
                    if (minVersionAtraction != null)
                    {
                        _informationForSiteUpload.minVersionAtraction = Convert.ToInt64(minVersionAtraction);
                    }
                    else
                    {
                        _informationForSiteUpload.minVersionAtraction = 0;
                    }

                    System.Data.SqlClient.SqlCommand sqlCmdGetMinVersionCar = new System.Data.SqlClient.SqlCommand(String.Format("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1"), conn);
                    sqlCmdGetMinVersionCar.Parameters.AddWithValue("p1", 141L);
                    object minVersionCar = sqlCmdGetMinVersionCar.ExecuteScalar();
                    if (minVersionCar != null)
                    {
                        _informationForSiteUpload.minVersionCar = Convert.ToInt64(minVersionCar);
                    }
                    else
                    {
                        _informationForSiteUpload.minVersionCar = 0;
                    }

                    System.Data.SqlClient.SqlCommand sqlCmdGetMinVersionCertificate = new System.Data.SqlClient.SqlCommand(String.Format("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1"), conn);
                    sqlCmdGetMinVersionCertificate.Parameters.AddWithValue("p1", 156L);
                    object minVersionCertificate = sqlCmdGetMinVersionCertificate.ExecuteScalar();
                    if (minVersionCertificate != null)
                    {
                        _informationForSiteUpload.minVersionCertificate = Convert.ToInt64(minVersionCertificate);
                    }
                    else
                    {
                        _informationForSiteUpload.minVersionCertificate = 0;
                    }

                    System.Data.SqlClient.SqlCommand sqlCmdGetMinVersionExam = new System.Data.SqlClient.SqlCommand(String.Format("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1"), conn);
                    sqlCmdGetMinVersionExam.Parameters.AddWithValue("p1", 254L);
                    object minVersionExam = sqlCmdGetMinVersionExam.ExecuteScalar();
                    if (minVersionExam != null)
                    {
                        _informationForSiteUpload.minVersionExam = Convert.ToInt64(minVersionExam);
                    }
                    else
                    {
                        _informationForSiteUpload.minVersionExam = 0;
                    }

                    System.Data.SqlClient.SqlCommand sqlCmdGetMinVersionRevision = new System.Data.SqlClient.SqlCommand(String.Format("SELECT ValueData FROM OptionSet WHERE OptionType_Id = @p1"), conn);
                    sqlCmdGetMinVersionRevision.Parameters.AddWithValue("p1", 255L);
                    object minVersionRevision = sqlCmdGetMinVersionRevision.ExecuteScalar();
                    if (minVersionRevision != null)
                    {
                        _informationForSiteUpload.minVersionRevision = Convert.ToInt64(minVersionRevision);
                    }
                    else
                    {
                        _informationForSiteUpload.minVersionRevision = 0;
                    }
                }

            }
            // The run is asked for only now, so that it starts with the versions set above.
            _informationForSiteUpload.oneLoad = true;
        }

        /// <summary>
        /// Same as btnStartEPGU_Click except that the prepared run is a full one, with every
        /// minimum version set to zero.
        /// </summary>
        private void btnStartEPGUFull_Click(object sender, EventArgs e)
        {
            btnStartEPGU.Enabled = false;
            btnStartEPGUFull.Enabled = false;
            btnStopEPGU.Enabled = true;

            OptionManager.Load(null);
            Current.ServerName = OptionManager.ServerName;
            Current.DatabaseName = OptionManager.DatabaseName;
            Current.DbAdminLogin = OptionManager.AdminLogin;
            Current.DbAdminPassword = OptionManager.AdminPassword;

            bool IsConnected = false;
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                try
                {
                    conn.Open();
                    IsConnected = true;
                }
                catch (Exception ex)
                {
                    IsConnected = false;
                    logEPGUExport.Text = (String.IsNullOrEmpty(logEPGUExport.Text) ? String.Empty : logEPGUExport.Text + "\r\n") + @"Не удалось подключиться к базе данных. " + ExceptionHelper.GetFullMessage(ex);
                    logEPGUExport.SelectionStart = logEPGUExport.Text.Length;
                    logEPGUExport.ScrollToCaret();
                    logEPGUExport.Refresh();
                    btnStartEPGU.Enabled = true;
                    btnStartEPGUFull.Enabled = true;
                    btnStopEPGU.Enabled = false;
                }

            }

            if (IsConnected)
            {
                ThreadStart threadStart = () =>
                {
                    try
                    {
                        DoUploadEPGU(true);
                    }
                    catch (Exception ex)
                    {
                        UploadEPGUFailed(ex);
                    }
                };
                threadStart.BeginInvoke(null, null);
            }
        }

        /// <summary>
        /// Only raises the stop flag on the upload object and restores the buttons at once, without
        /// waiting for the upload to notice the flag.
        /// </summary>
        private void btnStopEPGU_Click(object sender, EventArgs e)
        {
            _informationForSiteUpload.stopUpload = true;

            btnStartEPGU.Enabled = true;

            btnStartEPGUFull.Enabled = true;

            btnStopEPGU.Enabled = false;

            // The interruption is logged immediately when the button is clicked, before the worker
            // confirms it.
            logEPGUExport.Text = (String.IsNullOrEmpty(logEPGUExport.Text) ? String.Empty : logEPGUExport.Text + "\r\n") + @"Передача данных прервана";
            logEPGUExport.SelectionStart = logEPGUExport.Text.Length;
            logEPGUExport.ScrollToCaret();
            logEPGUExport.Refresh();
        }
        #endregion

        /// <summary>
        /// Asks the sync service, over HTTPS at the configured IP and port with username
        /// credentials, for its folder path. The path is opened in the shell only if it exists as a
        /// directory on this machine.
        /// </summary>
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var syncServiceClient = new GTNExpertSyncServiceClient("WSHttpBinding_IGTNExpertSyncService", String.Format("https://{0}:{1}/GTNExpertSyncService.svc", OptionManager.ServiceIP, OptionManager.ServicePort));
            syncServiceClient.ClientCredentials.UserName.UserName = OptionManager.LoginService;
            syncServiceClient.ClientCredentials.UserName.Password = OptionManager.PasswordService;
            // The service certificate is checked by chain trust only.
            syncServiceClient.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.ChainTrust;
            // Both timeouts are cut to 15 seconds so a silent service does not hang the UI thread
            // for long.
            syncServiceClient.Endpoint.Binding.SendTimeout = new TimeSpan(0, 0, 0, 15);
            syncServiceClient.Endpoint.Binding.ReceiveTimeout = new TimeSpan(0, 0, 0, 15);
            try
            {
                // Only a folder is opened: any other answer of the service is not started.
                var folder = syncServiceClient.GetServiceFolder();
                // A path that does not exist locally is ignored without any message.
                if (System.IO.Directory.Exists(folder))
                {
                    Process.Start(folder);
                }
            }
            catch (System.TimeoutException)
            {
            }
            catch (System.ServiceModel.CommunicationException)
            {
                XtraMessageBox.Show("Устаревшая версия сервиса. Открытие папки в ней не реализовано. Обновите сервис обмена.");
                return;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Has no body, so clicking the button does nothing.
        /// </summary>
        private void downloadDataForPanelBtn_Click(object sender, EventArgs e)
        {
        }

        private void stopDownloadingDataForPanelBtn_Click(object sender, EventArgs e)
        {
        }

        private void clearCacheBtn_Click(object sender, EventArgs e)
        {
        }

        private void DownloadDataForPanel()
        {
        }

        /// <summary>
        /// Acts only while analyticalPanelBackgroundWorker is busy: it disables all three panel
        /// buttons and clears the status label. When the worker is idle nothing happens.
        /// </summary>
        private void ClearCache()
        {
            if (analyticalPanelBackgroundWorker.IsBusy)
            {
                stopDownloadingDataForPanelBtn.Enabled = false;
                clearCacheBtn.Enabled = false;
                downloadDataForPanelBtn.Enabled = false;

                downloadPanelDataLabel.Text = "";
            }
        }

        /// <summary>
        /// Appends a line to the panel log and scrolls to the end. A log holding only whitespace is
        /// replaced rather than appended to, and Refresh repaints it immediately.
        /// </summary>
        private void PrintToPanelLog(string data)
        {
            panelLog.Text = (String.IsNullOrWhiteSpace(panelLog.Text) ? String.Empty : panelLog.Text + "\r\n") + data;
            panelLog.SelectionStart = panelLog.Text.Length;
            panelLog.ScrollToCaret();
            panelLog.Refresh();
        }

        /// <summary>
        /// Each change to a panel schedule control is saved at once through SaveSettings.
        /// </summary>
        private void PanelUseScheduleCheck_CheckedChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void PanelNextDateDownloadEdit_ValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void PanelPeriodDownloadEdit_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void PanelIntervalTypeDownloadEdit_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Sets the three panel buttons in one call, in the order start, stop, clear cache.
        /// </summary>
        private void ChangeButtonsAvailability(bool startDownloading, bool stopDownloading, bool clearCache)
        {
            downloadDataForPanelBtn.Enabled = startDownloading;
            stopDownloadingDataForPanelBtn.Enabled = stopDownloading;
            clearCacheBtn.Enabled = clearCache;
        }

        #endregion

        private void tabPage4_Click(object sender, EventArgs e)
        {
        }
    }
}
