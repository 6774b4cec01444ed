/*
 * Handles the main form's controls for automatic GIS GMP queries, manual file-server import and
 * export, and the synchronization log view. The GIS GMP toggle keeps two check buttons, a group
 * box colour and a saved OptionManager flag in step, and stopping aborts the _autoGISGMPPayment
 * thread. Import and export first copy the saved connection settings into
 * IS.GTNExpert.Platform.DAL.Common.Current and test an SQL connection. On success they set oneLoad
 * and filePath on the shared _syncFileServerDownload or _syncFileServerUpload objects. The loader
 * objects run inside backgroundWorker2 and backgroundWorker3 and report back with negative
 * ProgressPercentage values used as message codes, while most settings controls call SaveSettings
 * on every change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Threading;

namespace IxvoDex
{
    /// <summary>
    /// Описывает главную форму настроек 
    /// </summary>
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region Приватные методы

        /// <summary>
        /// Запуск автозапросов ГИС ГМП
        /// </summary>
        private void StartGISGMP()
        {
            // Options are reloaded first, and each branch then sets IsStartAutoQueryGisGmp and
            // saves, so the stored flag follows every toggle.
            OptionManager.Load(null);
            // The direction comes from isCliskStartGISGMP, not from any button state, so each call
            // flips between start and stop; cbtnStarAutoGISGMP_CheckedChanged calls this from both
            // branches and relies on the flag matching the button.
            if (!isCliskStartGISGMP)
            {
                isCliskStartGISGMP = true;
                // The saved flag is written only after GetPaymentDocumentGISGMP returns; an
                // exception from it propagates to the caller's catch.
                GetPaymentDocumentGISGMP();
                OptionManager.IsStartAutoQueryGisGmp = true;
                OptionManager.Save();
            }
            else
            {
                isCliskStartGISGMP = false;
                OptionManager.IsStartAutoQueryGisGmp = false;
                OptionManager.Save();
                // Abort raises a ThreadAbortException in the query thread, and Join waits on the
                // calling thread until that thread has actually finished.
                if (_autoGISGMPPayment != null)
                {
                    _autoGISGMPPayment.Abort();
                    _autoGISGMPPayment.Join();
                }
            }
        }
        #endregion

        /// <summary>
        /// Command GISGMP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbtnStarAutoGISGMP_CheckedChanged(object sender, EventArgs e)
        {
            // issetvaluegisgmp is a re-entry guard: it is cleared while the buttons are updated,
            // so any CheckedChanged raised by the Checked assignments below comes back here and
            // returns at once; it is set back to true on both success and failure.
            if (issetvaluegisgmp)
            {
                if (sender != null)
                {
                    issetvaluegisgmp = false;
                    // The sender's new Checked value chooses the branch: checked gives both
                    // buttons their running look with green colours, unchecked gives the stopped
                    // look with red; both then call StartGISGMP, which flips by its own flag.
                    if (((CheckButton)sender).Checked) // Запустить
                    {
                        try
                        {
                            cbtnGisGmpEqualse.Checked = true;
                            cbtnGisGmpEqualse.Image = Properties.Resources.media_stop;
                            cbtnGisGmpEqualse.Text = "Остановить";

                            cbtnStarAutoGISGMP.Checked = true;
                            cbtnStarAutoGISGMP.Image = Properties.Resources.server_ok;
                            cbtnStarAutoGISGMP.Text = "СТОП автозапросам ГИС ГМП";
                            cbtnStarAutoGISGMP.ForeColor = Color.Green;
                            gbGisGmp.ForeColor = Color.Green;
                            StartGISGMP();
                            issetvaluegisgmp = true;
                        }
                        catch (Exception ex)
                        {
                            // The guard is restored before the message box so the button still
                            // responds after a failed start.
                            issetvaluegisgmp = true;
                            XtraMessageBox.Show("Ошибка запуска автозапросов платежей! " +
                                                IS.GTNExpert.Platform.Common.ExceptionHelper.GetFullMessage(ex), "Запуск автозапросов платежей",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        try
                        {
                            cbtnGisGmpEqualse.Checked = false;
                            cbtnGisGmpEqualse.Image = Properties.Resources.media_play_green;
                            cbtnGisGmpEqualse.Text = "Запустить";

                            cbtnStarAutoGISGMP.Checked = false;
                            cbtnStarAutoGISGMP.Image = Properties.Resources.server_forbidden;
                            cbtnStarAutoGISGMP.Text = "СТАРТ автозапросам ГИС ГМП";
                            cbtnStarAutoGISGMP.ForeColor = Color.Red;
                            gbGisGmp.ForeColor = Color.Red;
                            StartGISGMP();
                            issetvaluegisgmp = true;
                        }
                        catch (Exception ex)
                        {
                            issetvaluegisgmp = true;
                            XtraMessageBox.Show("Ошибка остановки автозапросов платежей! " +
                                                IS.GTNExpert.Platform.Common.ExceptionHelper.GetFullMessage(ex), "Остановка автозапросов платежей",
                                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        private void linkLabel13_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a folder path lets the shell open that folder.
            System.Diagnostics.Process.Start(IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder());
        }

        private void marqueeProgressBarControl2_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void lblTypeMain_Click(object sender, EventArgs e)
        {

        }

        private void progressBarMain1_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void progressBarMain2_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region Синхронизация файлового сервера

        #region Обработчики изменений контролов
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении состояния флажка "Использовать загрузку данных через файловый сервер"
        /// </summary>
        private void ceOptimize_CheckedChanged(object sender, EventArgs e)
        {
            // Each of these handlers saves all settings at once, so a spin edit or combo saves
            // again on every intermediate value it passes through.
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении состояния флажка "Использовать загрузку данных"
        /// </summary>
        private void cbUseDownload_CheckedChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении содержимого поля "Периодичность"
        /// </summary>
        private void spinEditPeriodDownload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении содержимого поля "Тип периода"
        /// </summary>
        private void cbIntervalTypeDownload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void beImportPath_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void beExportPath_EditValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Обновление параметров выгрузки данных через файловый сервер при изменении состояния флажка использования выгрузки
        /// </summary>
        private void cbUseUpload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении содержимого поля "Произвести следующее формирование"
        /// </summary>
        private void currentDateNextUpload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении содержимого поля "Периодичность"
        /// </summary>
        private void spinEditPeriodUpload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении содержимого поля "Тип периода"
        /// </summary>
        private void cbIntervalTypeUpload_EditValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }
        #endregion
        #region Реализация событий контролов для обеспечения функционала регламентного задания синхронизации через файловый сервер
        /// <summary>
        /// Обработчик нажатия кнопки выбора пути загрузки данных через файловый сервер
        /// </summary>
        private void beImportPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (folderBrowserDialog2.ShowDialog() == DialogResult.OK)
            {
                // The dialog is modal; Cancel leaves both the path and the settings untouched.
                beImportPath.Text = folderBrowserDialog2.SelectedPath;
                // EditValueChanging saved the path that was there before; save the chosen one.
                SaveSettings();
            }
        }
        /// <summary>
        /// Обработчик нажатия кнопки выбора пути формирования данных для загрузки через файловый сервер
        /// </summary>
        private void beExportPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                beExportPath.Text = folderBrowserDialog1.SelectedPath;
                // EditValueChanging saved the path that was there before; save the chosen one.
                SaveSettings();
            }
        }
        /// <summary>
        /// Обработчик нажатия кнопки запуска загрузки данных через файловый сервер
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The buttons switch to the running state before any check; if the connection test
            // below fails they stay that way, and btnStopImport_Click is what makes import
            // available again.
            btnImport.Enabled = false;
            btnStopImport.Enabled = true;
            OptionManager.Load(null);
            // The connection values from the just-loaded options are copied into the shared
            // Current settings, and an inspector with only a surname is set, before any data
            // access runs.
            IS.GTNExpert.Platform.DAL.Common.Current.ServerName = OptionManager.ServerName;
            IS.GTNExpert.Platform.DAL.Common.Current.DatabaseName = OptionManager.DatabaseName;
            IS.GTNExpert.Platform.DAL.Common.Current.DbAdminLogin = OptionManager.AdminLogin;
            IS.GTNExpert.Platform.DAL.Common.Current.DbAdminPassword = OptionManager.AdminPassword;
            IS.GTNExpert.Platform.DAL.Common.Current.Inspector = new IS.GTNExpert.Platform.Core.Data.Inspector()
            {
                Surname = "Инспекция гостехнадзора"
            };
            bool isLoginSuccess = false;

            // This connection is opened only to prove the server is reachable and is closed by the
            // using block; DoDownload opens its own access through a UnitOfWork.
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                try
                {
                    connection.Open();
                    isLoginSuccess = true;
                }
                catch (Exception er)
                {
                    isLoginSuccess = false;
                    // Log lines get a CRLF only when the box already has text; the caret then
                    // moves to the end and scrolls so the newest line shows, and Refresh repaints
                    // at once because the UI thread is still busy in this handler.
                    logImport.Text = (string.IsNullOrEmpty(logImport.Text) ? string.Empty : logImport.Text + "\r\n") + "Не удалось подключиться к базе данных. " + IS.GTNExpert.Platform.Common.ExceptionHelper.GetFullMessage(er);
                    logImport.SelectionStart = logImport.Text.Length;
                    logImport.ScrollToCaret();
                    logImport.Refresh();
                }
            }

            if (isLoginSuccess)
            {
                // DoDownload runs on a thread-pool thread through the delegate's BeginInvoke, so
                // the form stays responsive; any exception it lets through is caught and ends the
                // thread with nothing reported, and no callback or EndInvoke is used.
                var add = new ThreadStart(() =>
                {
                    try
                    {
                        DoDownload();
                    }
                    catch (Exception)
                    {
                    }
                });
                add.BeginInvoke(null, null);
            }
        }
        /// <summary>
        /// Загрузка данных через файловый сервер
        /// </summary>
        private void DoDownload()
        {
            // Running on a worker thread, this method repeats the Current assignments and builds
            // its own UnitOfWork from the saved server, database and admin credentials.
            IS.GTNExpert.Platform.DAL.Common.Current.ServerName = OptionManager.ServerName;
            IS.GTNExpert.Platform.DAL.Common.Current.DatabaseName = OptionManager.DatabaseName;
            IS.GTNExpert.Platform.DAL.Common.Current.DbAdminLogin = OptionManager.AdminLogin;
            IS.GTNExpert.Platform.DAL.Common.Current.DbAdminPassword = OptionManager.AdminPassword;
            IS.GTNExpert.DAL.Common.UnitOfWork _unitOfWork = new IS.GTNExpert.DAL.Common.UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword);
            try
            {
                IS.GTNExpert.Platform.Core.Data.Option validate = new IS.GTNExpert.Platform.Core.Data.Option();
                var OptionDAO = new IS.GTNExpert.DAL.Common.OptionDAO(_unitOfWork);

                // The option row with OptionType_Id 44 is set to "1" for the length of this method
                // and back to "0" in the finally block, on success and on error alike. If such a
                // row exists it is updated, and Single throws if there is more than one; if none
                // exists a new Option is added with the OptionType looked up by Id and no
                // inspectorate.
                if (OptionDAO.GetAll().Any(x => x.OptionType_Id == 44))
                {
                    OptionDAO.GetAll().Where(x => x.OptionType_Id == 44).Single().ValueData = "1";
                }
                else
                {
                    // FirstOrDefault leaves OptionType null when no type row with Id 44 exists.
                    validate.OptionType = _unitOfWork.DbSet<IS.GTNExpert.Platform.Core.Data.OptionType>().FirstOrDefault(x => x.Id == 44);
                    validate.ValueData = "1";
                    validate.Inspectorate = null;
                    OptionDAO.Add(validate);
                }
                // Saved here, before the folder check, so the stored value is already "1" when the
                // download object is flagged below.
                _unitOfWork.SaveChangesWithoutCheck();
                // Invoke runs the folder check on the UI thread because it reads beImportPath.Text
                // and writes logImport; the worker waits for it to finish before the finally block
                // resets the option.
                this.Invoke(new Action(() =>
                {
                    if (System.IO.Directory.Exists(beImportPath.Text))
                    {
                        // Only *.cld files directly in the folder count, and any whose full path
                        // contains "Archive" (case-sensitive) is dropped. For example, in D:\In
                        // holding a.cld and Archive_b.cld only a.cld counts; if the folder path
                        // itself contains "Archive", every file is dropped and the no-files
                        // message is logged.
                        string[] files = System.IO.Directory.GetFiles(beImportPath.Text, "*.cld", System.IO.SearchOption.TopDirectoryOnly).Where(x => !x.Contains("Archive")).ToArray();
                        if (files.Count() > 0)
                        {
                            Array.Sort(files);
                            // Nothing is loaded here: the download object is only flagged for one
                            // run and given OptionManager.FolderDownload, the saved folder rather
                            // than the text box value, so the two match only once the path has
                            // been saved.
                            _syncFileServerDownload.oneLoad = true;
                            _syncFileServerDownload.filePath = OptionManager.FolderDownload;
                        }
                        else
                        {
                            logImport.Text = (string.IsNullOrEmpty(logImport.Text) ? string.Empty : logImport.Text + "\r\n") + "В указанной папке нет файлов для загрузки";
                            logImport.SelectionStart = logImport.Text.Length;
                            logImport.ScrollToCaret();
                            logImport.Refresh();
                        }
                    }
                    else
                    {
                        logImport.Text = (string.IsNullOrEmpty(logImport.Text) ? string.Empty : logImport.Text + "\r\n") + "Выбранный путь не существует.";
                        logImport.SelectionStart = logImport.Text.Length;
                        logImport.ScrollToCaret();
                        logImport.Refresh();
                    }
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при приеме файла. " + ex.Message);
            }
            finally
            {
                // Same lookup as above, writing "0"; an exception thrown in this block replaces
                // any exception that came from the try block.
                IS.GTNExpert.Platform.Core.Data.Option validate = new IS.GTNExpert.Platform.Core.Data.Option();
                var OptionDAO = new IS.GTNExpert.DAL.Common.OptionDAO(_unitOfWork);

                if (OptionDAO.GetAll().Any(x => x.OptionType_Id == 44))
                {
                    OptionDAO.GetAll().Where(x => x.OptionType_Id == 44).Single().ValueData = "0";
                }
                else
                {
                    validate.OptionType = _unitOfWork.DbSet<IS.GTNExpert.Platform.Core.Data.OptionType>().FirstOrDefault(x => x.Id == 44);
                    validate.ValueData = "0";
                    validate.Inspectorate = null;
                    OptionDAO.Add(validate);
                }
                _unitOfWork.SaveChangesWithoutCheck();
            }
        }
        /// <summary>
        /// Обработчик нажатия кнопки запуска формирования данных для загрузки через файловый сервер
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Same preparation and connection test as btnImport_Click, logging to logExport
            // instead.
            btnExport.Enabled = false;
            btnStopExport.Enabled = true;
            OptionManager.Load(null);
            IS.GTNExpert.Platform.DAL.Common.Current.ServerName = OptionManager.ServerName;
            IS.GTNExpert.Platform.DAL.Common.Current.DatabaseName = OptionManager.DatabaseName;
            IS.GTNExpert.Platform.DAL.Common.Current.DbAdminLogin = OptionManager.AdminLogin;
            IS.GTNExpert.Platform.DAL.Common.Current.DbAdminPassword = OptionManager.AdminPassword;
            IS.GTNExpert.Platform.DAL.Common.Current.Inspector = new IS.GTNExpert.Platform.Core.Data.Inspector()
            {
                Surname = "Инспекция гостехнадзора"
            };
            bool isLoginSuccess = false;
            using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                try
                {
                    connection.Open();
                    isLoginSuccess = true;
                }
                catch (Exception er)
                {
                    isLoginSuccess = false;
                    logExport.Text = (string.IsNullOrEmpty(logExport.Text) ? string.Empty : logExport.Text + "\r\n") + "Не удалось подключиться к базе данных. " + IS.GTNExpert.Platform.Common.ExceptionHelper.GetFullMessage(er);
                    logExport.SelectionStart = logExport.Text.Length;
                    logExport.ScrollToCaret();
                    logExport.Refresh();
                }
            }
            if (isLoginSuccess)
            {
                using (var _unitOfWork = new IS.GTNExpert.DAL.Common.UnitOfWork(false))
                {
                    try
                    {
                        // Unlike import, DoUpload runs synchronously on the UI thread; it only
                        // checks the folder and sets flags on _syncFileServerUpload, and any
                        // exception from it is caught and not reported.
                        DoUpload();
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }
        /// <summary>
        /// Выгрузка данных через файловый сервер
        /// </summary>
        private void DoUpload()
        {
            btnExport.Enabled = false;
            btnStopExport.Enabled = true;
            // Only the existence of beExportPath.Text is checked. The upload object gets
            // OptionManager.FolderUpload, the saved value, not the text box.
            if (System.IO.Directory.Exists(beExportPath.Text))
            {
                _syncFileServerUpload.oneLoad = true;
                _syncFileServerUpload.filePath = OptionManager.FolderUpload;
            }
            else
            {
                logExport.Text = (string.IsNullOrEmpty(logExport.Text) ? string.Empty : logExport.Text + "\r\n") + "Выбранный путь не существует.";
                logExport.SelectionStart = logExport.Text.Length;
                logExport.ScrollToCaret();
                logExport.Refresh();
            }
        }
        /// <summary>
        /// Обработчик нажатия кнопки прерывания загрузки данных через файловый сервер
        /// </summary>
        private void btnStopImport_Click(object sender, EventArgs e)
        {
            // Only a flag is set on the download object, and the buttons are re-enabled here
            // without waiting for it. A later -6 report in backgroundWorker2_ProgressChanged sets
            // the buttons again and, when interrupted is set, marks the status as stopped.
            _syncFileServerDownload.stopDownload = true;
            btnImport.Enabled = true;
            btnStopImport.Enabled = false;
            logImport.Text = (string.IsNullOrEmpty(logImport.Text) ? string.Empty : logImport.Text + "\r\n") + "Приём файлов прерван";
            logImport.SelectionStart = logImport.Text.Length;
            logImport.ScrollToCaret();
            logImport.Refresh();
            labelControlDownload.Text = "Приём файлов был прерван";
        }
        /// <summary>
        /// Обработчик нажатия кнопки прерывания  формирования данных для загрузки через файловый сервер
        /// </summary>
        private void btnStopExport_Click(object sender, EventArgs e)
        {
            // stopUpload is cleared again in backgroundWorker3_ProgressChanged after an
            // uninterrupted -6 report. This handler already runs on the UI thread, so Invoke runs
            // its delegate directly.
            _syncFileServerUpload.stopUpload = true;
            btnExport.Enabled = true;
            btnStopExport.Enabled = false;
            this.Invoke(new Action(() =>
            {
                logExport.Text = (string.IsNullOrEmpty(logExport.Text) ? string.Empty : logExport.Text + "\r\n") + "Формирование файла прервано";
                logExport.SelectionStart = logExport.Text.Length;
                logExport.ScrollToCaret();
                logExport.Refresh();
            }));
        }

        #endregion

        #region Реализация методов и обработчиков событий BackgroundWorker для  загрузки/выгрузки через файловый сервер
        /// <summary>
        /// The argument object's Start receives the worker and the event args so it can call
        /// ReportProgress; its reports arrive in backgroundWorker2_ProgressChanged.
        /// </summary>
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var syncFileServerDownload = (SyncFileServerDownload)e.Argument;
            syncFileServerDownload.Start(worker, e);
        }
        /// <summary>
        /// Обработчик изменения состояния BackgroundWorker для  загрузки данных через файловый сервер
        /// </summary>
        private void backgroundWorker2_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage doubles as a message code: -2 is ignored, -1 logs state.log, -4
            // shows the file counter, -5 marks running, -6 marks finished, -7 carries the next run
            // time, and any other value is a percentage. For example, 40 with percentParentToolbar
            // 75 puts both package bars at 40 and both total bars at 75. The cast needs every
            // report to carry a SyncFileServerLoaderState.
            var state = (SyncFileServerDownload.SyncFileServerLoaderState)e.UserState;
            if (e.ProgressPercentage != -2)
            {
                if (e.ProgressPercentage == -1)
                {
                    this.printLogDownload(state.log, false);
                }
                else
                {
                    if (e.ProgressPercentage == -4)
                    {
                        // ProgressChanged is raised on the UI thread, so this Invoke runs
                        // immediately; with fileNumber 3 and fileCount 10 both labels show "3 из
                        // 10".
                        this.Invoke(new Action(() =>
                        {
                            this.labelControlDownload.Visible = true;
                            this.labelControlDownload.Text = "Выполняется прием файлов (" + state.fileNumber.ToString() + " из " + state.fileCount.ToString() + ")";
                            lblStatusMainDownload.Text = "Приём (" + state.fileNumber.ToString() + " из " + state.fileCount.ToString() + ")";
                        }));
                    }
                    else
                    {
                        if (e.ProgressPercentage == -5)
                        {
                            this.btnImport.Enabled = false;
                            this.btnStopImport.Enabled = true;
                        }
                        else
                        {
                            if (e.ProgressPercentage == -6)
                            {
                                this.btnImport.Enabled = true;
                                this.btnStopImport.Enabled = false;
                                // state.interrupted picks the ending: a completed run logs
                                // success, hides the counter and stamps the time, while an
                                // interrupted run only sets the status and time, since
                                // btnStopImport_Click has already logged the stop.
                                if (!state.interrupted)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        logImport.Text = (string.IsNullOrEmpty(logImport.Text) ? string.Empty : logImport.Text + "\r\n") + "Файлы приняты";
                                        logImport.SelectionStart = logImport.Text.Length;
                                        logImport.ScrollToCaret();
                                        logImport.Refresh();
                                        labelControlDownload.Visible = false;
                                        lblStatusMainDownload.Text = "Проведен";
                                        lblDateMainDownload.Visible = true;
                                        lblDateMainDownload.Text = $"{DateTime.Now:dd/MM/yy HH:mm:ss}";
                                    }));
                                }
                                else
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        lblStatusMainDownload.Text = "Прерван";
                                        lblDateMainDownload.Visible = true;
                                        lblDateMainDownload.Text = $"{DateTime.Now:dd/MM/yy HH:mm:ss}";
                                    }));
                                }
                            }
                            else
                            {
                                if (e.ProgressPercentage == -7)
                                {
                                    // Setting the picker raises
                                    // currentDateTimeNextDownload_ValueChanged, which calls
                                    // SaveSettings, so a next-run time reported by the loader is
                                    // saved as well.
                                    currentDateTimeNextDownload.Value = state.date;
                                }
                                else
                                {
                                    progressBarInPackage.Position = e.ProgressPercentage;
                                    progressBarTotal.Position = state.percentParentToolbar;
                                    progressBarInPackageMain.Position = e.ProgressPercentage;
                                    progressBarTotalMain.Position = state.percentParentToolbar;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Обработчик завершения работы BackgroundWorker для  загрузки данных через файловый сервер
        /// </summary>
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Upload counterpart of backgroundWorker2_DoWork; the argument's reports arrive in
        /// backgroundWorker3_ProgressChanged.
        /// </summary>
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var syncFileServerUpload = (SyncFileServerUpload)e.Argument;
            syncFileServerUpload.Start(worker, e);
        }
        /// <summary>
        /// Обработчик изменения состояния BackgroundWorker для  выгрузки данных через файловый сервер
        /// </summary>
        private void backgroundWorker3_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Same code scheme as backgroundWorker2_ProgressChanged but without -4; -1 logs
            // through printLogUpload with the text "Формирование".
            var state = (SyncFileServerUpload.SyncFileServerLoaderState)e.UserState;
            if (e.ProgressPercentage != -2)
            {
                if (e.ProgressPercentage == -1)
                    this.printLogUpload(state.log, "Формирование", false);
                else
                {
                    if (e.ProgressPercentage == -5)
                    {
                        this.btnExport.Enabled = false;
                        this.btnStopExport.Enabled = true;
                    }
                    else
                    {
                        if (e.ProgressPercentage == -6)
                        {
                            this.btnExport.Enabled = true;
                            this.btnStopExport.Enabled = false;
                            if (!state.interrupted)
                            {
                                // After a completed run the log is printed with "Проведено" and
                                // stopUpload is cleared, so the flag starts false for the next
                                // export.
                                this.printLogUpload(state.log, "Проведено", false);
                                _syncFileServerUpload.stopUpload = false;
                            }
                            else
                            {
                                this.Invoke(new Action(() =>
                                {
                                    lblStatusMainUpload.Text = "Прервано";
                                    lblDateMainUpload.Visible = true;
                                    lblDateMainUpload.Text = $"{DateTime.Now:dd/MM/yy HH:mm:ss}";
                                }));
                            }
                        }
                        else
                        {
                            if (e.ProgressPercentage == -7)
                            {
                                // As on the download side, this assignment raises
                                // currentDateTimeNextUpload_ValueChanged, which saves settings.
                                currentDateTimeNextUpload.Value = state.date;
                            }
                            else
                            {
                                // This Invoke also runs inline, since ProgressChanged is raised on
                                // the UI thread.
                                this.Invoke(new Action(() =>
                                {
                                    progressBarInPackage2.Position = e.ProgressPercentage;
                                    progressBarTotal2.Position = state.percentParentToolbar;
                                    progressBarInPackage2Main.Position = e.ProgressPercentage;
                                    progressBarTotal2Main.Position = state.percentParentToolbar;
                                }));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Обработчик завершения работы BackgroundWorker для  выгрузки данных через файловый сервер
        /// </summary>
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        #endregion
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении состояния флажка "Произвести следующий прием в"
        /// </summary>
        private void currentDateTimeNextDownload_ValueChanged(object sender, EventArgs e)
        {
            // Also raised when backgroundWorker2_ProgressChanged sets the value from a -7 report,
            // so times chosen by the loader are saved too.
            SaveSettings();
        }
        /// <summary>
        /// Обновление параметров загрузки данных через файловый сервер при изменении состояния флажка "Произвести следующее формирование"
        /// </summary>
        private void currentDateTimeNextUpload_ValueChanged(object sender, EventArgs e)
        {
            SaveSettings();
        }

        #endregion
        /// <summary>
        /// Обработчик нажатия кнопки "Детализация отчета синхронизации"
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // A new report form is created for each click and shown modally.
            SynchronizationReportForm synchronizationreportform = new SynchronizationReportForm();
            synchronizationreportform.ShowDialog();
        }
        /// <summary>
        /// Обработчик клика гиперссылки с текстом "сообщения о записи резервного экземпляра базы данных"
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The backup result is reloaded on each click, so the message shows the latest stored
            // result.
            OptionManager.LoadResultBackup();
            XtraMessageBox.Show(OptionManager.BackupResult.BackupMessage, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Обработчик нажатия кнопки "Получить перечень сообщений"
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {

            // The button stays disabled until the worker thread ends; both the success path and
            // the failure path call SetControlEnabledState to turn it back on.
            button5.Enabled = false;
            var add = new ThreadStart(() =>
            {
                using (System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection(ConnectionConsts.ConnectionStringServer))
                {
                    // Inner joins drop log rows whose type or inspectorate is missing. Both date
                    // bounds are exclusive, so with a range of 10:00 to 12:00 a record stamped
                    // exactly 10:00 is not returned.
                    System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand("Select s.Id, s.RecordText, s.RecordDate, s.SynchronizationLogType_Id, s.Inspectorate_Id, t.Name as SynchronizationLogType, ins.Code as InspectorateCode " +
                        "from [dbo].[SynchronizationLogSet] s " +
                        "join [dbo].[SynchronizationLogTypeSet] t on t.Id=s.SynchronizationLogType_Id " +
                        "join [dbo].[InspectorateSet] ins on ins.Id=s.Inspectorate_Id " +
                        "WHERE s.RecordDate>@p1 AND s.RecordDate<@p2 Order by s.RecordDate asc", connection);
                    cmd.Parameters.AddWithValue("p1", dateTimePicker3.Value);
                    cmd.Parameters.AddWithValue("p2", dateTimePicker4.Value);
                    try
                    {
                        connection.Open();
                        // This label is set through Invoke, while the failure path goes through
                        // SetLabelText.
                        this.Invoke(new Action(() =>
                        {
                            labelBaseStatus.Text = "Доступна";
                            labelBaseStatus.ForeColor = Color.Green;
                        }));
                        DataTable tableInfo = new DataTable();
                        using (System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader())
                        {
                            tableInfo.Load(reader);
                        }

                        // Every column is cast directly, so a NULL in any of them throws
                        // InvalidCastException, which lands in the catch below and marks the
                        // database as unavailable; InspectorateCode must come back as an int.
                        // RegisterLogs is replaced with a new list on each run before the grid is
                        // rebound to it.
                        RegisterLogs = new BindingList<SynchronizationLogView>();
                        foreach (DataRow dataRow in tableInfo.Rows)
                        {
                            SynchronizationLogView log = new SynchronizationLogView();
                            log.Id = ((long)dataRow["Id"]);
                            log.RecordText = ((string)dataRow["RecordText"]);
                            log.RecordDate = (DateTime?)dataRow["RecordDate"];
                            log.SynchronizationLogType_Id = (long?)dataRow["SynchronizationLogType_Id"];
                            log.Inspectorate_Id = (long?)dataRow["Inspectorate_Id"];
                            log.SynchronizationLogType = ((string)dataRow["SynchronizationLogType"]);
                            log.InspectorateCode = (int?)dataRow["InspectorateCode"];
                            RegisterLogs.Add(log);
                        }
                        this.Invoke(new Action(() =>
                        {
                            this.gridControl2.DataSource = this.RegisterLogs;
                        }));

                    }
                    catch (Exception)
                    {
                        // Any failure in connecting, reading or converting marks the database as
                        // unavailable and returns early, so MoveFirst below is skipped.
                        this.SetLabelText(this.labelBaseStatus, "Недоступна");
                        SetControlEnabledState(this.button5, true);
                        this.Invoke(new Action(() => labelBaseStatus.ForeColor = Color.Red));
                        return;
                    }
                }
                SetControlEnabledState(this.button5, true);
                // After a successful load the grid moves to its first row, which is the earliest
                // record given the ascending order.
                this.Invoke(new Action(() => this.gridView2.MoveFirst()));
            });
            add.BeginInvoke(null, null);

        }
        /// <summary>
        /// Обработчик нажатия гиперссылки с текстом "Ошибка доступа к реестру"
        /// </summary>
        private void lbAutorunError_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the text held in autorunErrorText.
            XtraMessageBox.Show(this.autorunErrorText, "Ошибка доступа к реестру", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Обработчик изменения значения
        /// </summary>
        private void beImportPath_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            SaveSettings();
        }
        /// <summary>
        /// Обработчик изменения значения
        /// </summary>
        private void beExportPath_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            SaveSettings();
        }
    }
}
