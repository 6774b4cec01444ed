/*
 * Handles a group of MainForm events and the status refreshers for services that run outside the
 * form. The save buttons share one order: reload OptionManager, copy editor values into it, Save,
 * then show the stored values again. The USMT exchange runs in a BackgroundWorker. Its negative
 * progress values act as commands to the handler that updates the form. Each status refresher
 * passes MyTimer the value 10 and a callback. The callback moves onto the UI thread with Invoke,
 * reads one service's XML row from WindowsGTNExpertServiceState, deserializes it and colours a
 * status label by keywords in its State text. The SMEV 3 toggle writes region option 192 on a pool
 * thread and starts or stops the response thread.
 */
using System;
using System.Net.Mail;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Timers;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.ComponentModel;
using DevExpress.Utils;
using Microsoft.Win32;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.Core.Data.Extension;
using IS.GTNExpert.DAL.AdministrativeViolation;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.Common.USMT;
using IS.GTNExpert.DAL.EPGU;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.DAL.SMEV;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.UI.Common;
using DevExpress.XtraEditors;

namespace IxvoDex
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copies the scheduled-report and SMTP settings from the editors into the form's
        /// properties. Convert.ToInt32 turns a null port value into 0. The (bool) casts need the
        /// check editors to hold a bool: a null value throws NullReferenceException, and then
        /// RestartScheduleReportThread is never reached.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            IsScheduledReportEnabled = (bool)checkEdit4.EditValue;
            SMTPServer = (string)dataTextEdit5.EditValue;
            SMTPPort = Convert.ToInt32(dataTextEdit6.EditValue);
            SMTPEmail = (string)dataTextEdit7.EditValue;
            SMTPPassword = (string)dataTextEdit8.EditValue;
            SMTPUseSSL = (bool) checkEdit5.EditValue;
            //Перезапускаем поток потому, что необходимо также отправлять все неотправленные сообщения, даже если отправка отчетов по расписанию выключена
            RestartScheduleReportThread();
        }

        /// <summary>
        /// Runs on a thread-pool thread started by RunWorkerAsync, and the argument must be a
        /// USMTLoader. The loader receives the worker and the event args. BackgroundWorker catches
        /// any exception that leaves Start and hands it to usmtByScheduleWorker_RunWorkerCompleted
        /// as e.Error.
        /// </summary>
        private void usmtByScheduleWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker) sender;
            ((USMTLoader)e.Argument).Start(worker, e);
        }
        
        /// <summary>
        /// Raised through the synchronization context captured by RunWorkerAsync, so when the
        /// worker was started from the UI thread these control updates run there.
        /// ProgressPercentage carries two meanings: -4, -2 and -1 are commands, and any other value
        /// is a percentage. UserState is cast before the value is checked, so every report must
        /// carry a USMTLoaderState.
        /// </summary>
        private void usmtByScheduleWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var state = (USMTLoader.USMTLoaderState)e.UserState;
        
            if (e.ProgressPercentage == -4)  // обработка пока не закончилась, но нужно запомнить новую дату последнего обмена (чтобы повторно выбранный объем данных заново не заряжать) и выдать вывести сообщение в лог и в файл
            {
                // A -4 report without NextExchangeDate changes nothing.
                if (state.NextExchangeDate.HasValue)
                {
                    // Reloads the stored options before changing one, then saves. This is the same
                    // Load, set, Save order the save buttons in this file use.
                    OptionManager.Load(null);
                    OptionManager.UsmtStartDate = state.NextExchangeDate;
                    OptionManager.Save();            
                }
            }
            else
                if (e.ProgressPercentage == -2) // Выдаем сообщение об ошибках
                {
                    // The second argument true marks the log line as an error. After logging, the
                    // button is unchecked and its handler is called directly with null sender and
                    // args.
                    printLog("!!!ПРОИЗОШЛА ОШИБКА. ОБМЕН С ФГИС УСМТ ОСТАНОВЛЕН. " + Environment.NewLine + state.log, true);
                    btnUSMT.Checked = false;
                    btnUSMT_CheckedChanged(null, null);
                    // The balloon is shown only while the form is minimized. Its timeout argument
                    // is in milliseconds, so 300000 is five minutes.
                    if (WindowState == FormWindowState.Minimized)
                        Tray.ShowBalloonTip(300000, "Остановлен обмен с ФГИС УСМТ", "Произошла ошибка при обмене с ФГИС УСМТ. Подробное сообщение вы можете посмотреть на вкладке ФГИС УСМТ.", ToolTipIcon.Error);
                        }
            else
            {
                 //сохраняем полученный результат обработки в лог, если попросили
                if (e.ProgressPercentage == -1)
                {
                // -1 only appends the loader's log text, without the error marker.
                printLog(state.log, false);
                }
                else
                {
                    //если это индикатор прогресса, показываем его
                    lbProgress.Text = state.caption;
                    // Any other value, including negatives other than -4, -2 and -1, goes onto the
                    // progress bar as it stands.
                    progressBar.Position = e.ProgressPercentage;
                }
            }
        }
        
        /// <summary>
        /// Appends one timestamped line to logTB. The line break goes before it only when the box
        /// already has text, so the first entry has no empty line above it. This runs after DoWork
        /// ends, whether it returned normally or threw.
        /// </summary>
        private void usmtByScheduleWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null) //сообщение об ошибке
            {
                logTB.Text =
                    (string.IsNullOrEmpty(logTB.Text) ? string.Empty : (logTB.Text + "\r\n")) + string.Format("[{0:dd.MM.yyyy HH:mm:ss}] ", DateTime.Now) 
                    + "ОШИБКА ПРИ ПЕРЕДАЧЕ ДАННЫХ В БАЗУ УСМТ!\r\n" + e.Error.GetFullMessage();
                // lbUsmtError is only ever made visible here. This handler never hides it.
                lbUsmtError.Visible = true;
            }
            else
            {
                logTB.Text =
                    (string.IsNullOrEmpty(logTB.Text) ? string.Empty : (logTB.Text + "\r\n")) + string.Format("[{0:dd.MM.yyyy HH:mm:ss}] ", DateTime.Now) + 
                    "Передача данных в базу УСМТ завершена";
            }
            // The button is unchecked on both outcomes.
            btnUSMT.Checked = false;
            // Moving the caret to the end and scrolling to it keeps the newest line in view.
            // Refresh repaints the box at once.
            logTB.SelectionStart = logTB.Text.Length;
            logTB.ScrollToCaret();
            logTB.Refresh();
        }

        /// <summary>
        /// True from RunWorkerAsync until the RunWorkerCompleted handler has run. While it is busy,
        /// a second RunWorkerAsync call throws InvalidOperationException.
        /// </summary>
        public bool CheckUsmtExchangeInProcess()
        {
            return usmtByScheduleWorker.IsBusy;
        }

        private void linkLabelPhotocopyFolderPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's own text is the folder path. "..." and "не указан" are the texts shown
            // when no path is set. An existing folder is opened through the shell by
            // Process.Start; otherwise the user is asked whether to create it.
            string path = (sender as LinkLabel).Text;
            if (path != "..." && path != "не указан" && Directory.Exists(path))
                System.Diagnostics.Process.Start(path);
            else
            {
                if (MessageBox.Show(string.Format("Папка {0}, установленная для хранения фотокопий, не существует. Создать папку {0}?", path), "",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Directory.CreateDirectory(path);
            }
        }

        private void llUri_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same flow as the photocopy link, for the logs folder named in this link's text.
            string path = (sender as LinkLabel).Text;
            if (path != "..." && path != "не указан" && System.IO.Directory.Exists(path))
                System.Diagnostics.Process.Start(path);
            else
            {
                if (MessageBox.Show(string.Format("Папка {0}, установленная для хранения логов, не существует. Создать папку {0}?", path), "",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    System.IO.Directory.CreateDirectory(path);
            }
        }

        #region СМЭВ3
        #region общие элементы
        private void btnSaveSMEV3_Click(object sender, EventArgs e)
        {
            // Reads the three SMEV 3 polling periods, where Convert.ToInt32 gives 0 for a null
            // value. After Save, the spin editors are set back from OptionManager so they show
            // what was stored, and the daily forecast is refreshed from CountSMEV3QueryInDay. An
            // exception at any step ends in the warning box, and steps already done stay done.
            try
            {
                OptionManager.Load(null);
                OptionManager.PeriodQuerySMEV3 = Convert.ToInt32(periodQuerySMEV3se.EditValue);
                OptionManager.PeriodQueryErrorSMEV3 = Convert.ToInt32(periodQueryErrorSMEV3se.EditValue);
                OptionManager.PeriodQueryEmptySMEV3 = Convert.ToInt32(periodQueryEmptySMEV3se.EditValue);
                
                OptionManager.Save();

                periodQuerySMEV3se.Value = OptionManager.PeriodQuerySMEV3;            
                periodQueryEmptySMEV3se.Value = OptionManager.PeriodQueryEmptySMEV3;
                periodQueryErrorSMEV3se.Value = OptionManager.PeriodQueryErrorSMEV3;
               
               
                lForecastCountQueriesSMEV3.Text = CountSMEV3QueryInDay.ToString();

                XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек СМЭВ3", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            catch(Exception exp)
            {
                XtraMessageBox.Show("Ошибка при сохранении настроек СМЭВ3! " + exp.GetFullMessage(), "Ошибка!", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // Same open-or-create flow as the folder links, for the folder in _viewModel.Path.
            if (Directory.Exists(_viewModel.Path))
                System.Diagnostics.Process.Start(_viewModel.Path);
            else
            {
                if (MessageBox.Show(string.Format("Папка {0}, установленная для резервирования, не существует. Создать папку {0}?", _viewModel.Path), "",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Directory.CreateDirectory(_viewModel.Path);
            }
        }
        #endregion
        #region ЕПГУ
        private void btnSaveEPGU_Click(object sender, EventArgs e)
        {
            // Stores only the EPGU polling period, then shows it again with a forecast of queries
            // per day.
            try
            {
                OptionManager.Load(null);
                OptionManager.PeriodQueryEPGU = Convert.ToInt32(periodQueryEPGUse.EditValue);
              
                OptionManager.Save();

                periodQueryEPGUse.Value = OptionManager.PeriodQueryEPGU;
            
                // 86400 is the number of seconds in a day, so the period is taken as seconds.
                // Integer division truncates: a period of 7 gives 12342. A period of 0 throws
                // DivideByZeroException after Save has already stored it, and the catch below
                // shows the error box.
                lForecastCountQueriesEPGU.Text = (86400/OptionManager.PeriodQueryEPGU).ToString();

                XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек СМЭВ3", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show("Ошибка при сохранении настроек СМЭВ3! " + exp.GetFullMessage(), "Ошибка!", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)//Сброс статистики СМЭВ3 ЕПГУ
        {
            // Resets only the EPGU figures on screen: the counters go to zero, the percent label
            // to 100% and the start date to now. No stored value is touched.
            EPGUOneProcedura.Text = "0";
            labelPersentTotalEPGU.Text = "100%";
            labelTotalErrorEPGU.Text = "0";
            labelTotalCountEPGU.Text = "0";
            dateStaticEPGU.Text = string.Format("{0:dd.MM.yyyy HH:mm}", DateTime.Now);
        }

        private void linklabelSmev3EPGUSost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the text held in _messageSmev3Epgu; this file only reads that field.
            XtraMessageBox.Show(_messageSmev3Epgu, "Состояние", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
        
        }
        #endregion
        #region Слоты
        
        private void simpleButton3_Click(object sender, EventArgs e)//Сохранить Слоты
        {
            try
            {
                // Stores all appointment-slot settings in one Save, with numeric editors converted
                // so that null becomes 0. Turning slots on checks the service button. Turning them
                // off aborts _autoSlots when its state is Running and clears the field, so a later
                // StartGetSlots assigns a new one.
                OptionManager.Load(null);
                OptionManager.UseSlots = slotUse.Checked;
                OptionManager.PeriodQuerySlots = Convert.ToInt32(slotPeriod.EditValue);
                OptionManager.UrlSlots = slotUrl.Text;
                OptionManager.LoginSlots = slotLogin.Text;
                OptionManager.PasswordSlots = slotPassword.Text;
                OptionManager.DepartmentSlots = slotDepartment.Text;
                OptionManager.ServiceCodeSlots = slotServiceCode.Text;
                OptionManager.PeriodDays = Convert.ToInt32(slotPeriodDays.EditValue);
                OptionManager.Save();
                if (OptionManager.UseSlots)
                    btnSlotsService.Checked = true;
                if(!OptionManager.UseSlots && _autoSlots != null && _autoSlots.ThreadState == ThreadState.Running)
                {
                    _autoSlots.Abort();
                    _autoSlots = null;
                }
                XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек Записи на прием", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                XtraMessageBox.Show("Ошибка при сохранении настроек Записи на прием! " + exp.GetFullMessage(), "Ошибка!", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region Чистильщик уведомлений
        /// <summary>
        /// Запустить метод быстрого выполнения для ерафшка. Читаем статистику после + автоматическое обновление
        /// </summary>
        public void StartGetNotificationsClean()
        {
            try
            {
               // Passes MyTimer the value 10 and a callback, keeping the result in
               // _autoNotificationClean. The callback uses Invoke because
               // StatisticNotificationsClean changes labels. Invoke waits for the UI thread and
               // rethrows any exception from that call on the calling thread, so the inner catch
               // logs it to a file under the app data folder.
               _autoNotificationClean = MyTimer(10, () =>
               {
                   try
                   {
                       this.Invoke(new Action(() =>
                           {
                               StatisticNotificationsClean();
                           }));
                   }
                   catch (Exception exc)
                   {
                       SaveMessage(exc.GetFullMessage(), "StartGetNotificationsClean", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetNotificationsClean"));
                   }
               });
            }
            catch (Exception ex)
            {
                // This outer catch covers only a failure of the MyTimer call itself, not of later
                // callbacks.
                SaveMessage(ex.GetFullMessage(), "StartGetNotificationsClean", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetNotificationsClean"));
            }
        }
        /// <summary>
        /// Получить список записей в таблице [dbo].[WindowsGTNExpertServiceState] по определенному типу из колонки XML
        /// </summary>
        private List<string> GetStatisticsStrings(long statisticsType)
        {
            // Collects the XML column of every row whose Id equals statisticsType, in read order,
            // and returns an empty list when none match. Nothing is caught here, so a connection
            // failure, or the string cast throwing InvalidCastException on a DBNull value, reaches
            // the caller.
            List<string> s = new List<string>();
            using (SqlConnection con = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                // The statistics type is sent as a parameter, not placed in the SQL text.
                SqlCommand command = new SqlCommand("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = @id", con);
                command.Parameters.AddWithValue("@id", statisticsType);
                con.Open();
                var tableState = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    tableState.Load(reader);
                }
                if (tableState.Rows.Count > 0)
                {
                    foreach (DataRow row in tableState.Rows)
                    {
                       var str = ((string)row["XML"]);
                       s.Add(str);
                    }
                }
                con.Close();
            }
            return s;
        }

        /// <summary>
        /// Set only by a red state that carries non-empty error text. It is never cleared, so it
        /// keeps the last such text.
        /// </summary>
        public string ErrorMessageNotificationsClean { get; set; }

        /// <summary>
        /// Runs the same query as GetStatisticsStrings but inline with its own catch. A read, parse
        /// or null-State error is written to a log file, and the labels stay as they were at that
        /// point.
        /// </summary>
        public void StatisticNotificationsClean()
        {
            using (SqlConnection con = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                SqlCommand command = new SqlCommand("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = @id", con);
                command.Parameters.AddWithValue("@id", IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst.NotificationsClean);
                try
                {
                    con.Open();
                    var tableState = new DataTable();
                    using (var reader = command.ExecuteReader())
                    {
                        tableState.Load(reader);
                    }                  

                    if (tableState.Rows.Count > 0)
                    {
                        foreach (DataRow row in tableState.Rows)
                        {
                           NotificationsCleanStatistics staticticNotifications = ((string)row["XML"]).Deserialize<NotificationsCleanStatistics>(null);
                           string state = staticticNotifications.State;
                           string date = string.Format("{0:dd.MM.yyyy HH:mm}", staticticNotifications.LastDate);                

                           //Дата запуска планировщика
                           labelLastNotificationsCleanDateService.Text = date;
                           //Дата запуска очистки уведомлений
                           labelLastNotificationCleanDate.Text = date;
                           //Количество удаленных уведомлений
                           labelLastNotificationsCleanDeletedNumber.Text = staticticNotifications.CountNotificationsDeleted.ToString();
                           // The error link is hidden before each check, so it shows only for the
                           // current red state. Keywords are tested in order on the lowercased
                           // State and the first match wins. For example, "Выполнено с ошибками"
                           // contains "выполнен" and turns green, not red.
                           linkLabelNotificationsClean.Visible = false;
                           //Статус
                           if (state.ToLower().Contains("выполнен"))
                           {
                               statusNotificationsCleanService.ForeColor = Color.Green;

                           }
                           else if (state.ToLower().Contains("ошибк") || state.ToLower().Contains("отсутствует подключение"))
                           {
                               statusNotificationsCleanService.ForeColor = Color.Red;
                               // Empty error text leaves the link hidden and the previous message
                               // in place.
                               if (!string.IsNullOrEmpty(staticticNotifications.Error))
                               {
                                   ErrorMessageNotificationsClean = staticticNotifications.Error;
                                   linkLabelNotificationsClean.Visible = true;
                               }
                           }
                           else if (state.ToLower().Contains("нет новых записей"))
                           {
                               statusNotificationsCleanService.ForeColor = Color.Goldenrod;
                           }
                           else
                           {
                               statusNotificationsCleanService.ForeColor = Color.Black;
                           }
                           // The label shows what CheckTextStatusService returns for the state,
                           // not the raw State text.
                           statusNotificationsCleanService.Text = CheckTextStatusService(state, 47);
                        }
                    }                   
                }
                catch (Exception exp)
                {
                    SaveMessage("StartGetSlots: " + exp.GetFullMessage(), "StartGetSlots", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logSlots"));
                }
                // Runs after the catch too; the using block disposes the connection either way.
                con.Close();
            }
        }
        #endregion
        #region Фоновая очистка Backup
        public void StartGetBackupClear()
        {
            try
            {
                // Same MyTimer and Invoke pattern as StartGetNotificationsClean, storing the
                // result in _autoBackupClear and running StatisticBackupClear on the UI thread.
                _autoBackupClear = MyTimer(10, () =>
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            
                            StatisticBackupClear();
                        }));
                    }
                    catch (Exception exc)
                    {
                        SaveMessage(exc.GetFullMessage(), "GetStatisticsStrings", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetStatisticsStrings"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(ex.GetFullMessage(), "GetStatisticsStrings", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetStatisticsStrings"));
            }
        }

        /// <summary>
        /// Holds the error text followed by the run date. Only a red state with non-empty Error
        /// sets it.
        /// </summary>
        public string ErrorMessageBackupClear { get; set; }

        public void StatisticBackupClear()
        {
            // Goes through GetStatisticsStrings, so database and parse errors are not caught here;
            // the callback in StartGetBackupClear catches them.
            List<string> strings = GetStatisticsStrings(IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst.BackupClear);                    
            foreach (var s in strings)
            {
                BackupClearStatistics backupClearStatistics = s.Deserialize<BackupClearStatistics>(null);
                var state = backupClearStatistics.State;                
                // Hidden first so the link shows only for the current red state. This status uses
                // three colours only: any State matching neither keyword, including "нет новых
                // записей", is black.
                linkLabelBackupClear.Visible = false;
                //Статус
                if (state.ToLower().Contains("выполнен"))
                {
                    statusBackupClearService.ForeColor = Color.Green;
                }
                else if (state.ToLower().Contains("ошибк"))
                {
                    statusBackupClearService.ForeColor = Color.Red;
                    if (!string.IsNullOrEmpty(backupClearStatistics.Error))
                    {
                        ErrorMessageBackupClear = backupClearStatistics.Error + Environment.NewLine + string.Format("Дата: {0}", backupClearStatistics.LastDate);
                        linkLabelBackupClear.Visible = true;
                    }
                }
                else
                {
                    statusBackupClearService.ForeColor = Color.Black;
                }
                statusBackupClearService.Text = CheckTextStatusService(state, 47);
                //дата последней очистки

                string labelLastBackupClearDateServiceValue = string.Format("{0:dd.MM.yyyy HH:mm}", backupClearStatistics.LastDate);
                // A null LastDate formats to an empty string, which is replaced by "Данные
                // отсутствуют". A null NextClearDate just leaves its label empty.
                if (string.IsNullOrWhiteSpace(labelLastBackupClearDateServiceValue))
                {
                    labelLastBackupClearDateService.Text = "Данные отсутствуют";
                }
                else
                {
                    labelLastBackupClearDateService.Text = labelLastBackupClearDateServiceValue;
                }

                string labelNextBackupClearDateServiceValue = string.Format("{0:dd.MM.yyyy HH:mm}", backupClearStatistics.NextClearDate);               
                labelNextBackupClearDateService.Text = labelNextBackupClearDateServiceValue;
                
            }
        }
        #endregion
        #region Фоновая очистка очередей СМЭВ 3
        public void StartGetSmevLogsCleanStatistics()
        {
            try
            {
                // Same MyTimer and Invoke pattern, storing the result in _autoSmevLogsClear and
                // running StatisticSmevLogsClear on the UI thread.
                _autoSmevLogsClear = MyTimer(10, () =>
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                        {

                            StatisticSmevLogsClear();
                        }));
                    }
                    catch (Exception exc)
                    {
                        SaveMessage(exc.GetFullMessage(), "GetStatisticsStrings", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetStatisticsStrings"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(ex.GetFullMessage(), "GetStatisticsStrings", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logGetStatisticsStrings"));
            }
        }

        public string ErrorMessageSmevLogsClear { get; set; }

        public void StatisticSmevLogsClear()
        {
            // Errors here, including the one from LastDate.Value, are left to the catch in the
            // StartGetSmevLogsCleanStatistics callback. The colour order and keywords match the
            // notification cleaner.
            List<string> strings = GetStatisticsStrings(IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst.SmevClean);
            foreach (var s in strings)
            {
                SmevLogsCleanStatistics smevLogsCleanStatistics = s.Deserialize<SmevLogsCleanStatistics>(null);
                var state = smevLogsCleanStatistics.State;
                //Дата запуска планировщика
                string labelLastSmevLogsCleanDateServiceValue = string.Format("{0:dd.MM.yyyy HH:mm}", smevLogsCleanStatistics.LastDate);
                // LastDate.Value throws when no run has been recorded yet. The next run is the
                // last one plus the SMEV cleanup period, which is in days.
                string labelNextSmevLogsCleanDateServiceValue = string.Format("{0:dd.MM.yyyy HH:mm}", smevLogsCleanStatistics.LastDate.Value.AddDays(OptionManager.PeriodSmevClean));
                // Both last-run labels get the same formatted LastDate.
                labelLastSmevLogsCleanDateService.Text = labelLastSmevLogsCleanDateServiceValue;
                labelNextSmevLogsCleanDateService.Text = labelNextSmevLogsCleanDateServiceValue;
                //Дата запуска очистки очередей
                labelLastSmevLogsCleanDate.Text = labelLastSmevLogsCleanDateServiceValue;
                //Количество удаленных записей
                labelLastSmevLogsCleanDeletedNumber.Text = smevLogsCleanStatistics.CountSmevLogsDeleted.ToString();
                // Hidden first, and shown again only by a red state with non-empty error text.
                linkLabelSmevLogsClean.Visible = false;
                //Статус
                if (state.ToLower().Contains("выполнен"))
                {
                    statusSmevLogsCleanService.ForeColor = Color.Green;
                   
                }
                else if (state.ToLower().Contains("ошибк") || state.ToLower().Contains("отсутствует подключение"))
                {
                    statusSmevLogsCleanService.ForeColor = Color.Red;
                    if (!string.IsNullOrEmpty(smevLogsCleanStatistics.Error))
                    {
                        ErrorMessageSmevLogsClear = smevLogsCleanStatistics.Error;
                        linkLabelSmevLogsClean.Visible = true;
                    }
                }
                else if (state.ToLower().Contains("нет новых записей"))
                {
                    statusSmevLogsCleanService.ForeColor = Color.Goldenrod;
                }
                else
                {
                    statusSmevLogsCleanService.ForeColor = Color.Black;
                }
                statusSmevLogsCleanService.Text = CheckTextStatusService(state, 47);
            }
        }
        #endregion
        #region Автоматическая обработка очереди СМЭВ 3 за сегодняшний день
        /// <summary>
        /// Запустить метод быстрого выполнения для ерафшка. Читаем статистику после + автоматическое обновление
        /// </summary>
        public void StartGetSlots()
        {
            try
            {
                // Same MyTimer and Invoke pattern, storing the result in _autoSlots, which the
                // slot save button aborts when slots are turned off.
                _autoSlots = MyTimer(10, () =>
                {
                    try
                    {
                        this.Invoke(new Action(() =>
                        {
                            StatisticSlots();
                        }));
                    }
                    catch (Exception exc)
                    {
                        SaveMessage(exc.GetFullMessage(), "StartGetSlots1", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetSlots"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(ex.GetFullMessage(), "StartGetSlots", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logStartGetSlots"));
            }
        }

        /// <summary>
        /// Changed only by a red state whose Error is not null. Unlike the cleaners, the link is
        /// shown even when there is no error text.
        /// </summary>
        public string ErrorMessageSlots { get; set; }

        public void StatisticSlots()
        {
            using (SqlConnection con = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
                // Same inline query, catch and close as StatisticNotificationsClean, for the slot
                // service row.
                SqlCommand command = new SqlCommand("Select XML from [dbo].[WindowsGTNExpertServiceState] WHERE Id = @id", con);
                command.Parameters.AddWithValue("@id", IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst.Slots);
                try
                {
                    con.Open();
                    var tableState = new DataTable();
                    using (var reader = command.ExecuteReader())
                    {
                        tableState.Load(reader);
                    }
                    if (tableState.Rows.Count > 0)
                    {
                        foreach (DataRow row in tableState.Rows)
                        {
                            SlotsStatistics slotsStatistics = ((string)row["XML"]).Deserialize<SlotsStatistics>(null);

                            var state = slotsStatistics.State;
                            // Each refresh adds the service's state on a line of its own, and only
                            // when it differs from the last one shown.
                            var entry = state + ". Дата: " + string.Format("{0:dd.MM.yyyy HH:mm}", slotsStatistics.LastDate);
                            // EndsWith compares the whole tail of the box. Reading the same state
                            // and date again adds nothing, but a new state or a new LastDate adds
                            // a line.
                            if (!textBoxLogSlots.Text.EndsWith(entry))
                            {
                                textBoxLogSlots.Text += (textBoxLogSlots.Text.Length > 0 ? Environment.NewLine : string.Empty) + entry;
                            }
                            labelSlotsLastDateService.Text = string.Format("{0:dd.MM.yyyy HH:mm}", slotsStatistics.LastDate); 
                            // The three counters come straight from the deserialized statistics.
                            labelSlotCount.Text = slotsStatistics.TotalCount.ToString();
                            labelSlotRecords.Text = slotsStatistics.CountRecordSlots.ToString();
                            labelSlotErrors.Text = slotsStatistics.TotalErrorCount.ToString();

                            linkLabelSlots.Visible = false;
                            //Статус
                            if (state.ToLower().Contains("выполнен"))
                            {
                                statusSlotsService.ForeColor = Color.Green;
                            }
                            else if (state.ToLower().Contains("ошибк") || state.ToLower().Contains("отсутствует подключение"))
                            {
                                statusSlotsService.ForeColor = Color.Red;
                                // Shown for every red state; ErrorMessageSlots keeps its old text
                                // when Error is null.
                                linkLabelSlots.Visible = true;
                                if (slotsStatistics.Error != null)
                                    ErrorMessageSlots = slotsStatistics.Error;                                
                            }
                            else if (state.ToLower().Contains("нет новых записей"))
                            {
                                statusSlotsService.ForeColor = Color.Goldenrod;
                            }
                            else
                            {
                                statusSlotsService.ForeColor = Color.Black;
                            }
                            statusSlotsService.Text = CheckTextStatusService(state, 47);
                        }
                    }
                }
                catch (Exception exp)
                {
                    SaveMessage("StartGetSlots: " + exp.GetFullMessage(), "StartGetSlots", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logSlots"));
                }
                con.Close();
            }
        }
        #endregion

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Parent is null once tabPage12 has been removed from its tab control, and then
                // nothing happens. tabPage5 is selected in the outer control before tabControl3
                // switches to tabPage12.
                if (tabPage12.Parent != null)
                {
                    tabControl1.SelectedTab = this.tabPage5;
                    tabControl3.SelectedTab = this.tabPage12;
                }
            }
            catch (Exception ex)
            {                
                XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее автозапросы СМЭВ 3",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnSmev3Service_CheckedChanged(object sender, EventArgs e)
        {
            #region СМЭВЗ
            // issetvaluesmev3 is false while a start or stop is in progress, so any CheckedChanged
            // raised meanwhile is ignored; a null sender is ignored too. The button stays disabled
            // until the background work reports back.
            if (issetvaluesmev3 && sender != null)
            {
                issetvaluesmev3 = false;
                btnSmev3Service.Enabled = false;
                if (((CheckButton) sender).Checked)
                {
                    btnSmev3Service.Checked = true;
                    btnSmev3Service.Image = global::IxvoDex.Properties.Resources.media_stop;
                    btnSmev3Service.Text = @"Остановить";
                    // Delegate BeginInvoke runs the work on a thread-pool thread, so the database
                    // write does not block the form. The work sets region option 192 to "1" with
                    // the admin credentials and saves it. It then marks auto-queries on, reopens
                    // the guard and calls StartGetResponseSMEV3.
                    new ThreadStart(() =>
                        {
                            try
                            {
                                using (var ut = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
                                                               OptionManager.AdminLogin, OptionManager.AdminPassword))
                                {
                                    new RegionOptionDAO(ut).Get(192).ValueData = "1";
                                    ut.SaveChangesWithoutCheck();
                                }
                                IsStartAutoQuerySMEV3 = true;
                                issetvaluesmev3 = true;
                                StartGetResponseSMEV3();
                                SetControlEnabledState(btnSmev3Service, true);
                                SetControlForeColor(gbSmev3, Color.Green);
                            }
                            catch (Exception ex)
                            {
                                // On failure the guard is reopened first. The button is then put
                                // back to unchecked, re-enabled, and the error shown.
                                issetvaluesmev3 = true;                              
                                ChangeButtonState(btnSmev3Service, false);
                                SetControlEnabledState(btnSmev3Service, true);
                                XtraMessageBox.Show("Ошибка запуска автозапросов СМЭВ 3! " + ex.GetFullMessage(), "Запуск автозапросов СМЭВ 3",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }).BeginInvoke(null, null);
                }
                else
                {
                    btnSmev3Service.Checked = false;
                    btnSmev3Service.Image = global::IxvoDex.Properties.Resources.media_play_green;
                    btnSmev3Service.Text = @"Запустить";
                    // The stop path writes "0" to region option 192 and marks auto-queries off. It
                    // then aborts _autoSMEV3Response, and Join waits until that thread has ended
                    // before the button is re-enabled and the group turns red.
                    new ThreadStart(() =>
                        {
                            try
                            {
                                using (var ut = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
                                                               OptionManager.AdminLogin, OptionManager.AdminPassword))
                                {
                                    new RegionOptionDAO(ut).Get(192).ValueData = "0";
                                    ut.SaveChangesWithoutCheck();
                                }
                                IsStartAutoQuerySMEV3 = false;
                                issetvaluesmev3 = true;
                                if (_autoSMEV3Response != null)
                                {
                                    _autoSMEV3Response.Abort();
                                    _autoSMEV3Response.Join();
                                }
                                SetControlEnabledState(btnSmev3Service, true);
                                SetControlForeColor(gbSmev3, Color.Red);
                            }
                            catch (Exception ex2)
                            {
                                // On failure the button is re-enabled and put back to checked, and
                                // the guard is reopened.
                                SetControlEnabledState(btnSmev3Service, true);
                                ChangeButtonState(btnSmev3Service, true);
                               issetvaluesmev3 = true;
                                XtraMessageBox.Show("Ошибка остановки автозапросов СМЭВ 3! " + ex2.GetFullMessage(), "Остановка автозапросов СМЭВ 3",
                               MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }).BeginInvoke(null, null);
                }
            }
            #endregion
        }
        #endregion
    }
}
