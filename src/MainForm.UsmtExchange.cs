/*
 * Runs the exchange with the USMT database from the main form, and holds the form's closing,
 * autorun, backup and GIS GMP settings handlers. The btnUSMT toggle handler checks preconditions
 * on a background delegate, tests the USMT connection, writes the region's USMT stop flag and
 * persists OptionManager.UsmtExchangeStarted; the stop branch clears that flag and aborts
 * _autoUSMT. Two BackgroundWorkers run a USMTLoader, either by schedule or at once. The loader
 * reports back through ProgressChanged, where -2 means a fatal error, -1 means a log line and any
 * other value is a percentage. The log helpers append to on-screen text boxes, and printLog also
 * writes to a per-run file under the app data USMT_LOGS folder.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Data.SqlClient;
using IS.GTNExpert.DAL.Common;
using System.ServiceProcess;

using System.ServiceModel;
using System.ServiceModel.Description;

namespace IxvoDex
{
  using IS.GTNExpert.DAL.AdministrativeViolation;
  using IS.GTNExpert.DAL.Attraction;
  using IS.GTNExpert.DAL.Certificate;
  using IS.GTNExpert.DAL.Exam;
  using IS.GTNExpert.DAL.NSI;
  using IS.GTNExpert.DAL.Payment;
  using IS.GTNExpert.Platform.Common;
  using IS.GTNExpert.Platform.Core;
  using IS.GTNExpert.Platform.Core.Data;
  using IS.GTNExpert.Platform.DAL.Common;
  using IS.GTNExpert.UI.Common;
  using IS.GTNExpert.UI.Registration;

  using IS.GTNExpert.DAL.Registration;
  using ICSharpCode.SharpZipLib.Zip;
  using ICSharpCode.SharpZipLib.GZip;
  using System.Web;
  using Microsoft.SqlServer.Management.Smo;
  using DevExpress.XtraEditors;
  using Microsoft.SqlServer.Management.Common;

  using System.Security.Cryptography;
  using IS.GTNExpert.DAL.Revision;
  using IS.GTNExpert.DAL.Common.USMT;

  public partial class MainForm : DevExpress.XtraEditors.XtraForm
  {
    #region Usmt

    /// <summary>
    /// Обработчик состояния включения/выключения обмена с ФГИС УСМТ
    /// </summary>
    private void btnUSMT_CheckedChanged(object sender, EventArgs e)
    {
      // isUsmtValueSet is a re-entry guard: while it is false every CheckedChanged event returns
      // at once, so the handler's own SetButtonCheckedState calls cannot start a second run. Every
      // exit path below sets it back to true.
      if (!isUsmtValueSet)
        return;


      // The guard stays cleared until the asynchronous start or stop delegate below has finished
      // and reset the button state.
      isUsmtValueSet = false;

      if (btnUSMT.Checked)
      {
        // Если в данный момент ведется обмен с грузом в базу УСМТ - сообщить
        // и совсем не запускаться
        if (usmtByScheduleWorker.IsBusy)
        {
          // A scheduled exchange still running on usmtByScheduleWorker blocks a new start; the
          // toggle is turned back off and the guard restored.
          XtraMessageBox.Show("Необходимо дождаться завершения предыдущего сеанса." + Environment.NewLine +
              "Попробуйте запустить еще раз через 1 минуту.", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

          SetButtonCheckedState(btnUSMT, false);
          isUsmtValueSet = true;
          return;
        }

        // A responsible inspector must be configured, because its surname is copied into
        // Current.Inspector before the exchange starts.
        if (string.IsNullOrWhiteSpace(OptionManager.UsmtInspector))
        {
          XtraMessageBox.Show(
              "Перед запуском выгрузки укажите Ответственного инспектора в Настройках ФГИС УСМТ.",
              "Внимание!",
              MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          SetButtonCheckedState(btnUSMT, false);
          isUsmtValueSet = true;
          return;
        }


        (new ThreadStart(() =>
        {
          // Runs on a thread-pool thread through ThreadStart.BeginInvoke, so the button handler
          // returns without waiting. Settings are reloaded first, so edits saved by the settings
          // form are picked up.
          OptionManager.Load(null);

          bool regionStarted;
          try
          {
            using (var unit = new UnitOfWork(false))
            {
              // Only a SyncDBStatus value of exactly "1" lets the start continue. Any other value,
              // including a missing one, cancels with a prompt to prepare first.
              if (new RegionOptionDAO(unit).Get((long)RegionOptionType.SyncDBStatus).ValueData != "1")
              {
                XtraMessageBox.Show(
                    "Перед запуском транзакционного режима необходимо провести подготовку.",
                    "Внимание!",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                SetButtonCheckedState(btnUSMT, false);
                isUsmtValueSet = true;
                return;
              }
            }
          }
          catch (Exception ex)
          {
            // A failure while reading the region option is reported, and the toggle is reverted
            // just as for a failed precondition.
            XtraMessageBox.Show("Ошибка при запуске ФГИС УСМТ. Попробуйте еще раз." + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
                "Внимание!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            SetButtonCheckedState(btnUSMT, false);
            isUsmtValueSet = true;
            return;
          }

          // Copies the loaded local-database credentials and the inspector into Current for the
          // code that runs after this point.
          Current.ServerName = OptionManager.ServerName;
          Current.DatabaseName = OptionManager.DatabaseName;
          Current.DbAdminLogin = OptionManager.AdminLogin;
          Current.DbAdminPassword = OptionManager.AdminPassword;
          Current.Inspector = new Inspector { Surname = OptionManager.UsmtInspector };


          //Все ОК, проверяем подключение к базе УСМТ
          // проверка соединения
          regionStarted = false;
          try
          {
            // Builds a SQL-login connection to the USMT server with a 10-second connect timeout
            // and no enlistment in an ambient transaction.
            var uat_connectionInfo = new SqlConnectionStringBuilder();
            uat_connectionInfo.DataSource = OptionManager.UsmtServerName;
            uat_connectionInfo.InitialCatalog = OptionManager.UsmtDatabaseName;
            uat_connectionInfo.IntegratedSecurity = false;
            uat_connectionInfo.UserID = OptionManager.UsmtAdminLogin;
            uat_connectionInfo.Password = OptionManager.UsmtAdminPassword;
            uat_connectionInfo.ConnectTimeout = 10;
            uat_connectionInfo.Enlist = false;

            using (var connection = new SqlConnection(uat_connectionInfo.ToString()))
            {
              connection.Open();

              // Switches to the configured database by name, with any ']' doubled so that the
              // bracketed identifier stays closed. A null name becomes an empty one.
              var uatName = new SqlCommand("USE [" + (OptionManager.UsmtDatabaseName ?? string.Empty).Replace("]", "]]") + "]", connection) { CommandTimeout = 30 };
              uatName.ExecuteScalar();
              // Reading one id from t_session shows that the table is reachable; the value itself
              // is discarded.
              var query = new SqlCommand("SELECT TOP(1) id FROM t_session", connection) { CommandTimeout = 30 };
              query.ExecuteScalar();
            }

            regionStarted = true;
          }
          catch (Exception ex)
          {
            // A failure here leaves regionStarted false, and the toggle is then reverted below
            // with no flag written.
            regionStarted = false;
            XtraMessageBox.Show("Не удалось подключиться к базе ФГИС УСМТ." + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
                "Внимание!",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }

          //Соединение установлено.
          // установить запуск систем
          if (regionStarted)
          {
            using (var unit = new UnitOfWork(false))
            {
              try
              {
                OptionManager.Load(null);
                // The region code is read from the database version record and cast to byte. If
                // RegionCode has no value, the exception is caught below and shown.
                Current.RegionCode = (byte)new DbVersionDAO(unit).Get().RegionCode.Value;

                // установить запуск УСМТ во флаг останов региона
                var ro = new RegionOptionDAO(unit);
                // Writes "1" to the region's USMTStopFlag to mark the exchange as running; the
                // stop branch writes "0" to the same option.
                var opt = ro.Get((long)RegionOptionType.USMTStopFlag);
                opt.ValueData = "1";
                // сохранить изменения
                unit.SaveChangesWithoutCheck();
                // The started state is also saved in the options, so it outlives this session.
                OptionManager.UsmtExchangeStarted = true;
                OptionManager.Save();
                StatisticUsmt();
              }
              catch (Exception ex)
              {
                XtraMessageBox.Show("Ошибка при запуске ФГИС УСМТ. Попробуйте еще раз." + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
                    "Внимание!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }
            }
            // These UI changes run whenever the connection check passed, even if the flag update
            // in the try block above failed.
            ChangeButtonState(btnUSMT, true);
            SetControlForeColor(gbUSMT, Color.Green);
            SetControlEnabledState(btnUsmtOptions, false);
            SetControlEnabledState(cbRecordLogging, false);
            isUsmtValueSet = true;
          }
          else
            SetButtonCheckedState(btnUSMT, false);

          isUsmtValueSet = true;

        })).BeginInvoke(null, null);
      }
      else
      {
        (new ThreadStart(() =>
        {
          // The stop branch also reloads the options and refreshes Current before it touches the
          // database.
          OptionManager.Load(null);

          //Выключение системы

          //Все ОК, отмечаем остановку региона
          Current.ServerName = OptionManager.ServerName;
          Current.DatabaseName = OptionManager.DatabaseName;
          Current.DbAdminLogin = OptionManager.AdminLogin;
          Current.DbAdminPassword = OptionManager.AdminPassword;

          Current.Inspector = new Inspector { Surname = OptionManager.UsmtInspector };

          // The database flag is reset only when sender is non-null. With a null sender, only the
          // thread stop and UI reset further down run.
          if (sender != null)
          {
            bool connectionflag = false;
            // A bare open on the server connection string decides whether the flag update is
            // attempted. If the open fails, the reason goes to the log box instead of a dialog.
            using (var connection = new SqlConnection(ConnectionConsts.ConnectionStringServer))
            {
              try
              {
                connection.Open();
                connectionflag = true;
              }
              catch (Exception ex)
              {
                connectionflag = false;

                // The log text box is updated on the UI thread through Invoke, like the other log
                // helpers.
                this.Invoke(new Action(() =>
                {
                  logTB.Text += (string.IsNullOrEmpty(logTB.Text) ? string.Empty : "\r\n") + "Не удалось подключиться к базе данных. " +
                      ExceptionHelper.GetFullMessage(ex);
                  logTB.SelectionStart = logTB.Text.Length;
                  logTB.ScrollToCaret();
                  logTB.Refresh();
                }));
              }
            }

            if (connectionflag)
              try
              {
                using (var unit = new UnitOfWork(false))
                {
                  OptionManager.Load(null);

                  // установить запуск УСМТ во флаг останов региона
                  var ro = new RegionOptionDAO(unit);
                  var opt = ro.Get((long)RegionOptionType.USMTStopFlag);
                  // "0" clears the running mark set by the start branch, and UsmtExchangeStarted
                  // is persisted as false.
                  opt.ValueData = "0";
                  // сохранить изменения
                  unit.SaveChangesWithoutCheck();

                  OptionManager.UsmtExchangeStarted = false;
                  OptionManager.Save();
                }
              }
              catch (Exception ex)
              {
                XtraMessageBox.Show("Не удалось проставить признак остановки обмена ФГИС УСМТ." + Environment.NewLine +
                    ExceptionHelper.GetFullMessage(ex), "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              }
          }

          try
          {
            // Aborts the automatic USMT thread and waits for it to end before LogTextUsmt runs.
            // Any exception, for example when no such thread exists, is swallowed and LogTextUsmt
            // is skipped.
            _autoUSMT.Abort();
            _autoUSMT.Join();
            LogTextUsmt();
          }
          catch
          {
          }
          
          // The UI is returned to the stopped state, and the options button and logging check box
          // are enabled again, whatever happened above.
          ChangeButtonState(btnUSMT, false);
          SetControlForeColor(gbUSMT, Color.Red);
          SetControlEnabledState(btnUsmtOptions, true);
          SetControlEnabledState(cbRecordLogging, true);
          isUsmtValueSet = true;
        })).BeginInvoke(null, null);
      }
    }
    
    private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread. The loader gets the worker and the event args, and an exception
      // thrown by Start reaches RunWorkerCompleted as e.Error.
      var worker = (BackgroundWorker)sender;
      var _loader = (USMTLoader)e.Argument;

      _loader.Start(worker, e);
    }
    
    /// <summary>
    /// Завершение выполнения фоновой задачи по экспорту данных в экземпляр ФГИС УСМТ
    /// </summary>
    private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Runs on the UI thread once the loader ends. An error is appended to the log and shows the
      // error label; otherwise a completion line is appended.
      if (e.Error != null)
      {
        logTB.Text += (string.IsNullOrEmpty(logTB.Text) ? string.Empty : "\r\n") + "ОШИБКА ПРИ ПЕРЕДАЧЕ ДАННЫХ В БАЗУ УСМТ!\r\n" + ExceptionHelper.GetFullMessage(e.Error);
        lbUsmtError.Visible = true;
      }
      else
      {
        logTB.Text += (string.IsNullOrEmpty(logTB.Text) ? string.Empty : "\r\n") + "Передача данных в базу УСМТ завершено";
      }

      // Unchecking the button raises CheckedChanged, which runs the stop branch if the guard is
      // set.
      btnUSMT.Checked = false;

      logTB.SelectionStart = logTB.Text.Length;
      logTB.ScrollToCaret();
      logTB.Refresh();
    }

    private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // UserState is expected to be a USMTLoaderState; its log or caption is shown depending on
      // the progress code.
      var state = (AbstractUSMTLoader.USMTLoaderState)e.UserState;

      // -2 means the loader hit a fatal error. The message is always logged, and the exchange is
      // switched off.
      if (e.ProgressPercentage == -2)
      {
        printLog("!!!ПРОИЗОШЛА ОШИБКА. ОБМЕН С ФГИС УСМТ ОСТАНОВЛЕН. " + Environment.NewLine + state.log, true);
        btnUSMT.Checked = false;
        // Calling the handler directly passes the worker as a non-null sender, so the stop branch
        // resets the database flag. While the guard is already cleared by the Checked change
        // above, this call returns at once.
        btnUSMT_CheckedChanged(sender, null);
        if (this.WindowState == FormWindowState.Minimized)
        {                  
          // The balloon is shown only while the form is minimized to the tray, with a 300000 ms
          // timeout.
          Tray.ShowBalloonTip(300000, "Остановлен обмен с ФГИС УСМТ", 
            "Произошла ошибка при обмене с ФГИС УСМТ. Подробное сообщение вы можете посмотреть на вкладке ФГИС УСМТ.", 
            ToolTipIcon.Error);
        }
      }
      else if (e.ProgressPercentage == -1)
      {
        // -1 carries a log line only. It is shown subject to cbLogging and always goes to the log
        // file.
        printLog(state.log);
      }
      else
      {
        // Any other value is a percentage for the progress bar, with the caption as its label.
        lbProgress.Text = state.caption;
        progressBar.Position = e.ProgressPercentage;
      }
    }

    private void StartUsmtBySchedule()
    {
      // Logs go into year, month and day subfolders under the app data USMT_LOGS folder, which are
      // created when missing.
      string path = AdministrationDAO.GetAppDataFolder() + "\\USMT_LOGS\\" + string.Format("{0:yyyy}\\{0:MM}\\{0:dd}", DateTime.Now);
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }

      path += "\\";
      // Each run gets a new file named Log_ plus a timestamp down to hundredths of a second.
      // printLog appends to this file.
      _fileLogPath = path + "Log_" + string.Format("{0:yyyy_MM_dd_HH_mm_ss_ff}", DateTime.Now) + ".txt";

      // Creating the file at once makes it exist even before the first log line; an existing file
      // of the same name would be truncated.
      FileStream fileStream = File.Create(_fileLogPath);
      fileStream.Flush();
      fileStream.Close();

      logTB.Text = string.Empty;
      progressBar.Position = 0;
      lbProgress.Text = "Загружено";
      lbUsmtError.Visible = false;
      printLog(string.Format("Запущен график обмена с ФГИС УСМТ. Обмен начнется {0:dd.MM.yyyy в HH:mm:ss}", OptionManager.UsmtStartDate));

      
      // The scheduled loader exports all record types, ignores errors and makes no backup. It also
      // carries StartDate and the test flag, which the immediate start leaves unset.
      var _loader = new USMTLoader
      {
          cbCar = true,
          cbTempReg = true,
          cbCertificate = true,
          cbAdmPractice = true,
          cbSpecialDocument = true,
          cbIgnoreErrors = true,
          cbClearErrors = false,
          backupPath = null,
          packageSize = OptionManager.UsmtPackageSize == 20 ? 100 : OptionManager.UsmtPackageSize,
          selectSize = OptionManager.UsmtSelectSize,
          periodInSeconds = OptionManager.UsmtPeriod,
          recordLogging = cbRecordLogging.Checked,
          usmtDatabaseName = OptionManager.UsmtDatabaseName,
          usmtServerName = OptionManager.UsmtServerName,
          usmtDbAdminLogin = OptionManager.UsmtAdminLogin,
          usmtDbAdminPassword = OptionManager.UsmtAdminPassword,
          fromExpert = false,
          loadOld = true,
          doBackup = false,
          StartDate = OptionManager.UsmtStartDate,
          usmtTest = OptionManager.USMTTest
      };

      // The loader runs on usmtByScheduleWorker, the worker whose IsBusy state blocks a manual
      // start in the toggle handler.
      usmtByScheduleWorker.RunWorkerAsync(_loader);
    }


    /// <summary>
    /// Prepares the same per-run log file as the scheduled start, but leaves the progress bar and
    /// caption as they are.
    /// </summary>
    private void StartUsmtNow()
    {
      string path = AdministrationDAO.GetAppDataFolder() + "\\USMT_LOGS\\" + string.Format("{0:yyyy}\\{0:MM}\\{0:dd}", DateTime.Now);
      if (!Directory.Exists(path))
      {
        Directory.CreateDirectory(path);
      }

      path += "\\";
      _fileLogPath = path + "Log_" + string.Format("{0:yyyy_MM_dd_HH_mm_ss_ff}", DateTime.Now) + ".txt";

      FileStream fileStream = File.Create(_fileLogPath);
      fileStream.Flush();
      fileStream.Close();

      logTB.Text = string.Empty;
      lbUsmtError.Visible = false;

      var _loader = new USMTLoader
      {
          cbCar = true,
          cbTempReg = true,
          cbCertificate = true,
          cbAdmPractice = true,
          cbSpecialDocument = true,
          cbIgnoreErrors = true,
          cbClearErrors = false,
          backupPath = null,
          packageSize = OptionManager.UsmtPackageSize == 20 ? 100 : OptionManager.UsmtPackageSize,
          selectSize = OptionManager.UsmtSelectSize,
          periodInSeconds = OptionManager.UsmtPeriod,
          recordLogging = cbRecordLogging.Checked,
          usmtDatabaseName = OptionManager.UsmtDatabaseName,
          usmtServerName = OptionManager.UsmtServerName,
          usmtDbAdminLogin = OptionManager.UsmtAdminLogin,
          usmtDbAdminPassword = OptionManager.UsmtAdminPassword,
          fromExpert = false,
          loadOld = true,
          doBackup = false,
      };

      // The immediate run uses backgroundWorker1, whose completion handler unchecks btnUSMT when
      // the loader ends.
      backgroundWorker1.RunWorkerAsync(_loader);
    }

    /// <summary>
    /// Вывод информационного сообщения
    /// </summary>
    private void printLog(string text, bool alwaysLog = false)
    {
      // The on-screen log is written only when logging is enabled or alwaysLog is set, each line
      // prefixed with the date and time. The text box is used directly, so this must run on the UI
      // thread.
      if (cbLogging.Checked || alwaysLog)
      {
        logTB.Text += (string.IsNullOrEmpty(logTB.Text) ? string.Empty : "\r\n")
            + string.Format("[{0:dd.MM.yyyy HH:mm:ss}] ", DateTime.Now)
                + text;
        logTB.SelectionStart = logTB.Text.Length;
        logTB.ScrollToCaret();
        logTB.Refresh();
      }

      try
      {
        // The file copy is always attempted, with a time-only prefix. Any failure, including no
        // log file having been set yet, is ignored.
        File.AppendAllLines(_fileLogPath, new string[] { string.Format("{0:HH-mm-ss}: ", DateTime.Now) + text }, Encoding.UTF8);
      }
      catch { }
    }

    private void printLogDownload(string text, bool alwaysLog = false)
    {
      if (cbLogging.Checked || alwaysLog)
      {
        // Invoke marshals the append to the UI thread and blocks until it has run, so worker
        // threads can call this.
        this.Invoke(new Action(() =>
        {
          logImport.Text += (string.IsNullOrEmpty(logImport.Text) ? string.Empty : "\r\n")
              + text;
          logImport.SelectionStart = logImport.Text.Length;
          logImport.ScrollToCaret();
          logImport.Refresh();
        }));
      }
    }

    /// <summary>
    /// Besides appending to the export log, updates the main upload status label and stamps it with
    /// the current time. All of this is skipped when logging is off and alwaysLog is false.
    /// </summary>
    private void printLogUpload(string text, string status, bool alwaysLog = false)
    {
      if (cbLogging.Checked || alwaysLog)
      {
        this.Invoke(new Action(() =>
        {
          logExport.Text += (string.IsNullOrEmpty(logExport.Text) ? string.Empty : "\r\n")
              + text;
          logExport.SelectionStart = logExport.Text.Length;
          logExport.ScrollToCaret();
          logExport.Refresh();
          lblStatusMainUpload.Text = status;
          lblDateMainUpload.Visible = true;
          lblDateMainUpload.Text = string.Format("{0:dd/MM/yy HH:mm:ss}", DateTime.Now);
        }));
      }
    }

    /// <summary>
    /// Unlike the other helpers, the EPGU log is appended without checking the logging option.
    /// </summary>
    private void printLogEPGU(string text)
    {
      this.Invoke(new Action(() =>
      {
        logEPGUExport.Text += (string.IsNullOrEmpty(logEPGUExport.Text) ? string.Empty : "\r\n")
            + text;
        logEPGUExport.SelectionStart = logEPGUExport.Text.Length;
        logEPGUExport.ScrollToCaret();
        logEPGUExport.Refresh();
      }));
    }


    #endregion

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // On close, the scheduled worker is asked to cancel, the timer is disposed, and every
      // non-null thread in threadList is aborted.
      if (usmtByScheduleWorker != null)
        usmtByScheduleWorker.CancelAsync();

      if (_timer != null)
      {
        _timer.Dispose();
      }

      foreach (Thread item in threadList)
      {
        if (item != null)
          item.Abort();
      }
    }

    /// <summary>
    /// Запись в лог
    /// </summary>
    private void cbLogging_CheckedChanged(object sender, EventArgs e)
    {
      // Toggling the logging option clears the on-screen USMT log; the log file is left as it is.
      logTB.Text = string.Empty;
    }

    /// <summary>
    /// Настройки УСМТ
    /// </summary>
    private void btnUsmtOptions_Click(object sender, EventArgs e)
    {
      var f = new USMTSettingsForm(this);
      f.ShowDialog();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Only a close started by the user asks for confirmation. Choosing Cancel keeps the form
      // open, and other close reasons pass through.
      if (e.CloseReason == CloseReason.UserClosing)
      {
        if (XtraMessageBox.Show("Вы хотите закрыть Менеджер сервера?", "Внимание!",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel)
        {
          e.Cancel = true;
        }
        else
        {
          // When the database is shown as available, this only creates and disposes a UnitOfWork;
          // an exception from that is shown with full details.
          if (labelBaseStatus.Text == "Доступна")
          {
            try
            {
              using (var unit = new UnitOfWork(false))
              {
              }
            }
            catch (Exception ex)
            {
              XtraMessageBox.Show("Не удалось проставить признак остановки обмена ФГИС УСМТ." + Environment.NewLine +
                  ex.ToString(), "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          }
        }
      }
    }

    private void chbAutorun_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        if (chbAutorun.Checked)
        {
          // Autorun stores the executable path under the value name IxvoDex in RkApp.
          RkApp.SetValue("IxvoDex", Application.ExecutablePath.ToString());
          chbAutorun.BackColor = Color.LightGreen;
        }
        else
        {
          // удалить старый флаг из ветки приложения
          RkApp.DeleteValue("IxvoDex", false);
          // удалить из ветки пользователя
          RkAppUser.DeleteValue("IxvoDex", false);
          // Both the application key and the user key are cleared, and false means a missing value
          // is not an error.
          chbAutorun.BackColor = Color.LightGray;
        }
      }
      catch (Exception ex)
      {
        // A registry failure is reported in the check box text itself, widened to 450 so the
        // message fits.
        chbAutorun.Text = "Не удается получить доступ к реестру. " + ex.Message;
        chbAutorun.Width = 450;
      }
    }

    private void btnCheckBackupRights_Click(object sender, EventArgs e)
    {
      this._viewModel.CheckBackupRightsCommand.Execute(null);
    }

    private void btnBackup_Click(object sender, EventArgs e)
    {
      // Both progress bars are reset and the status label enabled before the view model runs the
      // backup. BackupInButton marks this run as started from the button.
      this.Progress.EditValue = 0;
      this.Progress2.EditValue = 0;
      this.Progress2.Visible = true;
      this.labelBackupStatus.Enabled = true;
      this._viewModel.BackupInButton = true;
      this._viewModel.BackupCommand.Execute(null);
    }

    private void btnRestore_Click(object sender, EventArgs e)
    {
      this.Progress2.Visible = true;
      this.labelBackupStatus.Enabled = true;
      this._viewModel.RestoreCommand.Execute(null);
    }

    private void btnPrepearDBForSend_Click(object sender, EventArgs e)
    {
      this.Progress2.Visible = true;
      this.labelBackupStatus.Enabled = true;
      this._viewModel.PrepearDBForSendCommand.Execute(null);
    }

    private void tePath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog form = new System.Windows.Forms.FolderBrowserDialog();
      // The dialog result is not checked, so SelectedPath is copied into tePath whichever button
      // closed the dialog.
      form.ShowDialog();
      this.tePath.Text = form.SelectedPath;
    }

    private void SetProgress(int value)
    {
      // Marshals to the UI thread and sets both progress bars to the same value, so it can be
      // called from worker threads.
      this.Invoke(new ThreadStart(() =>
      {
        this.Progress.Position = value;
        this.Progress2.Position = value;
      }));
    }

    private void Message(string value)
    {
      this.Invoke(new ThreadStart(() =>
      {
        XtraMessageBox.Show(value);
      }));
    }

    private void SetStatus()
    {
      this.Invoke(new ThreadStart(() =>
        {
          // The status link is hidden when there is no backup date or message, and the status
          // label is then left unchanged.
          if (OptionManager.BackupResult.BackupDate == null || String.IsNullOrWhiteSpace(OptionManager.BackupResult.BackupMessage))
          {
            this.linkLabelBackup.Visible = false;
            return;
          }

          if (OptionManager.BackupResult.BackupSuccess)
          {
            this.linkLabelBackup.Visible = false;
            // A successful backup shows its date in green and keeps the link hidden.
            this.lblBackupStatusMessage.Text = String.Format("{0:dd.MM.yyyy}", OptionManager.BackupResult.BackupDate) + " успешно";
            this.lblBackupStatusMessage.ForeColor = Color.Green;
          }
          else
          {
            // A failed backup shows its date in red and makes the link visible.
            this.linkLabelBackup.Visible = true;
            this.lblBackupStatusMessage.Text = String.Format("{0:dd.MM.yyyy}", OptionManager.BackupResult.BackupDate) + " произошла";
            this.lblBackupStatusMessage.ForeColor = Color.Red;
          }
        }));
    }

    private void checkEdit1_CheckedChanged(object sender, EventArgs e)
    {
      // EditValue is unboxed straight to bool, so the check editor must hold a boolean value.
      this._viewModel.IsEditPath = (bool)this.checkEdit1.EditValue;
    }

    public void SetEnabledButtons(bool enable)
    {
      // Backup, restore and prepare buttons are switched together on the UI thread, so a worker
      // can lock and unlock them.
      this.Invoke(new ThreadStart(() =>
      {
        this.btnBackup.Enabled = enable;
        this.btnRestore.Enabled = enable;
        this.btnPrepearDBForSend.Enabled = enable;

      }));
    }

    public void LoadBackupList()
    {
      this.Invoke(new ThreadStart(() =>
      {
        _viewModel.LoadBackupList();
      }));
    }

    public void SetEnableUseBackup(bool enable)
    {
      // Called without Invoke, so this must run on the UI thread.
      this.dateTimePicker1.Enabled = enable;
      this.spinEdit1.Enabled = enable;
      this.checkEdit3.Enabled = enable;
    }

    /// <summary>
    /// Сохранние настроек ГИС ГМП
    /// </summary>
    private void btnSaveGISGMP_Click(object sender, EventArgs e)
    {
      try
      {
        OptionManager.Load(null);
        // The three GIS GMP periods are read from the spin editors with Convert.ToInt32 and saved.
        // A failed conversion or save goes to the warning dialog below.
        OptionManager.PeriodQueryBackGISGMP = Convert.ToInt32(spperiodQueryBackGISGMP.EditValue);
        OptionManager.PeriodQueryErrorGISGMP = Convert.ToInt32(spperiodQueryErrorGISGMP.EditValue);
        OptionManager.PeriodQueryGISGMP = Convert.ToInt32(spperiodQueryGISGMP.EditValue);
        OptionManager.Save();

        if (cbtnStarAutoGISGMP.Checked)
        {
          // When automatic GIS GMP exchange is on, it is switched off and back on, so its
          // CheckedChanged handling runs again after the new periods have been saved.
          cbtnStarAutoGISGMP.Checked = false;
          cbtnStarAutoGISGMP.Checked = true;
        }
        // The forecast is recomputed after saving, so it reflects the new periods.
        SetForecastCountQuery();

        XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроет ГИС ГМП", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
      catch (Exception exp)
      {
        XtraMessageBox.Show("Ошибка при сохранении настроек ГИС ГМП! " + ExceptionHelper.GetFullMessage(exp), "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void label17_Click(object sender, EventArgs e)
    {

    }


  }
}
