/*
 * Handles the main form's service panel: each CheckButton starts or stops one background job, and
 * each link label jumps to the tab that shows that job's details. Every CheckedChanged handler is
 * guarded by its own boolean field. The field is cleared while the handler rewrites its button, so
 * the Checked change the handler makes itself is ignored, and it is set again afterwards. The
 * backup, slots, SMEV 3 and charge-sender jobs are switched on the UI thread, with their state
 * kept in OptionManager or UseBackup. The EPGU and payment jobs write a RegionOption row through a
 * UnitOfWork on a background delegate and reach the UI through the Invoke-based setters. Two
 * helpers at the end check that the GTNExpertService service is installed and that the database is
 * bound to this computer's name.
 */
using IxvoDex.Properties;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Attraction;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.DAL.SMEV;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace IxvoDex
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraGrid.Columns;

    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region Основной поток
        /// <summary>
        /// Outer tab page that the links below select before choosing a page inside tabControl3.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage5;

        /// <summary>
        /// Switches tabControl1 to tabPage4; any exception from the selection is shown in a message
        /// box instead of leaving the click event.
        /// </summary>
        private void linkBackupService_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.tabControl1.SelectedTab = this.tabPage4;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее резервирование", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Starts or stops the backup job when btnBackupService is toggled. issetvaluebackup is
        /// false while the handler restyles the button, so a nested CheckedChanged raised by those
        /// changes skips the body. It is set back to true in every branch, on success and on
        /// failure.
        /// </summary>
        private void btnBackupService_CheckedChanged(object sender, EventArgs e)
        {
            if (issetvaluebackup && sender != null)
            {
                // Reloads OptionManager before switching. Progress2 restarts from 0 on every
                // toggle, in either direction.
                OptionManager.Load(null);
                issetvaluebackup = false;
                this.Progress2.EditValue = 0;
                if (((DevExpress.XtraEditors.CheckButton)sender).Checked == true)
                {
                    try
                    {
                        this.btnBackupService.Checked = true;
                        this.btnBackupService.Image = IxvoDex.Properties.Resources.media_stop;
                        this.btnBackupService.Text = "Остановить";
                        this.gbBackup.ForeColor = Color.Green;
                        this.UseBackup = true;
                        // The guard is restored before StartGetResponseBackup runs, and the catch
                        // restores it too, so a failed start still leaves the button responsive.
                        issetvaluebackup = true;
                        this.StartGetResponseBackup();
                    }
                    catch (Exception ex)
                    {
                        issetvaluebackup = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка запуска резервирование! " + ex.GetFullMessage(), "Запуск резервирование", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    try
                    {
                        this.btnBackupService.Checked = false;
                        this.btnBackupService.Image = IxvoDex.Properties.Resources.media_play_green;
                        this.btnBackupService.Text = "Запустить";
                        this.gbBackup.ForeColor = Color.Red;
                        this.UseBackup = false;
                        issetvaluebackup = true;
                        // _autoBackup is aborted and then joined. Join blocks the UI thread until
                        // that thread has ended, so the Progress2 update below only happens after
                        // the worker is gone.
                        if (this._autoBackup != null)
                        {
                            this._autoBackup.Abort();
                            this._autoBackup.Join();
                        }
                    }
                    catch (Exception ex)
                    {
                        issetvaluebackup = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка остановки резервирование! " + ex.GetFullMessage(), "Остановка резервирование", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // Runs after either branch, even when its try block failed, so the bar's
                // visibility follows whatever UseBackup was last set to. The bar is shown only
                // while backup is on.
                this.Progress2.Visible = UseBackup;
            }
        }


        /// <summary>
        /// Jumps to tabPage8 inside tabControl3 by selecting the outer tabPage5 first. A page whose
        /// Parent is null is not attached to any tab control, so in that case the link does
        /// nothing.
        /// </summary>
        private void linkGisGmp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.tabPage8.Parent != null)
                {
                    this.tabControl1.SelectedTab = this.tabPage5;
                    this.tabControl3.SelectedTab = this.tabPage8;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее автозапросы ГИС ГМП", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Same two-level jump as the GIS GMP link, here to tabPage13, and only while tabPage13 is
        /// still attached to a parent.
        /// </summary>
        private void linkEPGUService_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.tabPage13.Parent != null)
                {
                    this.tabControl1.SelectedTab = this.tabPage5;
                    this.tabControl3.SelectedTab = this.tabPage13;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее запрос заявлений ЕПГУ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Sets Enabled from any thread. Control.Invoke runs the delegate on the form's thread and
        /// blocks the caller until it has finished, so the new state is applied before a worker
        /// goes on. A null control is ignored inside the delegate.
        /// </summary>
        private void SetControlEnabledState(System.Windows.Forms.Control control, bool value)
        {
            ChangeControlStateCallback d = () =>
                {
                    if (control == null)
                    {
                        return;
                    }
                    control.Enabled = value;
                };
            base.Invoke(d);
        }

        /// <summary>
        /// Same Invoke pattern for the ForeColor of a WinForms GroupBox; a null group is ignored.
        /// </summary>
        private void SetControlForeColor(GroupBox group, Color color)
        {
            ChangeControlStateCallback d = () =>
                {
                    if (group == null)
                    {
                        return;
                    }
                    group.ForeColor = color;
                };
            base.Invoke(d);
        }

        /// <summary>
        /// Overload for DevExpress style controls. The compiler picks between the two overloads by
        /// the static type of the argument, not by the runtime control.
        /// </summary>
        private void SetControlForeColor(DevExpress.XtraEditors.BaseStyleControl group, Color color)
        {
            ChangeControlStateCallback d = () =>
                {
                    if (group == null)
                    {
                        return;
                    }
                    group.ForeColor = color;
                };
            base.Invoke(d);
        }

        /// <summary>
        /// Puts a CheckButton into its started look (checked, stop image, "Остановить") or its
        /// stopped look (unchecked, green play image, "Запустить") on the UI thread. This is the
        /// same appearance the handlers set inline. Setting Checked can raise CheckedChanged, so
        /// the handler's guard flag decides whether that nested event is acted on.
        /// </summary>
        private void ChangeButtonState(DevExpress.XtraEditors.CheckButton button, bool isStarted)
        {
            ChangeControlStateCallback d = () =>
            {
                if (button == null)
                {
                    return;
                }
                button.Checked = isStarted;
                button.Image = isStarted ? Resources.media_stop : Resources.media_play_green;
                button.Text = isStarted ? "Остановить" : "Запустить";
            };
            base.Invoke(d);
        }

        /// <summary>
        /// Sets a Label's text on the UI thread; a null label is ignored.
        /// </summary>
        private void SetLabelText(Label label, string text)
        {
            ChangeControlStateCallback d = () =>
                {
                    if (label == null)
                    {
                        return;
                    }
                    label.Text = text;
                };

            base.Invoke(d);
        }

        /// <summary>
        /// Changes only Checked and leaves image and text as they are. As with ChangeButtonState,
        /// the resulting CheckedChanged is filtered by the button's guard flag.
        /// </summary>
        private void SetButtonCheckedState(DevExpress.XtraEditors.CheckButton button, bool value)
        {
            ChangeControlStateCallback d = () =>
                {
                    if (button == null)
                    {
                        return;
                    }
                    button.Checked = value;
                };
            base.Invoke(d);
        }

        /// <summary>
        /// Метод для обработки события клика по кнопке "btnEPGUService".
        /// То есть происходит запуск или остановка обработки запросов из ЕПГУ.
        /// </summary>
        /// <param name="sender">Объект, вызвавший событие</param>
        /// <param name="e">Аргумент обработчика</param>
        private void btnEPGUService_CheckedChanged(object sender, EventArgs e)
        {
            // From here the button is disabled and issetvalueepgu is false until the background
            // work has written the option. Further clicks are therefore neither possible nor
            // processed while the database update runs.
            if (issetvalueepgu && sender != null)
            {
                issetvalueepgu = false;
                this.btnEPGUService.Enabled = false;
                if (((DevExpress.XtraEditors.CheckButton)sender).Checked == true)
                {
                    this.btnEPGUService.Checked = true;
                    this.btnEPGUService.Image = IxvoDex.Properties.Resources.media_stop;
                    this.btnEPGUService.Text = "Остановить";
                    // Runs off the UI thread. It opens a UnitOfWork with the admin credentials
                    // from OptionManager, sets the ENABLE_QUERY_FOR_SRG region option to the
                    // string "1" and saves it. All of this happens before StartEPGU is called, so
                    // the stored option is already on when the job starts.
                    ThreadStart work = () =>
                        {
                            try
                            {
                                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                                {
                                    var options = new RegionOptionDAO(uow);
                                    var optionEpgu = options.Get((long)RegionOptionCodes.ENABLE_QUERY_FOR_SRG);
                                    optionEpgu.ValueData = 1.ToString();
                                    uow.SaveChangesWithoutCheck();
                                }
                                // IsStartEPGU and the guard are set before StartEPGU runs. The
                                // button is re-enabled and the group turned green through the
                                // Invoke helpers, because this code is on a worker thread.
                                IsStartEPGU = true;
                                issetvalueepgu = true;
                                this.StartEPGU();
                                this.SetControlEnabledState(this.btnEPGUService, true);
                                this.SetControlForeColor(this.gbEPGUMO, Color.Green);
                            }
                            catch (Exception ex)
                            {
                                issetvalueepgu = false;
                                // The button already shows the started state, so a failed start
                                // has to roll it back. The flag is held false until the rollback
                                // is done, so the Checked change made by ChangeButtonState does
                                // not go through the handler again.
                                this.ChangeButtonState(this.btnEPGUService, false);
                                this.SetControlEnabledState(this.btnEPGUService, true);
                                issetvalueepgu = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка запуска автозапросов СМЭВ 3! " + ex.GetFullMessage(), "Запуск автозапросов СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        };
                    // BeginInvoke on the delegate queues the work on a thread-pool thread and
                    // returns at once, so the click handler ends while the database update is
                    // still running. The result is never awaited; only the catch block reports
                    // failures.
                    work.BeginInvoke(null, null);
                }
                else
                {
                    this.btnEPGUService.Checked = false;
                    this.btnEPGUService.Image = IxvoDex.Properties.Resources.media_play_green;
                    this.btnEPGUService.Text = "Запустить";
                    // The stop path mirrors the start. The option is written as "0" first, then
                    // IsStartEPGU is cleared and _autoEPGU is aborted and joined. Because this
                    // runs on the worker thread, the Join does not block the UI.
                    ThreadStart work = () =>
                        {
                            try
                            {
                                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                                {
                                    var options = new RegionOptionDAO(uow);
                                    var optionEpgu = options.Get((long)RegionOptionCodes.ENABLE_QUERY_FOR_SRG);
                                    optionEpgu.ValueData = 0.ToString();
                                    uow.SaveChangesWithoutCheck();
                                }
                                IsStartEPGU = false;
                                issetvalueepgu = true;
                                if (this._autoEPGU != null)
                                {
                                    this._autoEPGU.Abort();
                                    this._autoEPGU.Join();
                                }
                                this.SetControlEnabledState(this.btnEPGUService, true);
                                this.SetControlForeColor(this.gbEPGUMO, Color.Red);
                            }
                            catch (Exception ex)
                            {
                                issetvalueepgu = false;
                                // A failed stop puts the button back to the started state. Because
                                // issetvalueepgu is held false until then, the Checked change
                                // does not re-enter the handler.
                                this.ChangeButtonState(this.btnEPGUService, true);
                                this.SetControlEnabledState(this.btnEPGUService, true);
                                issetvalueepgu = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка остановки автозапросов ЕПГУ! " + ex.GetFullMessage(), "Остановка автозапросов ЕПГУ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        };
                    work.BeginInvoke(null, null);
                }
            }
        }

        /// <summary>
        /// Selects tabPage16 directly on tabControl1, and only while that page is attached to a
        /// parent.
        /// </summary>
        private void linkSlotsService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.tabPage16.Parent != null)
                    this.tabControl1.SelectedTab = this.tabPage16;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее запись на приём", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Toggles the slots job. The on/off choice is stored as OptionManager.UseSlots and saved
        /// before StartGetSlots runs, so the saved option matches the button even if starting
        /// throws. Here the guard is cleared inside each try and set back to true on both success
        /// and failure.
        /// </summary>
        private void btnSlotsService_CheckedChanged(object sender, EventArgs e)
        {
            if (issetvalueslots && sender != null)
            {
                OptionManager.Load(null);
                if (((DevExpress.XtraEditors.CheckButton)sender).Checked == true)
                {
                    try
                    {
                        issetvalueslots = false;
                        this.btnSlotsService.Checked = true;
                        this.btnSlotsService.Image = IxvoDex.Properties.Resources.media_stop;
                        this.btnSlotsService.Text = "Остановить";
                        this.gbSlots.ForeColor = Color.Green;
                        OptionManager.UseSlots = true;
                        OptionManager.Save();
                        issetvalueslots = true;
                        this.StartGetSlots();
                    }
                    catch (Exception ex)
                    {
                        issetvalueslots = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка запуска запси на приём! " + ex.GetFullMessage(), "Запуск  запси на приём", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    try
                    {
                        issetvalueslots = false;
                        this.btnSlotsService.Checked = false;
                        this.btnSlotsService.Image = IxvoDex.Properties.Resources.media_play_green;
                        this.btnSlotsService.Text = "Запустить";
                        this.gbSlots.ForeColor = Color.Red;
                        OptionManager.UseSlots = false;
                        OptionManager.Save();
                        issetvalueslots = true;
                        // UseSlots is saved as false before _autoSlots is aborted, so the option
                        // is already off if Abort or Join throws. The Join runs on the UI thread
                        // and holds the form until the worker ends.
                        if (this._autoSlots != null)
                        {
                            this._autoSlots.Abort();
                            this._autoSlots.Join();
                        }
                    }
                    catch (Exception ex)
                    {
                        issetvalueslots = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка остановки резервирование! " + ex.GetFullMessage(), "Остановка резервирование", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the check of payments for charges. Like the EPGU handler, it disables the button
        /// and writes the CHECK_PAYMENT_FROM_CHARGES region option ("1" to start, "0" to stop) on a
        /// background delegate. It then re-enables the button through Invoke when the work is done.
        /// </summary>
        private void btnLoadPaymentForCharges_CheckedChanged(object sender, EventArgs e)
        {
            if (issetvaluepaymentforcharges && sender != null)
            {
                issetvaluepaymentforcharges = false;
                this.btnLoadPaymentForCharges.Enabled = false;
                if (((DevExpress.XtraEditors.CheckButton)sender).Checked == true)
                {
                    this.btnLoadPaymentForCharges.Checked = true;
                    this.btnLoadPaymentForCharges.Image = IxvoDex.Properties.Resources.media_stop;
                    this.btnLoadPaymentForCharges.Text = "Остановить";
                    ThreadStart work = () =>
                        {
                            try
                            {
                                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                                {
                                    var options = new RegionOptionDAO(uow);
                                    var optionPayChargesService = options.Get((long)RegionOptionCodes.CHECK_PAYMENT_FROM_CHARGES);
                                    optionPayChargesService.ValueData = 1.ToString();
                                    uow.SaveChangesWithoutCheck();
                                }
                                // IsLoadPaymentForCharges and the guard are set before
                                // GetPaymentByCharges. That method is called directly on this
                                // worker thread, not through Invoke.
                                IsLoadPaymentForCharges = true;
                                issetvaluepaymentforcharges = true;
                                GetPaymentByCharges();
                                this.SetControlEnabledState(this.btnLoadPaymentForCharges, true);
                                this.SetControlForeColor(this.gbPaymentForCharges, Color.Green);

                            }
                            catch (Exception ex)
                            {
                                // On failure the button is re-enabled and put back into the
                                // stopped look before the guard is set to true.
                                this.SetControlEnabledState(this.btnLoadPaymentForCharges, true);
                                this.ChangeButtonState(this.btnLoadPaymentForCharges, false);
                                issetvaluepaymentforcharges = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка запуска проверки оплат на ЕПГУ! " + ex.GetFullMessage(), "Запуск проверки оплат на ЕПГУ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        };
                    work.BeginInvoke(null, null);
                }
                else
                {
                    // The stop path does not set Checked itself, since the click has already
                    // cleared it. It swaps image, text and colour at once, and the worker sets the
                    // colour red again after the thread is stopped.
                    this.btnLoadPaymentForCharges.Image = IxvoDex.Properties.Resources.media_play_green;
                    this.btnLoadPaymentForCharges.Text = "Запустить";
                    this.gbPaymentForCharges.ForeColor = Color.Red;
                    ThreadStart work = () =>
                        {
                            try
                            {
                                using (var uow = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                                {
                                    var options = new RegionOptionDAO(uow);
                                    var optionPayChargesService = options.Get((long)RegionOptionCodes.CHECK_PAYMENT_FROM_CHARGES);
                                    optionPayChargesService.ValueData = 0.ToString();
                                    uow.SaveChangesWithoutCheck();
                                }
                                IsLoadPaymentForCharges = false;
                                issetvaluepaymentforcharges = true;
                                // _autoGISGMPPaymentForCharges is aborted and joined on this
                                // worker thread, only after the option has been saved as "0".
                                if (this._autoGISGMPPaymentForCharges != null)
                                {
                                    this._autoGISGMPPaymentForCharges.Abort();
                                    this._autoGISGMPPaymentForCharges.Join();
                                }
                                this.SetControlEnabledState(this.btnLoadPaymentForCharges, true);
                                this.SetControlForeColor(this.gbPaymentForCharges, Color.Red);
                            }
                            catch (Exception ex)
                            {
                                this.SetControlEnabledState(this.btnLoadPaymentForCharges, true);
                                // A failed stop puts the button back into the started look,
                                // matching the thread that was not stopped.
                                this.ChangeButtonState(this.btnLoadPaymentForCharges, true);
                                issetvaluepaymentforcharges = true;
                                DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка остановки проверки оплат на ЕПГУ! " + ex.GetFullMessage(), "Остановка проверки оплат на ЕПГУ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        };
                    work.BeginInvoke(null, null);
                }
            }
        }

        /// <summary>
        /// Two-level jump to tabPage15 inside tabControl3, only while that page is attached to a
        /// parent.
        /// </summary>
        private void linkLoadPaymentForChargesService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.tabPage15.Parent != null)
                {
                    this.tabControl1.SelectedTab = this.tabPage5;
                    this.tabControl3.SelectedTab = this.tabPage15;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее проверка оплат на ЕПГУ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Switches tabControl1 to tabPage3 with no attachment check, unlike the links to pages
        /// that may be detached.
        /// </summary>
        private void linkUSMTService_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                this.tabControl1.SelectedTab = this.tabPage3;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее передача во ФГИС УСМТ", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        #region ЕПГУ СМЭВ3

        /// <summary>
        /// Two-level jump to tabPage14 inside tabControl3, only while that page is attached to a
        /// parent.
        /// </summary>
        private void linkEpguSmev3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (this.tabPage14.Parent != null)
                {
                    this.tabControl1.SelectedTab = this.tabPage5;
                    this.tabControl3.SelectedTab = this.tabPage14;
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Переход невозможен!" + Environment.NewLine + ex.GetFullMessage(), "Подробнее автозапросы ЕПГУ СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
        }

        /// <summary>
        /// Toggles the SMEV 3 EPGU job, whose state is OptionManager.EpguSmev3. The guard is
        /// cleared before the branch and set to true again in both outcomes. On start it is
        /// restored before StartGetResponseSMEV3EPGU runs.
        /// </summary>
        private void btnEpguSmev3_CheckedChanged(object sender, EventArgs e)
        {
            if (issetvalueEpguSmev3 && sender != null)
            {
                OptionManager.Load(null);
                issetvalueEpguSmev3 = false;
                if (((DevExpress.XtraEditors.CheckButton)sender).Checked == true)
                {
                    try
                    {
                        this.btnEpguSmev3.Checked = true;
                        this.btnEpguSmev3.Image = IxvoDex.Properties.Resources.media_stop;
                        this.btnEpguSmev3.Text = "Остановить";
                        this.gbEpguSmev3.ForeColor = Color.Green;
                        OptionManager.EpguSmev3 = true;
                        OptionManager.Save();
                        issetvalueEpguSmev3 = true;
                        this.StartGetResponseSMEV3EPGU();
                    }
                    catch (Exception ex)
                    {
                        issetvalueEpguSmev3 = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка запуска запси на приём! " + ex.GetFullMessage(), "Запуск  запси на приём", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    try
                    {
                        this.btnEpguSmev3.Checked = false;
                        this.btnEpguSmev3.Image = IxvoDex.Properties.Resources.media_play_green;
                        this.btnEpguSmev3.Text = "Запустить";
                        this.gbEpguSmev3.ForeColor = Color.Red;
                        OptionManager.EpguSmev3 = false;
                        OptionManager.Save();
                        issetvalueEpguSmev3 = true;
                        // _autoSMEV3 is stopped only after the option has been saved as false.
                        // Abort and Join run on the UI thread here, so the form waits until that
                        // thread ends.
                        if (this._autoSMEV3 != null)
                        {
                            this._autoSMEV3.Abort();
                            this._autoSMEV3.Join();
                        }
                    }
                    catch (Exception ex)
                    {
                        issetvalueEpguSmev3 = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка остановки автозапросов ЕПГУ СМЭВ 3! " + ex.GetFullMessage(), "Остановка автозапросов ЕПГУ СМЭВ 3", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        #endregion

        #region GIS GMP Charge sender
        /// <summary>
        /// Toggles the GIS GMP charge sender, whose state is
        /// OptionManager.IsStartGisGmpChargeSender. It has the same shape as the slots handler: the
        /// guard is cleared inside each try, and the option is saved before the job is started or
        /// its thread stopped.
        /// </summary>
        private void btnStartChargeSenderService_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.isSetGisGmpChargesSender && sender != null)
            {
                OptionManager.Load(null);
                if (((DevExpress.XtraEditors.CheckButton)sender).Checked)
                {
                    try
                    {
                        this.isSetGisGmpChargesSender = false;
                        this.btnStartChargeSenderService.Checked = true;
                        this.btnStartChargeSenderService.Image = IxvoDex.Properties.Resources.media_stop;
                        this.btnStartChargeSenderService.Text = "Остановить";
                        this.gbGisGmpChargeSender.ForeColor = Color.Green;
                        OptionManager.IsStartGisGmpChargeSender = true;
                        OptionManager.Save();
                        this.isSetGisGmpChargesSender = true;
                        this.StartGisGmpChargeSender();
                    }
                    catch (Exception ex)
                    {
                        this.isSetGisGmpChargesSender = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            "Ошибка запуска доотправки начислений ГИС ГМП" + ex.GetFullMessage(),
                            "Запуск доотправки начислений ГИС ГМП",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
                else
                {
                    try
                    {
                        this.isSetGisGmpChargesSender = false;
                        this.btnStartChargeSenderService.Checked = false;
                        this.btnStartChargeSenderService.Image = IxvoDex.Properties.Resources.media_play_green;
                        this.btnStartChargeSenderService.Text = "Запустить";
                        this.gbGisGmpChargeSender.ForeColor = Color.Red;
                        OptionManager.IsStartGisGmpChargeSender = false;
                        OptionManager.Save();
                        this.isSetGisGmpChargesSender = true;
                        // The option is already saved as false when _autoGisGmpChargeSender is
                        // aborted. The UI thread waits for it in Join.
                        if (this._autoGisGmpChargeSender != null)
                        {
                            this._autoGisGmpChargeSender.Abort();
                            this._autoGisGmpChargeSender.Join();
                        }
                    }
                    catch (Exception ex)
                    {
                        this.isSetGisGmpChargesSender = true;
                        DevExpress.XtraEditors.XtraMessageBox.Show(
                            "Ошибка остановки доотправки начислений ГИС ГМП! "
                            + ex.GetFullMessage(),
                            "Остановка доотправки начислений ГИС ГМП",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
        }
        #endregion

        #region Проверка параметров службы
        /// <summary>
        /// Проверка на наличие службы на данном сервере
        /// </summary>
        /// <returns>Возвращает True, если установлена и False - если нет.</returns>
        private bool CheckExpertServiceInstalation()
        {
            // Returns true only when the service control manager knows a service named
            // GTNExpertService.
            var expertService = new ServiceController("GTNExpertService");
            var existence = false;
            try
            {
                if (expertService != null)
                {
                    // Creating the ServiceController does not query the service. Reading
                    // DisplayName does, and it throws InvalidOperationException when no such
                    // service exists. existence therefore becomes true only if this read succeeds;
                    // on that exception a message is shown and false is returned.
                    var serviceName = expertService.DisplayName;
                    existence = true;
                }
            }
            catch (InvalidOperationException ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Ошибка службы. " + ex.GetFullMessage(), "Ошибка",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            finally
            {
                // Close releases the controller's handle in every outcome, including after the
                // caught exception.
                if (expertService != null)
                    expertService.Close();
            }
            return existence;
        }

        /// <summary>
        /// Проверка имени компьютера из базы данных с компьютером, на котором работает приложение
        /// </summary>
        /// <param name="connection">Подключение</param>
        /// <param name="row">Строка с данными версии базы данных</param>
        /// <remarks>При расхождении выбрасывает исключение, при отсутствии имени в базе данных записывает текущее</remarks>
        private void CheckComputerName(SqlConnection connection, DataRow row)
        {
            // A DBNull or empty ComputerService value counts as no name stored. A stored name is
            // compared with Environment.MachineName by exact ordinal string equality, so a name
            // that differs only in letter case also throws.
            var nameInDB = row.IsNull("ComputerService") ? null : (string)row["ComputerService"];
            if (!string.IsNullOrEmpty(nameInDB))
            {
                if (System.Environment.MachineName != nameInDB)
                {
                    throw new ApplicationException("Имя компьютера не соответствует имени в базе данных.");
                }
            }
            else
            {
                // With no stored name, the current machine name is written into DbVersionSet row
                // Id = 1 through the given connection, which must already be open. Later checks
                // from this computer then pass, and checks from any other computer throw. The row
                // argument is only read, so it keeps its old empty value.
                SqlCommand updateComputerNameComand = new SqlCommand("UPDATE [dbo].[DbVersionSet] SET [ComputerService] = @computerName WHERE Id = 1", connection);
                updateComputerNameComand.Parameters.AddWithValue("@computerName", System.Environment.MachineName);
                updateComputerNameComand.ExecuteNonQuery();
            }
        }
        #endregion
        #endregion
    }
}
