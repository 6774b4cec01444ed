/*
 * Event handlers on the main form that start, stop and configure background services: notification
 * cleanup, backup cleanup, SMEV log cleanup, sending to FNS and GASU, and GEPS requests. They also
 * save the schedule settings of these services and jump to their tabs. Each start/stop handler
 * takes the same path: a guard flag blocks re-entry, the button's image, text and group-box colour
 * are switched, and the enabled state is persisted through OptionManager or as a numbered region
 * option in the database. Then a Start method launches the worker, or the running thread is
 * aborted and joined. Most settings handlers call OptionManager.Load before assigning and Save
 * after, and report failures in a message box or through SaveMessage into a log folder under the
 * application data folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IxvoDex.Properties;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.DAL.Common;
using Convert = System.Convert;

namespace IxvoDex
{
  public partial class MainForm : XtraForm
  {
    /// <summary>
    /// Toggles automatic notification cleanup: a checked button enables and starts it, an unchecked
    /// one disables it and ends the worker thread.
    /// </summary>
    private void btnNotificationsCleanService_CheckedChanged(object sender, EventArgs e)
    {
      // The flag is true while this handler is running, so a CheckedChanged raised by its own
      // assignment to Checked returns here without repeating the work.
      if (isNotificationsCleanValuesChanging || sender == null) return;
      // Reloads stored options so that the Save below writes this one flag on top of the current
      // stored values rather than on in-memory ones.
      OptionManager.Load();
      isNotificationsCleanValuesChanging = true;
      if (((CheckButton)sender).Checked)
      {
        try
        {
          btnNotificationsCleanService.Checked = true;
          btnNotificationsCleanService.Image = Resources.media_stop;
          btnNotificationsCleanService.Text = "Остановить";
          gbNotificationsClean.ForeColor = System.Drawing.Color.Green;
          OptionManager.IsNotificationsAutocleanEnabled = true;
          OptionManager.Save();
          // Keeps the settings-page checkbox in step with the stored flag, so both controls show
          // the same state.
          checkNotificationsAutoclean.Checked = OptionManager.IsNotificationsAutocleanEnabled;
          // Called only after the enabled flag has been saved, so the worker starts with the
          // option already on.
          StartGetNotificationsClean();
        }
        catch (Exception ex)
        {
          XtraMessageBox.Show("Ошибка запуска Очистки уведомлений! " + ExceptionHelper.GetFullMessage(ex),
            "Запуск Очистки уведомлений", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      else
      {
        try
        {
          btnNotificationsCleanService.Checked = false;
          btnNotificationsCleanService.Image = Resources.media_play_green;
          btnNotificationsCleanService.Text = "Запустить";
          gbNotificationsClean.ForeColor = System.Drawing.Color.Red;
          OptionManager.IsNotificationsAutocleanEnabled = false;
          OptionManager.Save();
          checkNotificationsAutoclean.Checked = OptionManager.IsNotificationsAutocleanEnabled;
          // Null when the worker was never started; otherwise Abort asks the thread to end and
          // Join blocks the UI thread until it has.
          if (_autoNotificationClean != null)
          {
            _autoNotificationClean.Abort();
            _autoNotificationClean.Join();
          }
        }
        catch (Exception ex)
        {
          XtraMessageBox.Show("Ошибка остановки Очистки уведомлений! " + ExceptionHelper.GetFullMessage(ex),
            "Остановка Очистки уведомлений", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      // Reached after either branch, including after a caught error, so the guard is released and
      // later clicks are handled again.
      isNotificationsCleanValuesChanging = false;
    }

    /// <summary>
    /// Starts or stops backup cleanup, persisting IsBackupClearEnabled and then calling
    /// StartGetBackupClear or aborting and joining _autoBackupClear; options are saved here without
    /// a preceding Load.
    /// </summary>
    private void btnBackupClearService_CheckedChanged(object sender, EventArgs e)
    {
      if (_isBackupClearValuesChanging || sender == null) return;
      _isBackupClearValuesChanging = true;
      var button = (CheckButton)sender;
      if (button.Checked)
      {
        button.Checked = true;
        button.Image = Resources.media_stop;
        button.Text = "Остановить";
        gbBackupsClear.ForeColor = System.Drawing.Color.Green;
        OptionManager.IsBackupClearEnabled = true;
        OptionManager.Save();
        StartGetBackupClear();
      }
      else
      {
        button.Checked = false;
        button.Image = Resources.media_play_green;
        button.Text = "Запустить";
        gbBackupsClear.ForeColor = System.Drawing.Color.Red;
        OptionManager.IsBackupClearEnabled = false;
        OptionManager.Save();
        if (_autoBackupClear != null)
        {
          _autoBackupClear.Abort();
          _autoBackupClear.Join();
        }
      }
      _isBackupClearValuesChanging = false;
    }
    /// <summary>
    /// Derives image, text, colour and the stored option from button.Checked in one pass; for
    /// example a checked button gives the stop image, the text "Остановить", a green group box and
    /// IsSmevAutocleanEnabled set to true.
    /// </summary>
    private void btnSmevLogsCleanService_CheckedChanged(object sender, EventArgs e)
    {
      if (_isSmevLogsCleanValuesChanging || sender == null) return;
      _isSmevLogsCleanValuesChanging = true;
      var button = (CheckButton)sender;
      button.Image = button.Checked ? Resources.media_stop : Resources.media_play_green;
      button.Text = button.Checked ? "Остановить" : "Запустить";
      gbSmevLogsClean.ForeColor = button.Checked ? System.Drawing.Color.Green : System.Drawing.Color.Red;
      OptionManager.IsSmevAutocleanEnabled = button.Checked;
      OptionManager.Save();
      checkSmevLogsAutoclean.Checked = OptionManager.IsSmevAutocleanEnabled;
      // Runs after the option is saved: a checked button starts the worker, an unchecked one ends
      // the thread only if one exists.
      if (button.Checked)
        StartGetSmevLogsCleanStatistics();
      else if (_autoSmevLogsClear != null)
      {
        _autoSmevLogsClear.Abort();
        _autoSmevLogsClear.Join();
      }
      _isSmevLogsCleanValuesChanging = false;
    }

    /// <summary>
    /// Selects the outer tab first and then the cleanup page inside the notifications tab control;
    /// any exception from switching tabs is shown in an error box rather than propagating.
    /// </summary>
    private void linkNotificationsCleanService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        tabControl1.SelectedTab = tabPage17;
        tabControlNotification.SelectedTab = tabPageClearNotif;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
          "Подробнее Очистка уведомлений", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Asks for confirmation first; Cancel returns with nothing done, OK runs the view model's
    /// clear-backups command with a null parameter.
    /// </summary>
    private void btnClearBackups_Click(object sender, EventArgs e)
    {
      if (XtraMessageBox.Show("Вы уверены, что хотите очистить резервные копии?", "Внимание!",
        MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel) return;
      _viewModel.ClearBackupsCommand.Execute(null);
    }

    /// <summary>
    /// Persists every change of the age editor immediately; the decimal Value is cast to long,
    /// which drops any fraction, so 30.7 is stored as 30.
    /// </summary>
    private void spinEditBackupsClearAge_EditValueChanged(object sender, EventArgs e)
    {
      OptionManager.Load();
      OptionManager.BackupClearAge = (long)spinEditBackupsClearAge.Value;
      OptionManager.Save();
    }

    /// <summary>
    /// Same immediate Load, assign and Save for the cleanup period, with the same truncation to
    /// long.
    /// </summary>
    private void spinEditBackupsClearPeriod_EditValueChanged(object sender, EventArgs e)
    {
      OptionManager.Load();
      OptionManager.BackupClearPeriod = (long)spinEditBackupsClearPeriod.Value;
      OptionManager.Save();
    }

    /// <summary>
    /// Shows the text currently held in ErrorMessageBackupClear in an information box.
    /// </summary>
    private void linkLabelBackupClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      XtraMessageBox.Show(ErrorMessageBackupClear, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Shows the text currently held in ErrorMessageNotificationsClean.
    /// </summary>
    private void linkLabelNotificationsClean_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      XtraMessageBox.Show(ErrorMessageNotificationsClean, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Saves all SMEV log cleanup settings in one Load, assign and Save pass; the age is stored as
    /// long and the period as int, both truncated from the spin editors' decimal values.
    /// </summary>
    private void sbSaveSmevLogsClean_Click(object sender, EventArgs e)
    {
      try
      {
        OptionManager.Load();
        OptionManager.IsSmevAutocleanEnabled = checkSmevLogsAutoclean.Checked;
        OptionManager.SmevAutocleanAge = (long)spinEditSmevLogsCleanAge.Value;
        OptionManager.PeriodSmevClean = (int)spinEditSmevLogsCleanPeriod.Value;
        OptionManager.NextSmevAutocleanDate = dateTimePicker6.Value;
        OptionManager.Save();
        XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек Очистки уведомлений", MessageBoxButtons.OK,
          MessageBoxIcon.Information);
        // The label is refreshed from the stored option only after Save has succeeded, formatted
        // as day.month.year and 24-hour hours:minutes.
        labelNextSmevLogsCleanDateService.Text =
          $"{OptionManager.NextSmevAutocleanDate:dd.MM.yyyy HH:mm}";
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show("Ошибка при сохранении настроек Очистки уведомлений! " + ExceptionHelper.GetFullMessage(ex),
          "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Switches the main tab control to the SMEV log page; a failure is shown instead of thrown.
    /// </summary>
    private void linkSmevLogsCleanService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        tabControl1.SelectedTab = tabPage18;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
          "Подробнее Очистка логов СМЭВ", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Shows the backup frequency hint the first time the editor gets focus; once the flag is set,
    /// later entries skip the message.
    /// </summary>
    private void spinEdit1_Enter(object sender, EventArgs e)
    {
      if (_backupPeriodNoticed) return;
      XtraMessageBox.Show("Рекомендуется проводить резервирование раз в сутки.",
        "Резервирование", MessageBoxButtons.OK, MessageBoxIcon.Information);
      _backupPeriodNoticed = true;
    }

    /// <summary>
    /// Same one-time hint for the backup time picker, tracked by its own flag so each hint appears
    /// once.
    /// </summary>
    private void dateTimePicker1_Enter(object sender, EventArgs e)
    {
      if (_backupTimeNoticed) return;
      XtraMessageBox.Show("Рекомендуется проводить резервирование вечером, вне рабочего времени.",
        "Резервирование", MessageBoxButtons.OK, MessageBoxIcon.Information);
      _backupTimeNoticed = true;
    }

    private void btnFgisErp_CheckedChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Saves the next ФГИС ЕРП send date; errors go to SaveMessage with a log folder under the
    /// application data folder instead of a message box.
    /// </summary>
    private void btnSaveSettingFgisErp_Click(object sender, EventArgs e)
    {
      try
      {
        OptionManager.Load();
        OptionManager.NextDateSendERP = dateTimePickerFgisErp.Value;
        OptionManager.Save();
        XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек отправки во ФГИС ЕРП", MessageBoxButtons.OK,
          MessageBoxIcon.Information);
        labelNextNotificationsCleanDateService.Text =
          $"{OptionManager.NextNotificationsAutocleanDate:dd.MM.yyyy HH:mm}";
      }
      catch (Exception ex)
      {
        SaveMessage(
          "Ошибка при сохранении настроек отправки во ФГИС ЕРП! " + ExceptionHelper.GetFullMessage(ex),
          "Запуск менеджера",
          Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
      }
    }

    /// <summary>
    /// Here the enabled state is stored in the database as region option 284 with the string "1" or
    /// "0". The flag works the other way round from the cleanup toggles: true means a change may be
    /// handled, and it is set to false while the handler changes the button itself.
    /// </summary>
    private void btnSendFNS_CheckedChanged(object sender, EventArgs e)
    {
      if (isSentFnsSender && sender != null)
      {
        OptionManager.Load();
        if (((CheckButton)sender).Checked)
        {
          try
          {
            isSentFnsSender = false;
            btnSendFNS.Checked = true;
            btnSendFNS.Image = Resources.media_stop;
            btnSendFNS.Text = "Остановить";
            gbSendFNS.ForeColor = System.Drawing.Color.Green;
            // Opens a unit of work with the server, database and admin credentials from the
            // options just loaded, writes the option and commits with SaveChangesWithoutCheck.
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
              OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
              new RegionOptionDAO(unitOfWork).Get(284).ValueData = "1";
              unitOfWork.SaveChangesWithoutCheck();
            }
            // The guard is reopened before StartSendFNS, so if that call throws, the catch leaves
            // it in the same open state.
            isSentFnsSender = true;
            StartSendFNS();
          }
          catch (Exception ex)
          {
            // Reopens the guard so later clicks are still handled after a failed start; the button
            // keeps the checked look set above.
            isSentFnsSender = true;
            XtraMessageBox.Show(
              "Ошибка запуска отправки в ФНС СМЭВ 3" + ExceptionHelper.GetFullMessage(ex),
              "Запуск отправки в ФНС СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
        else
        {
          try
          {
            isSentFnsSender = false;
            btnSendFNS.Checked = false;
            btnSendFNS.Image = Resources.media_play_green;
            btnSendFNS.Text = "Запустить";
            gbSendFNS.ForeColor = System.Drawing.Color.Red;
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
              OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
              new RegionOptionDAO(unitOfWork).Get(284).ValueData = "0";
              unitOfWork.SaveChangesWithoutCheck();
            }
            // The guard reopens once the option is saved, before the sending thread is ended.
            isSentFnsSender = true;
            if (_autoSendFNS != null)
            {
              _autoSendFNS.Abort();
              _autoSendFNS.Join();
            }
          }
          catch (Exception ex)
          {
            isSentFnsSender = true;
            XtraMessageBox.Show("Ошибка остановки отправки в ФНС СМЭВ 3! " + ExceptionHelper.GetFullMessage(ex),
              "Остановка отправки в ФНС СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
    }

    /// <summary>
    /// Reads FNS sending settings from the form; an empty number field leaves NumberTestSendFNS as
    /// loaded.
    /// </summary>
    private void btSendFNSSave_Click(object sender, EventArgs e)
    {
      try
      {
        OptionManager.Load();
        OptionManager.NextDateSendFNS = dtSendFNSDateNext.Value;
        OptionManager.IsTestSendFNS = cbSendFNSTest.Checked;
        OptionManager.SendFnsAge = (long)spinEditSeendFnsAge.Value;
        if (!string.IsNullOrEmpty(tbSendFNSNumber.Text))
          OptionManager.NumberTestSendFNS = Convert.ToInt64(tbSendFNSNumber.Text);
        OptionManager.Save();
        XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек отправки в ФНС СМЭВ 3",
          MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception ex)
      {
        SaveMessage(
          "Ошибка при сохранении настроек отправки в ФНС СМЭВ 3! " + ExceptionHelper.GetFullMessage(ex),
          "Запуск менеджера",
          Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
      }
    }

    private void linkSendFNS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // Switches the main tab control to the FNS sending page; a failure is shown instead of
        // thrown.
        tabControl1.SelectedTab = tabPageSendFns;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
          "Подробнее Передача сведений в ФНС СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// The next GASU send date goes to region option 318 as DateTime.ToString(), so the stored text
    /// follows the current culture's date format; this unit of work is built with the false
    /// argument rather than admin credentials.
    /// </summary>
    private void btSendGasuSave_Click(object sender, EventArgs e)
    {
      try
      {
        using (var unitOfWork = new UnitOfWork(false))
        {
          new RegionOptionDAO(unitOfWork).Get(318).ValueData = dtSendNextDateGasu.Value.ToString();
          unitOfWork.SaveChangesWithoutCheck();
        }

        // Called without a preceding Load, so it writes whatever OptionManager currently holds in
        // memory.
        OptionManager.Save();
        XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек отправки ГАСУ",
          MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      catch (Exception ex)
      {
        SaveMessage(
          "Ошибка при сохранении настроек ГАСУ! " + ExceptionHelper.GetFullMessage(ex),
          "Запуск менеджера",
          Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
      }
    }

    private void linkGasu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // Switches the main tab control to the GASU sending page; a failure is shown instead of
        // thrown.
        tabControl1.SelectedTab = tabPageSendGasu;
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
          "Подробнее Передача показателей в ГАСУ", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Shows the text currently held in ErrorMessageSendGasu.
    /// </summary>
    private void lErrorGasu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      XtraMessageBox.Show(ErrorMessageSendGasu, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Shows the text currently held in ErrorMessageSendFns.
    /// </summary>
    private void lblErrorSendFNS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      XtraMessageBox.Show(ErrorMessageSendFns, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    /// <summary>
    /// Database-backed toggle with the same shape as FNS sending, using region option 317, the flag
    /// isSendGasuSender, StartSendGasu and the _autoSendGasu thread.
    /// </summary>
    private void btnSendGasu_CheckedChanged(object sender, EventArgs e)
    {
      if (isSendGasuSender && sender != null)
      {
        OptionManager.Load();
        if (((CheckButton)sender).Checked)
        {
          try
          {
            isSendGasuSender = false;
            btnSendGasu.Checked = true;
            btnSendGasu.Image = Resources.media_stop;
            btnSendGasu.Text = "Остановить";
            gbSendFNS.ForeColor = System.Drawing.Color.Green;
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
              OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
              new RegionOptionDAO(unitOfWork).Get(317).ValueData = "1";
              unitOfWork.SaveChangesWithoutCheck();
            }
            // Reopened before StartSendGasu so that a throw there leaves the guard as the catch
            // would set it.
            isSendGasuSender = true;
            StartSendGasu();
          }
          catch (Exception ex)
          {
            isSendGasuSender = true;
            XtraMessageBox.Show(
              "Ошибка запуска отправки в ФНС СМЭВ 3" + ExceptionHelper.GetFullMessage(ex),
              "Запуск отправки в ФНС СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
        else
        {
          try
          {
            isSendGasuSender = false;
            btnSendGasu.Checked = false;
            btnSendGasu.Image = Resources.media_play_green;
            btnSendGasu.Text = "Запустить";
            gbSendFNS.ForeColor = System.Drawing.Color.Red;
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
              OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
              new RegionOptionDAO(unitOfWork).Get(317).ValueData = "0";
              unitOfWork.SaveChangesWithoutCheck();
            }
            // The guard reopens after the option is committed; the thread, if any, is then aborted
            // and joined.
            isSendGasuSender = true;
            if (_autoSendGasu != null)
            {
              _autoSendGasu.Abort();
              _autoSendGasu.Join();
            }
          }
          catch (Exception ex)
          {
            isSendGasuSender = true;
            XtraMessageBox.Show("Ошибка остановки отправки в ФНС СМЭВ 3! " + ExceptionHelper.GetFullMessage(ex),
              "Остановка отправки в ФНС СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
    }

    /// <summary>
    /// Shows the text currently held in ErrorMessageGEPS.
    /// </summary>
    private void linkLabelGEPS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      XtraMessageBox.Show(ErrorMessageGEPS, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Navigates only when tabGEPS is attached to a parent control; if it is detached, the click
    /// does nothing and no error is shown.
    /// </summary>
    private void linkLabelGEPSTToTab_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        if (tabGEPS.Parent != null)
        {
          tabControl1.SelectedTab = tabPage5;
          tabControl3.SelectedTab = tabGEPS;
        }
      }
      catch (Exception ex)
      {
        XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ExceptionHelper.GetFullMessage(ex),
          "Подробнее Госпочта", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    /// <summary>
    /// GEPS toggle: the guard is closed once before the branch for both cases, and region option
    /// 298 is written as a boolean through SetOption and committed with SaveChanges rather than
    /// SaveChangesWithoutCheck.
    /// </summary>
    private void btnGEPSStart_CheckedChanged(object sender, EventArgs e)
    {
      if (issetvalueGEPS && sender != null)
      {
        OptionManager.Load();
        issetvalueGEPS = false;
        if (((CheckButton)sender).Checked)
        {
          try
          {
            btnGEPSStart.Checked = true;
            btnGEPSStart.Image = Resources.media_stop;
            btnGEPSStart.Text = "Остановить";
            gbGEPS.ForeColor = System.Drawing.Color.Green;
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
              OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
              new RegionOptionDAO(unitOfWork).SetOption(298, true);
              unitOfWork.SaveChanges();
            }
            // Reopened before StartGetResponseGEPS so that a throw there leaves the guard open,
            // the same as after the catch.
            issetvalueGEPS = true;
            StartGetResponseGEPS();
          }
          catch (Exception ex)
          {
            issetvalueGEPS = true;
            XtraMessageBox.Show("Ошибка запуска ГЭПС! " + ExceptionHelper.GetFullMessage(ex), "Запуск ГЭПС",
              MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
        else
        {
          try
          {
            btnGEPSStart.Checked = false;
            btnGEPSStart.Image = Resources.media_play_green;
            btnGEPSStart.Text = "Запустить";
            gbGEPS.ForeColor = System.Drawing.Color.Red;
            using (var unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName,
              OptionManager.AdminLogin, OptionManager.AdminPassword))
            {
              new RegionOptionDAO(unitOfWork).SetOption(298, false);
              unitOfWork.SaveChanges();
            }
            // The guard reopens after the option is saved and before the GEPS thread is aborted
            // and joined, so the wait for the thread happens with the guard already open.
            issetvalueGEPS = true;
            if (_autoGEPS != null)
            {
              _autoGEPS.Abort();
              _autoGEPS.Join();
            }
          }
          catch (Exception ex)
          {
            issetvalueGEPS = true;
            XtraMessageBox.Show("Ошибка остановки ГЭПС! " + ExceptionHelper.GetFullMessage(ex),
              "Остановка автозапросов ГЭПС", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
        }
      }
    }
  }
}
