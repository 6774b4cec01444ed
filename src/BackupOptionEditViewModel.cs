/*
 * View model for the backup page of MainForm. It reads and writes backup settings through
 * OptionManager and keeps one on/off flag in region option record 251, and its commands start
 * backup, restore and cleanup on new threads. Those operations call BackupDataBase, pass SMO
 * progress to _setProgress, and report through _showMessage, tray balloons or
 * OptionManager.BackupResult. isBegunOtherThread marks a running operation: Backup and Restore
 * claim it through TryBeginOtherThread under _threadLock and clear it when done. The backup list
 * is rebuilt by parsing the dated file names that BackupDataBase.BackupDatabase writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.Core.Data.Enum;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.UI.Common;
using IS.GTNExpert.UI.Common.ViewModels;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using DevExpress.XtraEditors;

namespace IxvoDex
{
    public class BackupOptionEditViewModel
    {
        private const string _backupFolder = "backup";
        private const string _baseForSendFolder = "baseForSend";
        private const string _backupFileExtension = "bak";

        public delegate void SetProgress(int value);

        public delegate void ShowMessage(string value);

        public delegate void SetStatus();

        public SetProgress _setProgress;

        public ShowMessage _showMessage;

        public SetStatus _setStatus;

        private bool _isBackupOrRestoreVisible;

        private MainForm _view;

        public bool BackupInButton;


        private string _backupPath
        {
            get
            {
                // Uses the stored FolderBackup when it is set and creates the folder on first
                // read, so LoadBackupList and Backup get a folder that exists.
                var path = (GetFolderForBackup != null) ? GetFolderForBackup : Path;
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        private string _baseForSendPath
        {
            get
            {
                // The folder sits under the application data folder and is created on first read.
                var path = string.Format("{0}\\{1}\\", AdministrationDAO.GetAppDataFolder(), _baseForSendFolder);
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        private string GetFolderForBackup
        {
            get
            {
                return OptionManager.FolderBackup;
            }

            set
            {
                // Writes only when the value changes, and loads the options before saving so the
                // other stored fields go back unchanged.
                if (OptionManager.FolderBackup != value)
                {
                    OptionManager.Load();
                    OptionManager.FolderBackup = value;
                    OptionManager.Save();
                }
            }
        }


        public BackupOptionEditViewModel(ExecuteType executeType, Option item, MainForm view, SetProgress setProgress,
            ShowMessage showMessage, SetStatus setStatus)
        {
            _view = view;

            // BackupList and _view must be set before Path is assigned, because the Path setter
            // calls LoadBackupList, which uses both.
            BackupList = new RangeListCollectionView(new List<BackupItem>());


            // Without a stored folder, Path defaults to "<app data>\backup\". Assigning it saves
            // the folder to the options and loads the list.
            Path = string.IsNullOrEmpty(GetFolderForBackup) ? string.Format("{0}\\{1}\\", AdministrationDAO.GetAppDataFolder(), _backupFolder) : GetFolderForBackup;


            _setProgress = setProgress;
            _showMessage = showMessage;
            _setStatus = setStatus;
            LoadBackupList();
            IsBackupOrRestoreVisible = false;
        }

        public RangeListCollectionView BackupList
        {
            get;
            set;
        }

        public bool IsBackupOrRestoreVisible
        {
            get
            {
                return _isBackupOrRestoreVisible;
            }
            set
            {
                _isBackupOrRestoreVisible = value;
            }
        }


        public bool IsEditPath 
        {
            get
            {
                // Reports true whenever Path differs from the default "<app data>\backup\" folder.
                return Path == string.Format("{0}\\{1}\\", AdministrationDAO.GetAppDataFolder(), _backupFolder) ? false : true;
            }
            set
            {
                // Turning editing off resets Path to the default folder and locks the text box.
                // Turning it on takes the stored folder again, and both branches show the path and
                // reload the list.
                if(!value)
                {
                    Path = string.Format("{0}\\{1}\\", AdministrationDAO.GetAppDataFolder(), _backupFolder);
                    _view.tePath.Enabled = false;
                }
                else
                {
                    Path = OptionManager.FolderBackup;
                    _view.tePath.Enabled = true;
                }
                _view.tePath.Text = Path;
                LoadBackupList();
            }
        }


        /// <summary>
        /// Null until the setter has run. Until then every read of UseBackup queries record 251
        /// again, because the getter does not store what it reads.
        /// </summary>
        private bool? _useBackup;
        public bool UseBackup
        {
            get
            {
                if (!_useBackup.HasValue)
                {
                    using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                        // Only the text "1" counts as on, and any other stored value reads as
                        // false.
                        return new RegionOptionDAO(unitOfWork).Get(251).ValueData == "1";
                    }
                }
                else
                {
                    return _useBackup.Value;
                }
            }
            set
            {
                using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                {
                    var dao = new RegionOptionDAO(unitOfWork);
                    var option = dao.Get(251);
                    // Stores "1" or "0" and saves at once, then updates the view and the cached
                    // value.
                    option.ValueData = value ? "1" : "0";
                    unitOfWork.SaveChanges();
                }
                _view.SetEnableUseBackup(value);
                _useBackup = value;
            }
        }

        public DateTime? NextDateBackup
        {
            get
            {
                return OptionManager.NextDateBackup;
            }
            set
            {
                // Like the other option setters, it reloads the stored options before changing one
                // field and saving.
                OptionManager.Load();
                OptionManager.NextDateBackup = value;
                OptionManager.Save();
            }
        }

        public int PeriodBackup
        {
            get
            {
                return OptionManager.PeriodBackup;
            }
            set
            {
                OptionManager.Load();
                OptionManager.PeriodBackup = value;
                OptionManager.Save();
            }
        }

        public bool IsAutoRebuildIndexes
        {
            get
            {
                return OptionManager.IsAutoRebuildIndexes;
            }
            set
            {
                OptionManager.Load();
                OptionManager.IsAutoRebuildIndexes = value;
                OptionManager.Save();
            }
        }

        public string Path
        {
            get
            {
                return OptionManager.FolderBackup;
            }
            set
            {
                OptionManager.Load();
                OptionManager.FolderBackup = value;
                OptionManager.Save();
                GetFolderForBackup = value;
                LoadBackupList();
            }
        }

        public ICommand BackupCommand
        {
            get
            {
                // Each read returns a new RelayCommand bound to the same handler.
                return new RelayCommand(BackupStart);
            }
        }

        public ICommand ClearBackupsCommand
        {
            get
            {
                return new RelayCommand(ClearBackupStart);
            }
        }

        public ICommand RestoreCommand
        {
            get
            {
                return new RelayCommand(RestoreStart);
            }
        }

        public ICommand PrepearDBForSendCommand
        {
            get
            {
                return new RelayCommand(PrepearDBForSend);
            }
        }

        public ICommand CheckBackupRightsCommand
        {
            get
            {
                return new RelayCommand(CheckBackupRights);
            }
        }

        private void CheckBackupRights()
        {
            try
            {
                ServerConnection connection = new ServerConnection(OptionManager.ServerName, OptionManager.AdminLogin, OptionManager.AdminPassword);
                Server s = new Server(connection);
                // Opens the server's backup directory in the shell. If this machine cannot reach
                // that folder, the error box shows the reason.
                Process.Start(s.BackupDirectory);
            }
            catch(Exception e)
            {
                MdiManager.ShowMessage("Ошибка при проверке доступа " + Environment.NewLine + ExceptionHelper.GetFullMessage(e), "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public void PrepearDBForSend()
        {
            // Runs on the caller's thread and checks the busy flag without _threadLock.
            if (!isBegunOtherThread)
            {
                isBegunOtherThread = true;
                IsBackupOrRestoreVisible = true;
                string errors = "";
                IsEnabledButton = false;
                if (
                    new BackupDataBase().PrepearToSendDB(OptionManager.DatabaseName, OptionManager.AdminLogin,
                        OptionManager.AdminPassword, OptionManager.ServerName, _baseForSendPath,_backupPath,
                        ProgressEventHandler, out errors))
                {
                    _showMessage("Подготовка базы выполненна успешно.");
                    // The prepared zip's folder is opened so the user can pick up BaseForSend.zip.
                    Process.Start(_baseForSendPath);
                }
                else
                {
                    _showMessage("Подготовка базы не выполненна." + errors);
                }
                IsEnabledButton= true;
                IsBackupOrRestoreVisible = false;
                isBegunOtherThread = false;
                Process.Start(_baseForSendPath);
            }

        }

        public void LoadBackupList()
        {
            try
            {
                if (Directory.Exists(_backupPath))
                {
                    // Only *.bak files are listed, so BaseForSend.zip and other files in the
                    // folder are never parsed.
                    string[] files = Directory.GetFiles(_backupPath, string.Format("*.{0}", _backupFileExtension));

                    var backupFiles = new List<BackupItem>();


                    foreach (var file in files)
                    {
                        try
                        {


                            // Takes the text after "_date_" and drops the extension, leaving
                            // "dd_MM_yyyy_HH_mm_ss". That splits into day, month, year, hour,
                            // minute and second, so parts[2] is the year and parts[0] the day.
                            // Without "_date_", IndexOf gives -1, so only the first five
                            // characters are removed and parsing usually throws.
                            var name = file.Remove(0, file.IndexOf("_date_") + 6).Replace(string.Format(".{0}", _backupFileExtension), "");
                            var parts = name.Split('_');
                            var date = new DateTime(
                                Convert.ToInt32(parts[2]),
                                Convert.ToInt32(parts[1]),
                                Convert.ToInt32(parts[0]),
                                Convert.ToInt32(parts[3]),
                                Convert.ToInt32(parts[4]),
                                Convert.ToInt32(parts[5])
                                );

                            backupFiles.Add(new BackupItem(string.Format("Резервная копия от {0:dd.MM.yyyy HH:mm:ss}", date),
                                                                 file,
                                                                 false));
                        
                        }
                        catch (Exception e)
                        {
                            //в случае когда папка с бекапом не пустая и в ней хранятся файлы которые не под формат
                        }
                    }

                    CollectionHelper.Refresh(BackupList, backupFiles, null);

                    // The grid is rebound to BackupList after each rebuild.
                    _view.gcData.DataCollection = BackupList;
                }
            }
            catch (Exception e)
            {
                // Failure to read the folder as a whole is reported as an access problem, while
                // single bad files are only skipped.
                MdiManager.ShowMessage("Не удается сформировать список резервных копий." + Environment.NewLine +
                                       "Возможно у вас не хватает прав доступа.");
            }
        }

        private void Backup()
        {
            // Runs on the thread made by BackupStart, and does nothing if another operation
            // already holds the busy flag.
            if (TryBeginOtherThread())
            {
                OptionManager.Load();
                // An empty folder setting is saved as a failed BackupResult and released at once
                // without calling BackupDataBase.
                if (string.IsNullOrEmpty(Path))
                {
                    OptionManager.BackupResult.BackupSuccess = false;
                    OptionManager.BackupResult.BackupMessage = "Не выбрана папка.";
                    OptionManager.BackupResult.BackupDate = DateTime.Now;
                    OptionManager.Save();
                    _setStatus();
                    BackupInButton = false;
                    isBegunOtherThread = false;
                    return;
                }

                string errors = "";
                IsBackupOrRestoreVisible = true;
                IsEnabledButton = false;
                _view.SetEnabledButtons(false);
                if (
                    new BackupDataBase().BackupDatabase(OptionManager.DatabaseName, OptionManager.AdminLogin,
                        OptionManager.AdminPassword, OptionManager.ServerName, _backupPath,
                        ProgressEventHandler, out errors))
                {
                    OptionManager.BackupResult.BackupSuccess = true;
                    OptionManager.BackupResult.BackupMessage = "Резервирование успешно выполнено.";
                    OptionManager.BackupResult.BackupDate = DateTime.Now;
                    OptionManager.Save();
                    _setStatus();
                    // A message box is shown only for a backup started from the button while the
                    // window is not minimized. Every other backup reports through a 20-second tray
                    // balloon.
                    if (_view.WindowState != System.Windows.Forms.FormWindowState.Minimized && BackupInButton)
                    {
                        _showMessage("Резервирование успешно выполнено." + errors);
                    }
                    else
                    {
                        _view.Tray.ShowBalloonTip(20000, "Менеджер сервера Гостехнадзор Эксперт", "Резервирование успешно выполнено.",
                        System.Windows.Forms.ToolTipIcon.Info);
                    }
                }
                else
                {
                    OptionManager.BackupResult.BackupSuccess = false;
                    OptionManager.BackupResult.BackupMessage = "Резервирование не выполнено." + errors;
                    OptionManager.BackupResult.BackupDate = DateTime.Now;
                    OptionManager.Save();
                    _setStatus();
                    if (_view.WindowState != System.Windows.Forms.FormWindowState.Minimized && BackupInButton)
                    {
                        _showMessage("Резервирование не выполнено." + errors);
                    }
                    else
                    {

                        _view.Tray.ShowBalloonTip(20000, "Менеджер сервера Гостехнадзор Эксперт", "Резервирование не выполнено.",
                        System.Windows.Forms.ToolTipIcon.Info);
                    }
                }
                _view.SetEnabledButtons(true);
                IsEnabledButton = true;
                IsBackupOrRestoreVisible = false;
                // The list is reloaded so the new dated file appears.
                _view.LoadBackupList();
                isBegunOtherThread = false;
                // Abort raises ThreadAbortException, so the BackupInButton reset below runs only
                // when TryBeginOtherThread refused to start.
                Thread.CurrentThread.Abort();
            }

            BackupInButton = false;

        }

        public void ClearOutdatedBackups()
        {
            if (string.IsNullOrEmpty(Path))
            {
                XtraMessageBox.Show("Отсутствует путь к резервным копиям.", "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }

            OptionManager.Load();
            // Files created before now minus BackupClearAge days count as outdated. With an age of
            // 30, only files over 30 days old are candidates.
            var deleteDate = DateTime.Now.AddDays(-OptionManager.BackupClearAge);
            var dir = new DirectoryInfo(Path);
            // This reads Path directly, not _backupPath, so the folder is not created here.
            var query = dir.GetFiles("*.bak").Where(x => x.CreationTime < deleteDate).OrderBy(x => x.CreationTime).ToList();
            var last = query.LastOrDefault();
            // The newest outdated file is dropped from the list, so one old backup always
            // survives. With three outdated files, only the two oldest are deleted, and on an
            // empty list Remove(null) does nothing.
            query.Remove(last);
            if (query.Count == 0)
            {
                XtraMessageBox.Show("Не найдено файлов для удаления.", "Внимание!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return;
            }


            if (XtraMessageBox.Show(string.Format("Найдено файлов: {0}. Продолжить?", query.Count), "Внимание!", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

            foreach (FileInfo file in query)
            {
                try
                {
                    // A file that is locked or denied is skipped silently, and the rest are still
                    // deleted.
                    File.Delete(file.FullName);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }


            // The next cleanup date is set only after files were found and the user confirmed.
            OptionManager.NextBackupClearDate = DateTime.Now.AddDays(OptionManager.BackupClearPeriod);
            OptionManager.Save();

        }

        public void ProgressEventHandler(object sender, PercentCompleteEventArgs e)
        {
            // Called by SMO at each 10 percent step, on the thread running the backup or restore.
            _setProgress(e.Percent);
        }

        private void RestoreStart()
        {
            // Each start creates a new thread, and the busy check happens inside the operation
            // itself.
            Thread thread = new Thread(() =>
            {
                Restore();
            }
            );
            thread.Start();
        }

        private void BackupStart()
        {
            Thread thread = new Thread(() =>
            {
                Backup();
            }
            );
            thread.Start();
        }

        private void ClearBackupStart()
        {
            Thread thread = new Thread(() =>
            {
                ClearOutdatedBackups();
            }
            );
            thread.Start();
        }

        public bool _isEnabledButton = true;
        public bool IsEnabledButton
        {
            get
            {
                return _isEnabledButton;
            }
            set
            {
                _isEnabledButton = value;
            }
        }

        private bool isBegunOtherThread = false;

        private readonly object _threadLock = new object();

        /// <summary>
        /// Tests and sets isBegunOtherThread in one locked step, so two threads cannot both claim
        /// it.
        /// </summary>
        private bool TryBeginOtherThread()
        {
            lock (_threadLock)
            {
                if (isBegunOtherThread)
                {
                    return false;
                }
                isBegunOtherThread = true;
                return true;
            }
        }

        private void Restore()
        {
            
            // A selected item is required, and the flag test here lets a busy state skip the
            // confirmation dialog.
            if (BackupList.CurrentItem != null && !isBegunOtherThread)
            {
                // TryBeginOtherThread is called only after the user confirms, so the flag is
                // claimed just before the restore.
                if (XtraMessageBox.Show("Вы уверены, что хотите восстановить базу данных?", "Внимание!", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.OK && TryBeginOtherThread())
                {
                    string errors = "";
                    _view.SetEnabledButtons(false);
                    IsBackupOrRestoreVisible = true;
                    if (
                        new BackupDataBase().Restore(OptionManager.DatabaseName, OptionManager.AdminLogin,
                            OptionManager.AdminPassword, OptionManager.ServerName, ((BackupItem)BackupList.CurrentItem).Path, ProgressEventHandler, out errors))
                    {
                        _showMessage("Востановление успешно выполнено.");
                    }
                    else
                    {
                        _showMessage("Востановление не выполнено." + errors);
                    }
                    IsBackupOrRestoreVisible = false;
                    isBegunOtherThread = false;
                    _view.SetEnabledButtons(true);
                    // Ends the thread started by RestoreStart, so nothing after this runs.
                    Thread.CurrentThread.Abort();
                }
            }
            else
            {
                // Without a selection the user is told to choose a backup, while a busy state is
                // ignored silently.
                if (BackupList.CurrentItem == null)
                {
                    _showMessage("Выберите резервную копию для востановления.");
                }

            }
        }

    }
}
