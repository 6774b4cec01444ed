#region

using IxvoDex.Properties;

#endregion

using DevExpress.XtraEditors;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.UI.Common;
using IS.GTNExpert.UI.Common.WinControls;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Microsoft.SqlServer.Management.Smo;
using IS.GTNExpert.DAL.Exam;

namespace IxvoDex
{
    /// <summary>
    /// Утилита запуска сервера лога
    /// </summary>
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Validates both warning pairs before any option is written, so a rejected pair leaves
        /// every stored setting unchanged.
        /// </summary>
        private void btnSaveGEPS_Click(object sender, EventArgs e)
        {
            try
            {
                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                {
                    var roDAO = new RegionOptionDAO(uow);

                    // The second warning must come closer to expiry than the first, so its day
                    // count must be strictly smaller. Days1 = 30 with Days2 = 7 passes; 7 with 7
                    // is rejected. The check runs only when both boxes are checked and both counts
                    // are above zero.
                    if (chbGEPSSendCheckupByDays1.Checked && chbGEPSSendCheckupByDays2.Checked
                        && seGEPSSendCheckupByDays2.Value > 0 && seGEPSSendCheckupByDays1.Value > 0
                        && seGEPSSendCheckupByDays2.Value >= seGEPSSendCheckupByDays1.Value)
                    {
                        // The exception leaves the using block before SaveChanges and is shown by
                        // the catch below as a warning.
                        throw new ApplicationException(string.Format("Вторая проверка должна идти после первой! Сейчас период первой проверки за {0} дн.", seGEPSSendCheckupByDays1.Value) +
                                                       string.Format("Второй проверки за {0} дн.", seGEPSSendCheckupByDays2.Value));
                    }

                    if (chbGEPSSendCertificateByDays1.Checked && chbGEPSSendCertificateByDays2.Checked
                        && seGEPSSendCertificateByDays2.Value > 0 && seGEPSSendCertificateByDays1.Value > 0
                        && seGEPSSendCertificateByDays2.Value >= seGEPSSendCertificateByDays1.Value)
                    {
                        throw new ApplicationException(string.Format("Вторая проверка должна идти после первой! Сейчас период первой проверки за {0} дн.", seGEPSSendCertificateByDays1.Value) +
                                                        string.Format("Второй проверки за {0} дн.", seGEPSSendCertificateByDays2.Value));
                    }

                    // Convert.ToInt32 rounds the EditValue to the nearest integer, and a null
                    // EditValue becomes 0. The (int) casts below truncate instead.
                    roDAO.SetOption(RegionOptionValueList.CheckPeriodGeps, Convert.ToInt32(seGEPSPeriod.EditValue));
                    roDAO.SetOption(RegionOptionValueList.GepsSendCheckup, chbGEPSSendCheckup.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCheckupExpired, chbGEPSSendCheckupExpired.Checked);
                    //Проверки по дням: проверки
                    roDAO.SetOption(RegionOptionValueList.GepsSendCheckupByDays1, chbGEPSSendCheckupByDays1.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCheckupByDays2, chbGEPSSendCheckupByDays2.Checked);
                    // The day editors do not set IsFloatValue to false, so they can hold
                    // fractions. The cast truncates them, so 7.9 is stored as 7.
                    roDAO.SetOption(RegionOptionValueList.GepsSendCheckupByDays1Days, (int)seGEPSSendCheckupByDays1.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCheckupByDays2Days, (int)seGEPSSendCheckupByDays2.Value);
                    //Проверки по дням: свидетельства
                    roDAO.SetOption(RegionOptionValueList.GepsSendCertificateByDays1, chbGEPSSendCertificateByDays1.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCertificateByDays2, chbGEPSSendCertificateByDays2.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCertificateByDays1Days, (int)seGEPSSendCertificateByDays1.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCertificateByDays2Days, (int)seGEPSSendCertificateByDays2.Value);

                    roDAO.SetOption(RegionOptionValueList.GepsSendCertificateBeforeExpire, chbGEPSSendCertificateBeforeExpire.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendCertificateExpired, chbGEPSSendCertificateExpired.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendAdmViolationNotPaid, chbGEPSSendAdmViolationNotPaid.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsSendAdmViolationPaid, chbGEPSSendAdmViolationPaid.Checked);

                    roDAO.SetOption(RegionOptionValueList.GepsMaxMessagePerDay, (int)seGEPSMaxMessagePerDay.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsMaxMessagePerPersonPerDay, (int)seGEPSMaxMessagePerPersonPerDay.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsIsTesting, chbGEPSIsTesting.Checked);
                    roDAO.SetOption(RegionOptionValueList.GepsCertificateCheckPeriodMonth, (int)seGEPSCertificateCheckPeriodMonth.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsCertificateNotifyPeriodMonth, (int)seGEPSCertificateNotifyPeriodMonth.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsGrzCountInCheckup, (int)seGEPSGrzCountInCheckup.Value);
                    // The price is passed as a decimal, keeping any fractional part, unlike the
                    // integer casts around it.
                    roDAO.SetOption(RegionOptionValueList.GepsCheckupPrice, seGEPSCheckupPrice.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsCheckupCheckPeriodMonth, (int)seGEPSCheckupCheckPeriodMonth.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsCertificateChangePrice, seGEPSCertificateChangePrice.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsDiscountPercent, (int)seGEPSDiscountPercent.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsAdmViolationNotPaidCheckPeriodMonth, (int)seGEPSAdmViolationNotPaidCheckPeriodMonth.Value);
                    roDAO.SetOption(RegionOptionValueList.GepsAdmViolationPaidCheckPeriodMonth, (int)seGEPSAdmViolationPaidCheckPeriodMonth.Value);

                    // Hour and minute are stored together as one time option. Convert.ToInt32
                    // turns a null EditValue into 0.
                    roDAO.SetTimeOption(RegionOptionValueList.GepsSendByTime, Convert.ToInt32(seGEPSHour.EditValue),
                                        Convert.ToInt32(seGEPSMinute.EditValue));
                    roDAO.SetOption(RegionOptionValueList.GepsIsDaily, chbGEPSDaily.Checked);

                    roDAO.SetOption(RegionOptionValueList.UseSmsAdapter, chbUseSmsAdapter.Checked);
                    roDAO.SetOption(RegionOptionValueList.UseGepsAdapter, chbUseGepsAdapter.Checked);
                    roDAO.SetOption(RegionOptionValueList.SmsMaxMessagePerDay, (int)seSmsMaxMessagePerDay.Value);
                    roDAO.SetOption(RegionOptionValueList.SmsMaxMessagePerPersonPerDay, (int)seSmsMaxMessagePerPersonPerDay.Value);
                    roDAO.SetOption(RegionOptionValueList.SmsIsTesting, chbSmsIsTesting.Checked);

                    // Options are committed only here. An exception from any SetOption above skips
                    // this line.
                    uow.SaveChanges();
                }

                XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек ГЭПС", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Validation failures from above also arrive here.
                XtraMessageBox.Show("Ошибка при сохранении настроек ГЭПС! " + ex.GetFullMessage(), "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Определить стороннее решение
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ceThirdPartySolution_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Skips writing while the form is still being initialized, so loading the stored value
            // into the editor does not write it back to the database.
            if (!formInitialized)
                return;

            // Если это 3стороннее решение, то на запрос резервного копирования не отвечаем
            if (!SetDoNotShowMessageAboutBackUp((bool) e.NewValue))
                e.Cancel = true;
        }

        /// <summary>
        /// Returns true only when the stored text is exactly "1". Any failure shows a message and
        /// returns false. If Get yields null, the dereference throws and the result is false as
        /// well.
        /// </summary>
        private bool GetDoNotShowMessageAboutBackUp()
        {
            try
            {
                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                {
                    var _roDAO = new RegionOptionDAO(uow);
                    var _ro = _roDAO.Get(RegionOptionValueList.DoNotShowBackupQuestion);
                    return (_ro.ValueData == "1");
                }
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при запросе параметров резервного копирования" + ex.GetFullMessage());
                return false;
            }
        }

        /// <summary>
        /// Writes "1" or "0", the same text the reader compares against. A false result makes the
        /// caller cancel the edit, so the editor keeps its previous value.
        /// </summary>
        private bool SetDoNotShowMessageAboutBackUp(bool state)
        {
            try
            {
                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                {
                    var _roDAO = new RegionOptionDAO(uow);
                    var _ro = _roDAO.Get(RegionOptionValueList.DoNotShowBackupQuestion);
                    _ro.ValueData = state ? "1" : "0";
                    uow.SaveChanges();
                }

                return true;
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при записи параметров резервного копирования" + ex.GetFullMessage());
                return false;
            }
        }

        #region
        /// <summary>
        /// Сохранение настроек уведомлений о истечении срока аттракциона
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButtonAttracNotif_Click(object sender, EventArgs e)
        {
            try
            {
                // Each checkbox is stored under the option key of the same name.
                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                {
                    var roDAO = new RegionOptionDAO(uow);
                    roDAO.SetOption(RegionOptionValueList.checkBoxCheckUpAttraction, checkBoxCheckUpAttraction.Checked);
                    roDAO.SetOption(RegionOptionValueList.checkBoxEndDateUseRight, checkBoxEndDateUseRight.Checked);
                    roDAO.SetOption(RegionOptionValueList.checkBoxEndDatePlacement, checkBoxEndDatePlacement.Checked);
                    roDAO.SetOption(RegionOptionValueList.checkBoxEndDateSertificate, checkBoxEndDateSertificate.Checked);
                    roDAO.SetOption(RegionOptionValueList.checkBoxEndDateSuspense, checkBoxEndDateSuspense.Checked);
                    roDAO.SetOption(RegionOptionValueList.checkBoxEndDateUseRightBefore, checkBoxEndDateUseRightBefore.Checked);
                    roDAO.SetOption(RegionOptionValueList.checkBoxCheckUpBeforeAttraction, checkBoxCheckUpBeforeAttraction.Checked);

                    uow.SaveChanges();
                }
                XtraMessageBox.Show("Настройки сохранены!", "Сохранение настроек уведомлений об истечении сроков аттракционов", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Ошибка при сохранении настроек уведомлений об истечении сроков аттракционов! " + ex.GetFullMessage(), "Ошибка!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        }
        #endregion

        #region

        private void linkLabelToAttr_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            try
            {
                // When tabGEPS has no parent, the click does nothing.
                if (tabGEPS.Parent != null)
                {
                    tabControl1.SelectedTab = tabPage17;
                    tabControlNotification.SelectedTab = tabPageAttracNotification;
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine
                            + ex.GetFullMessage(),
                        "Подробнее Уведомления об истечение сроков аттракционов",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// isservalueAttr guards against re-entry. Assigning btnCheckAttr.Checked inside this
        /// handler can raise CheckedChanged again, and the cleared flag makes that nested call
        /// return at once.
        /// </summary>
        private void btnCheckAttr_CheckedChanged(object sender, EventArgs e)
        {
            if (!isservalueAttr || sender == null) return;
            // Reloads options so the server, database and login used below are current.
            OptionManager.Load();
            // Must be cleared before Checked is assigned below, or the nested event would run this
            // body again.
            isservalueAttr = false;
            // Если состояние галки становится активным - то запускаем сервис
            //под галкой функционал уведомлений о истечении срока действия (по аттракционам)
            if ((sender as CheckButton).Checked)
            {
                try
                {
                    btnCheckAttr.Checked = true;
                    btnCheckAttr.Image = Resources.media_stop;
                    btnCheckAttr.Text = "Остановить";
                    gbCheckAttr.ForeColor = Color.Green;

                    using (var uat = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                        var roDAOst = new RegionOptionDAO(uat);
                        roDAOst.SetOption(RegionOptionValueList.chekBoxCHekAttr, true);
                        uat.SaveChanges();
                    }
                    // Restored on both the success and the failure path, or every later toggle
                    // would be ignored.
                    isservalueAttr = true;
                }
                catch (Exception en)
                {
                    isservalueAttr = true;
                    XtraMessageBox.Show("Ошибка запуска уведомлений по аттракционам! " + en.GetFullMessage(), "Запуск уведомлений",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else // Если состояние галки проверки аттракционов неактивно - то останавливаем сервис
            {
                try
                {
                    btnCheckAttr.Checked = false;
                    btnCheckAttr.Image = Resources.media_play_green;
                    btnCheckAttr.Text = "Запустить";
                    gbCheckAttr.ForeColor = Color.Red;

                    using (var uat = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                        var roDAOst = new RegionOptionDAO(uat);
                        // The option is written on both branches, so the stored value follows the
                        // button's last toggle.
                        roDAOst.SetOption(RegionOptionValueList.chekBoxCHekAttr, false);
                        uat.SaveChanges();
                    }
                    isservalueAttr = true;
                }
                catch (Exception er)
                {
                    isservalueAttr = true;
                    XtraMessageBox.Show("Ошибка остановки уведомлений по аттракционам! " + er.GetFullMessage(), "Остановка уведомлений",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// "Сигнализация" GetStatus 1 раз в сутки (автомат)
        /// </summary>
        private void AutoGetStatusCheckAttr()
        {
            try
            {
                // Threads are foreground by default, so this one keeps the process alive until its
                // 10-second sleep ends.
                new Thread(() =>
                {
                    // Gives the form time to create its handle. Invoke throws if the handle does
                    // not exist or the form is disposed, and that exception is logged rather than
                    // shown.
                    Thread.Sleep(10000);
                    try
                    {
                        // Invoke runs the check on the UI thread because it writes to labels.
                        Invoke(new Action(GetStatusCheckAttr));
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(ex.GetFullMessage(), "GetStatusCheckAttr", Path.Combine(IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder(), "logCheckAttr"));
                    }
                }).Start();

                // 86400 = 24 × 60 × 60, the number of seconds in a day, which matches the daily
                // run named in the summary.
                _autoCheckStatusAttr = MyTimer(86400, () =>
                {
                    try
                    {
                        Invoke(new Action(GetStatusCheckAttr));
                    }
                    catch (Exception ex)
                    {
                        SaveMessage(ex.GetFullMessage(), "GetStatusCheckAttr1", Path.Combine(IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder(), "logCheckAttr"));
                    }
                });
            }
            catch (Exception ex)
            {
                SaveMessage(ex.GetFullMessage(), "GetStatusCheckAttr", Path.Combine(IS.GTNExpert.Platform.DAL.Common.AdministrationDAO.GetAppDataFolder(), "logCheckAttr"));
            }
        }

        /// <summary>
        /// Получить статус выполнения проверки на истечение срока действия аттракционов
        /// </summary>
        private void GetStatusCheckAttr()
        {
            // Descends three folder levels, taking the greatest name at each level in string
            // order. This finds the newest folder only when names sort like their dates: an
            // unpadded "9" sorts after "10", while "09" sorts before it.
            if (Directory.Exists(OptionManager.GetAppDataFolder() + "\\CheckAttraction_LOGS"))
            {
                var path = Directory.GetDirectories(OptionManager.GetAppDataFolder() + "\\CheckAttraction_LOGS").
                    OrderByDescending(x => x).FirstOrDefault();
                // An empty level ends the check silently and leaves the labels unchanged.
                if (path == null) return;
                path = Directory.GetDirectories(path).OrderByDescending(x => x).FirstOrDefault();
                if (path == null) return;
                path = Directory.GetDirectories(path).OrderByDescending(x => x).FirstOrDefault();
                if (path == null) return;

                // Takes the first file Directory.GetFiles returns, and that order is not
                // guaranteed.
                string logName = Directory.GetFiles(path).FirstOrDefault();
                if (logName != null)
                {
                    // Takes the 16 characters after the first one on the first line. An empty file
                    // or a first line shorter than 17 characters throws here, and the caller logs
                    // it.
                    string logDate = File.ReadAllLines(logName)[0].Substring(1, 16);
                    labelLastQueryToAttr.Text = logDate;
                    labelStatusToAttr_.Text = GetStatusCheckAttrFromLogs(path);
                }
            }
        }

        private string GetStatusCheckAttrFromLogs(string logPath)
        {
            // Only the first *.txt file is examined. When none exists, the link opens the folder
            // instead of a file.
            var logFile = Directory.GetFiles(logPath, "*.txt").FirstOrDefault();
            if (logFile == null)
            {
                linkLabelErorToAttr.LinkClicked += delegate { Process.Start(logPath); };
                linkLabelErorToAttr.Visible = true;
                labelStatusToAttr_.ForeColor = Color.Red;
                return "Файлы логов не найдены";
            }

            var lines = File.ReadAllLines(logFile);
            foreach (string line in lines)
            {
                // Contains is case-sensitive, so only the upper-case marker counts as an error.
                if (line.Contains("ОШИБКА"))
                {
                    linkLabelErorToAttr.LinkClicked += delegate { Process.Start(logFile); };
                    linkLabelErorToAttr.Visible = true;
                    labelStatusToAttr_.ForeColor = Color.Red;
                    return "Выполнено с ошибками";
                }
            }
            labelStatusToAttr_.ForeColor = Color.Green;
            // The error link is hidden only on success. Both error paths show it.
            linkLabelErorToAttr.Visible = false;
            return "Выполнено успешно";
        }


        private void tabGEPS_Click(object sender, EventArgs e)
        {

        }


        #endregion

        private void spinEdit2_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void spinEdit3_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region SMS
        /// <summary>
        /// отправка смс
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendSms_Click(object sender, EventArgs e)
        {
            try
            {
                // The endpoint name passed below must match an endpoint configuration name in the
                // application config, and addr overrides its address.
                var addr = GetSmevServiceUri();

                var smevService = new IS.GTNExpert.DAL.Common.SMEVServiceReference.SMEVServiceClient(@"BasicHttpBinding_ISMEVService", addr);

                // A non-string EditValue reaches the service as a null phone number.
                var messageId = smevService.SendSms(edSmsPhone.EditValue as string, edSmsText.Text);
                MdiManager.ShowMessage($"СМС успешно отправлено. Идентификатор: {messageId}");
                smevService.Close();
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при отправке смс!", ex);
            }
        }

        /// <summary>
        /// Выполнить запрос статусов смс
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRequestSmsStatus_Click(object sender, EventArgs e)
        {
            try
            {
                var addr = GetSmevServiceUri();
                var smevService = new IS.GTNExpert.DAL.Common.SMEVServiceReference.SMEVServiceClient(@"BasicHttpBinding_ISMEVService", addr);
                // The service returns the number of messages whose statuses were received.
                var StatusCount = smevService.SmsRequestStatus();
                MdiManager.ShowMessage($"Выполнен запрос статусов. Получены статусы по {StatusCount} смс.");
                smevService.Close();
            }
            catch (Exception ex)
            {
                MdiManager.ShowMessage("Ошибка при запросе статусов смс!", ex);
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
