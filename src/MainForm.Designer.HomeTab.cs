namespace IxvoDex
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            ((System.ComponentModel.ISupportInitialize)(this.progressBarTotal2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarInPackage2.Properties)).BeginInit();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntervalTypeUpload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPeriodUpload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseUpload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beExportPath.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logImport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarInPackage.Properties)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbIntervalTypeDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditPeriodDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbUseDownload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ceOptimize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beImportPath.Properties)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ceThirdPartySolution.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBackupsClearPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditBackupsClearAge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backupItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Progress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePath.Properties)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logTB.Properties)).BeginInit();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
            this.panelControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbRecordLogging.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogging.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spperiodQueryGISGMP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spperiodQueryBackGISGMP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spperiodQueryErrorGISGMP.Properties)).BeginInit();
            this.tabPage15.SuspendLayout();
            this.tabPage12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodQueryErrorSMEV3se.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodQueryEmptySMEV3se.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.periodQuerySMEV3se.Properties)).BeginInit();
            this.tabPage13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.periodQueryEPGUse.Properties)).BeginInit();
            this.tabPage14.SuspendLayout();
            this.tabPageGisGmpCharges.SuspendLayout();
            this.tabPageChargeRPGU.SuspendLayout();
            this.tabGEPS.SuspendLayout();
            this.gbGEPSSms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbUseSmsAdapter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSmsMaxMessagePerDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbSmsIsTesting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSmsMaxMessagePerPersonPerDay.Properties)).BeginInit();
            this.gbGEPSSmev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbUseGepsAdapter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSMaxMessagePerDay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSMaxMessagePerPersonPerDay.Properties)).BeginInit();
            this.gbGEPSAdmViolation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSAdmViolationPaidCheckPeriodMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendAdmViolationNotPaid.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendAdmViolationPaid.Properties)).BeginInit();
            this.gbGEPSCertificate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCertificateByDays2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSSendCertificateByDays2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSSendCertificateByDays1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCertificateByDays1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCertificateExpired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCertificateBeforeExpire.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSCertificateChangePrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSCertificateNotifyPeriodMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSCertificateCheckPeriodMonth.Properties)).BeginInit();
            this.gbGEPSCheckup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCheckupByDays2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSSendCheckupByDays2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSSendCheckupByDays1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCheckupByDays1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCheckupExpired.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSSendCheckup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSCheckupPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSGrzCountInCheckup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSCheckupCheckPeriodMonth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSDaily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbGEPSIsTesting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSDiscountPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSMinute.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSHour.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seGEPSPeriod.Properties)).BeginInit();
            this.tabSms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edSmsText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSmsPhone.Properties)).BeginInit();
            this.tabPage9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarEPGUTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logEPGUExport.Properties)).BeginInit();
            this.groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEPGUUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEPGUIntervalTypeUpload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditEPGUPeriodUpload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEPGUUseGraphic.Properties)).BeginInit();
            this.AnalyticalPanelPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLog.Properties)).BeginInit();
            this.ap_groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlForPanel.Properties)).BeginInit();
            this.ap_groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelIntervalTypeDownloadEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelPeriodDownloadEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelUseScheduleCheck.Properties)).BeginInit();
            this.tabPageReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcSendReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.gbSendReport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTextEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            this.tabPage16.SuspendLayout();
            this.groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slotPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slotPeriodDays.Properties)).BeginInit();
            this.groupBox11.SuspendLayout();
            this.tabPage17.SuspendLayout();
            this.tabControlNotification.SuspendLayout();
            this.tabPageClearNotif.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNotificationsCleanPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditNotificationsAutocleanAge.Properties)).BeginInit();
            this.groupBox14.SuspendLayout();
            this.tabPageAttracNotification.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.tabPage18.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmevLogsCleanPeriod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSmevLogsCleanAge.Properties)).BeginInit();
            this.tabPageFgisErp.SuspendLayout();
            this.gbSettingFgisErp.SuspendLayout();
            this.tabPageSendFns.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditSeendFnsAge.Properties)).BeginInit();
            this.tabPageSendGasu.SuspendLayout();
            this.gbSettingпgGasu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainFormBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chbAutorun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.SuspendLayout();
            this.Tray.Icon = ((System.Drawing.Icon)(resources.GetObject("Tray.Icon")));
            this.Tray.Text = "Менеджер сервера Гостехнадзор Эксперт";
            this.Tray.Visible = true;
            this.Tray.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tray_MouseClick);
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(693, 8);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(85, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "Очистить";
            this.btnClear.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Location = new System.Drawing.Point(599, 8);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(85, 23);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Остановить";
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnOptions
            // 
            this.btnOptions.Location = new System.Drawing.Point(12, 6);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(85, 23);
            this.btnOptions.TabIndex = 6;
            this.btnOptions.Text = "Настройка";
            this.btnOptions.Click += new System.EventHandler(this.button3_Click);
            // 
            // marqueeProgressBarControl1
            // 
            this.marqueeProgressBarControl1.EditValue = 0;
            this.marqueeProgressBarControl1.Location = new System.Drawing.Point(134, 24);
            this.marqueeProgressBarControl1.Name = "marqueeProgressBarControl1";
            this.marqueeProgressBarControl1.Size = new System.Drawing.Size(71, 18);
            this.marqueeProgressBarControl1.TabIndex = 4;
            this.marqueeProgressBarControl1.Visible = false;
            // 
            // button4
            // 
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.button4.Location = new System.Drawing.Point(6, 20);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(122, 24);
            this.button4.TabIndex = 9;
            this.button4.Text = "Проверить статус";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.AnalyticalPanelPage);
            this.tabControl1.Controls.Add(this.tabPageReports);
            this.tabControl1.Controls.Add(this.tabPage16);
            this.tabControl1.Controls.Add(this.tabPage17);
            this.tabControl1.Controls.Add(this.tabPage18);
            this.tabControl1.Controls.Add(this.tabPageFgisErp);
            this.tabControl1.Controls.Add(this.tabPageSendFns);
            this.tabControl1.Controls.Add(this.tabPageSendGasu);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(790, 656);
            this.tabControl1.TabIndex = 16;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.groupBox5);
            this.tabPage7.Controls.Add(this.panelService);
            this.tabPage7.Controls.Add(this.groupBox9);
            this.tabPage7.Controls.Add(this.linkLabel13);
            this.tabPage7.Controls.Add(this.groupBox4);
            this.tabPage7.Controls.Add(this.groupBox3);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(782, 630);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Главная";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.labelService);
            this.groupBox5.Controls.Add(this.cbtnService);
            this.groupBox5.Location = new System.Drawing.Point(3, 151);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox5.Size = new System.Drawing.Size(771, 46);
            this.groupBox5.TabIndex = 144;
            this.groupBox5.TabStop = false;
            // 
            // labelService
            // 
            this.labelService.AutoSize = true;
            this.labelService.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelService.Location = new System.Drawing.Point(10, 20);
            this.labelService.Name = "labelService";
            this.labelService.Size = new System.Drawing.Size(132, 13);
            this.labelService.TabIndex = 115;
            this.labelService.Text = "Служба остановлена";
            // 
            // cbtnService
            // 
            this.cbtnService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.cbtnService.Location = new System.Drawing.Point(149, 16);
            this.cbtnService.Name = "cbtnService";
            this.cbtnService.Size = new System.Drawing.Size(91, 22);
            this.cbtnService.TabIndex = 143;
            this.cbtnService.Text = "Запустить";
            this.cbtnService.CheckedChanged += new System.EventHandler(this.cbtnService_CheckedChanged);
            // 
            // panelService
            // 
            this.panelService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelService.Controls.Add(this.flowLayoutPanel1);
            this.panelService.Location = new System.Drawing.Point(3, 203);
            this.panelService.Margin = new System.Windows.Forms.Padding(5);
            this.panelService.Name = "panelService";
            this.panelService.Size = new System.Drawing.Size(774, 390);
            this.panelService.TabIndex = 114;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.gbUSMT);
            this.flowLayoutPanel1.Controls.Add(this.gbBackup);
            this.flowLayoutPanel1.Controls.Add(this.gbGisGmp);
            this.flowLayoutPanel1.Controls.Add(this.gbSmev3);
            this.flowLayoutPanel1.Controls.Add(this.gbInformation);
            this.flowLayoutPanel1.Controls.Add(this.gbEPGUMO);
            this.flowLayoutPanel1.Controls.Add(this.gbEpguSmev3);
            this.flowLayoutPanel1.Controls.Add(this.gbPaymentForCharges);
            this.flowLayoutPanel1.Controls.Add(this.gbSlots);
            this.flowLayoutPanel1.Controls.Add(this.gbGisGmpChargeSender);
            this.flowLayoutPanel1.Controls.Add(this.gbMailRPGU);
            this.flowLayoutPanel1.Controls.Add(this.gbBackupsClear);
            this.flowLayoutPanel1.Controls.Add(this.gbNotificationsClean);
            this.flowLayoutPanel1.Controls.Add(this.gbSmevLogsClean);
            this.flowLayoutPanel1.Controls.Add(this.gbSendFNS);
            this.flowLayoutPanel1.Controls.Add(this.gbGasu);
            this.flowLayoutPanel1.Controls.Add(this.gbGEPS);
            this.flowLayoutPanel1.Controls.Add(this.gbCheckAttr);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(774, 390);
            this.flowLayoutPanel1.TabIndex = 113;
            // 
            // gbUSMT
            // 
            this.gbUSMT.Controls.Add(this.panel7);
            this.gbUSMT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbUSMT.Location = new System.Drawing.Point(3, 3);
            this.gbUSMT.Name = "gbUSMT";
            this.gbUSMT.Padding = new System.Windows.Forms.Padding(0);
            this.gbUSMT.Size = new System.Drawing.Size(371, 126);
            this.gbUSMT.TabIndex = 98;
            this.gbUSMT.TabStop = false;
            this.gbUSMT.Text = "Передача во ФГИС УСМТ";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnUSMT);
            this.panel7.Controls.Add(this.label163);
            this.panel7.Controls.Add(this.labelUSMTLastDateService);
            this.panel7.Controls.Add(this.lbUsmtError);
            this.panel7.Controls.Add(this.linkUSMTService);
            this.panel7.Controls.Add(this.statusUSMT);
            this.panel7.Controls.Add(this.label165);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel7.Location = new System.Drawing.Point(0, 14);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(371, 112);
            this.panel7.TabIndex = 107;
            // 
            // btnUSMT
            // 
            this.btnUSMT.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUSMT.Appearance.Options.UseForeColor = true;
            this.btnUSMT.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnUSMT.Location = new System.Drawing.Point(270, 76);
            this.btnUSMT.Name = "btnUSMT";
            this.btnUSMT.Size = new System.Drawing.Size(96, 23);
            this.btnUSMT.TabIndex = 142;
            this.btnUSMT.Text = "Запустить";
            this.btnUSMT.CheckedChanged += new System.EventHandler(this.btnUSMT_CheckedChanged);
            // 
            // label163
            // 
            this.label163.AutoSize = true;
            this.label163.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label163.Location = new System.Drawing.Point(7, 7);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(102, 13);
            this.label163.TabIndex = 133;
            this.label163.Text = "Последний обмен: ";
            // 
            // labelUSMTLastDateService
            // 
            this.labelUSMTLastDateService.AutoSize = true;
            this.labelUSMTLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelUSMTLastDateService.Location = new System.Drawing.Point(115, 7);
            this.labelUSMTLastDateService.Name = "labelUSMTLastDateService";
            this.labelUSMTLastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelUSMTLastDateService.TabIndex = 134;
            this.labelUSMTLastDateService.Text = "Данные отсутствуют";
            // 
            // lbUsmtError
            // 
            this.lbUsmtError.AutoSize = true;
            this.lbUsmtError.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbUsmtError.ForeColor = System.Drawing.Color.Red;
            this.lbUsmtError.Location = new System.Drawing.Point(7, 48);
            this.lbUsmtError.Name = "lbUsmtError";
            this.lbUsmtError.Size = new System.Drawing.Size(347, 31);
            this.lbUsmtError.TabIndex = 90;
            this.lbUsmtError.Text = "Передача УСМТ остановлена! Текст ошибки смотрите на\r\nвкладке \"ФГИС УСМТ\".";
            this.lbUsmtError.UseCompatibleTextRendering = true;
            this.lbUsmtError.Visible = false;
            // 
            // linkUSMTService
            // 
            this.linkUSMTService.AutoSize = true;
            this.linkUSMTService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkUSMTService.Location = new System.Drawing.Point(7, 86);
            this.linkUSMTService.Name = "linkUSMTService";
            this.linkUSMTService.Size = new System.Drawing.Size(62, 13);
            this.linkUSMTService.TabIndex = 131;
            this.linkUSMTService.TabStop = true;
            this.linkUSMTService.Text = "подробнее";
            this.linkUSMTService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUSMTService_LinkClicked);
            // 
            // statusUSMT
            // 
            this.statusUSMT.AutoSize = true;
            this.statusUSMT.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusUSMT.ForeColor = System.Drawing.Color.Black;
            this.statusUSMT.Location = new System.Drawing.Point(61, 27);
            this.statusUSMT.Name = "statusUSMT";
            this.statusUSMT.Size = new System.Drawing.Size(117, 13);
            this.statusUSMT.TabIndex = 130;
            this.statusUSMT.Text = "Данные отсутствуют";
            // 
            // label165
            // 
            this.label165.AutoSize = true;
            this.label165.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label165.Location = new System.Drawing.Point(7, 27);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(47, 13);
            this.label165.TabIndex = 129;
            this.label165.Text = "Статус:";
            // 
            // gbBackup
            // 
            this.gbBackup.Controls.Add(this.panel8);
            this.gbBackup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbBackup.Location = new System.Drawing.Point(380, 3);
            this.gbBackup.Name = "gbBackup";
            this.gbBackup.Padding = new System.Windows.Forms.Padding(0);
            this.gbBackup.Size = new System.Drawing.Size(371, 126);
            this.gbBackup.TabIndex = 96;
            this.gbBackup.TabStop = false;
            this.gbBackup.Text = "Резервирование";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.Progress2);
            this.panel8.Controls.Add(this.btnBackupService);
            this.panel8.Controls.Add(this.label5);
            this.panel8.Controls.Add(this.linkLabelBackup);
            this.panel8.Controls.Add(this.label4);
            this.panel8.Controls.Add(this.lblBackupStatusMessage);
            this.panel8.Controls.Add(this.labelPeriodBackupMainForm);
            this.panel8.Controls.Add(this.lblBackupStatus);
            this.panel8.Controls.Add(this.labelNextBackupDateMainForm);
            this.panel8.Controls.Add(this.linkBackupService);
            this.panel8.Controls.Add(this.labelBackupStatus);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel8.Location = new System.Drawing.Point(0, 14);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(371, 112);
            this.panel8.TabIndex = 107;
            // 
            // Progress2
            // 
            this.Progress2.Location = new System.Drawing.Point(220, 47);
            this.Progress2.Name = "Progress2";
            this.Progress2.Size = new System.Drawing.Size(148, 18);
            this.Progress2.TabIndex = 36;
            // 
            // btnBackupService
            // 
            this.btnBackupService.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBackupService.Appearance.Options.UseForeColor = true;
            this.btnBackupService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnBackupService.Location = new System.Drawing.Point(269, 76);
            this.btnBackupService.Name = "btnBackupService";
            this.btnBackupService.Size = new System.Drawing.Size(96, 23);
            this.btnBackupService.TabIndex = 144;
            this.btnBackupService.Text = "Запустить";
            this.btnBackupService.CheckedChanged += new System.EventHandler(this.btnBackupService_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label5.Location = new System.Drawing.Point(7, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(191, 13);
            this.label5.TabIndex = 89;
            this.label5.Text = "Дата следующего резервирования:";
            // 
            // linkLabelBackup
            // 
            this.linkLabelBackup.AutoSize = true;
            this.linkLabelBackup.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelBackup.Location = new System.Drawing.Point(176, 87);
            this.linkLabelBackup.Name = "linkLabelBackup";
            this.linkLabelBackup.Size = new System.Drawing.Size(57, 13);
            this.linkLabelBackup.TabIndex = 117;
            this.linkLabelBackup.TabStop = true;
            this.linkLabelBackup.Text = "ошибка...";
            this.linkLabelBackup.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label4.Location = new System.Drawing.Point(7, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(171, 13);
            this.label4.TabIndex = 91;
            this.label4.Text = "Период резервирования (дней):";
            // 
            // lblBackupStatusMessage
            // 
            this.lblBackupStatusMessage.AutoSize = true;
            this.lblBackupStatusMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBackupStatusMessage.ForeColor = System.Drawing.Color.Black;
            this.lblBackupStatusMessage.Location = new System.Drawing.Point(61, 67);
            this.lblBackupStatusMessage.Name = "lblBackupStatusMessage";
            this.lblBackupStatusMessage.Size = new System.Drawing.Size(117, 13);
            this.lblBackupStatusMessage.TabIndex = 115;
            this.lblBackupStatusMessage.Text = "Данные отсутствуют";
            // 
            // labelPeriodBackupMainForm
            // 
            this.labelPeriodBackupMainForm.AutoSize = true;
            this.labelPeriodBackupMainForm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelPeriodBackupMainForm.Location = new System.Drawing.Point(219, 27);
            this.labelPeriodBackupMainForm.Name = "labelPeriodBackupMainForm";
            this.labelPeriodBackupMainForm.Size = new System.Drawing.Size(117, 13);
            this.labelPeriodBackupMainForm.TabIndex = 92;
            this.labelPeriodBackupMainForm.Text = "Данные отсутствуют";
            // 
            // lblBackupStatus
            // 
            this.lblBackupStatus.AutoSize = true;
            this.lblBackupStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblBackupStatus.Location = new System.Drawing.Point(7, 67);
            this.lblBackupStatus.Name = "lblBackupStatus";
            this.lblBackupStatus.Size = new System.Drawing.Size(47, 13);
            this.lblBackupStatus.TabIndex = 114;
            this.lblBackupStatus.Text = "Статус:";
            // 
            // labelNextBackupDateMainForm
            // 
            this.labelNextBackupDateMainForm.AutoSize = true;
            this.labelNextBackupDateMainForm.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelNextBackupDateMainForm.Location = new System.Drawing.Point(219, 7);
            this.labelNextBackupDateMainForm.Name = "labelNextBackupDateMainForm";
            this.labelNextBackupDateMainForm.Size = new System.Drawing.Size(117, 13);
            this.labelNextBackupDateMainForm.TabIndex = 90;
            this.labelNextBackupDateMainForm.Text = "Данные отсутствуют";
            // 
            // linkBackupService
            // 
            this.linkBackupService.AutoSize = true;
            this.linkBackupService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkBackupService.Location = new System.Drawing.Point(11, 87);
            this.linkBackupService.Name = "linkBackupService";
            this.linkBackupService.Size = new System.Drawing.Size(62, 13);
            this.linkBackupService.TabIndex = 132;
            this.linkBackupService.TabStop = true;
            this.linkBackupService.Text = "подробнее";
            this.linkBackupService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBackupService_LinkClicked);
            // 
            // labelBackupStatus
            // 
            this.labelBackupStatus.AutoSize = true;
            this.labelBackupStatus.Enabled = false;
            this.labelBackupStatus.Location = new System.Drawing.Point(7, 47);
            this.labelBackupStatus.Name = "labelBackupStatus";
            this.labelBackupStatus.Size = new System.Drawing.Size(203, 13);
            this.labelBackupStatus.TabIndex = 37;
            this.labelBackupStatus.Text = "Резервирование/Восстановление";
            // 
            // gbGisGmp
            // 
            this.gbGisGmp.Controls.Add(this.panel4);
            this.gbGisGmp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGisGmp.Location = new System.Drawing.Point(3, 135);
            this.gbGisGmp.Name = "gbGisGmp";
            this.gbGisGmp.Padding = new System.Windows.Forms.Padding(0);
            this.gbGisGmp.Size = new System.Drawing.Size(371, 90);
            this.gbGisGmp.TabIndex = 99;
            this.gbGisGmp.TabStop = false;
            this.gbGisGmp.Text = "Автозапросы ГИС ГМП";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.labelGisGmpLastDateService);
            this.panel4.Controls.Add(this.cbtnGisGmpEqualse);
            this.panel4.Controls.Add(this.label162);
            this.panel4.Controls.Add(this.linkLabelGisGmp);
            this.panel4.Controls.Add(this.linkGisGmp);
            this.panel4.Controls.Add(this.statusGisGmp);
            this.panel4.Controls.Add(this.label158);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel4.Location = new System.Drawing.Point(0, 14);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(371, 76);
            this.panel4.TabIndex = 107;
            // 
            // labelGisGmpLastDateService
            // 
            this.labelGisGmpLastDateService.AutoSize = true;
            this.labelGisGmpLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelGisGmpLastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelGisGmpLastDateService.Name = "labelGisGmpLastDateService";
            this.labelGisGmpLastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelGisGmpLastDateService.TabIndex = 128;
            this.labelGisGmpLastDateService.Text = "Данные отсутствуют";
            // 
            // cbtnGisGmpEqualse
            // 
            this.cbtnGisGmpEqualse.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbtnGisGmpEqualse.Appearance.Options.UseForeColor = true;
            this.cbtnGisGmpEqualse.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.cbtnGisGmpEqualse.Location = new System.Drawing.Point(269, 45);
            this.cbtnGisGmpEqualse.Name = "cbtnGisGmpEqualse";
            this.cbtnGisGmpEqualse.Size = new System.Drawing.Size(97, 23);
            this.cbtnGisGmpEqualse.TabIndex = 141;
            this.cbtnGisGmpEqualse.Text = "Запустить";
            this.cbtnGisGmpEqualse.CheckedChanged += new System.EventHandler(this.cbtnStarAutoGISGMP_CheckedChanged);
            // 
            // label162
            // 
            this.label162.AutoSize = true;
            this.label162.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label162.Location = new System.Drawing.Point(7, 7);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(103, 13);
            this.label162.TabIndex = 127;
            this.label162.Text = "Последний запрос:";
            // 
            // linkLabelGisGmp
            // 
            this.linkLabelGisGmp.AutoSize = true;
            this.linkLabelGisGmp.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelGisGmp.Location = new System.Drawing.Point(61, 41);
            this.linkLabelGisGmp.Name = "linkLabelGisGmp";
            this.linkLabelGisGmp.Size = new System.Drawing.Size(57, 13);
            this.linkLabelGisGmp.TabIndex = 138;
            this.linkLabelGisGmp.TabStop = true;
            this.linkLabelGisGmp.Text = "ошибка...";
            this.linkLabelGisGmp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGisGmp_LinkClicked);
            // 
            // linkGisGmp
            // 
            this.linkGisGmp.AutoSize = true;
            this.linkGisGmp.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkGisGmp.Location = new System.Drawing.Point(7, 55);
            this.linkGisGmp.Name = "linkGisGmp";
            this.linkGisGmp.Size = new System.Drawing.Size(62, 13);
            this.linkGisGmp.TabIndex = 124;
            this.linkGisGmp.TabStop = true;
            this.linkGisGmp.Text = "подробнее";
            this.linkGisGmp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGisGmp_LinkClicked);
            // 
            // statusGisGmp
            // 
            this.statusGisGmp.AutoSize = true;
            this.statusGisGmp.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusGisGmp.ForeColor = System.Drawing.Color.Black;
            this.statusGisGmp.Location = new System.Drawing.Point(61, 27);
            this.statusGisGmp.Name = "statusGisGmp";
            this.statusGisGmp.Size = new System.Drawing.Size(117, 13);
            this.statusGisGmp.TabIndex = 137;
            this.statusGisGmp.Text = "Данные отсутствуют";
            // 
            // label158
            // 
            this.label158.AutoSize = true;
            this.label158.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label158.Location = new System.Drawing.Point(7, 27);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(47, 13);
            this.label158.TabIndex = 136;
            this.label158.Text = "Статус:";
            // 
            // gbSmev3
            // 
            this.gbSmev3.Controls.Add(this.panel1);
            this.gbSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSmev3.Location = new System.Drawing.Point(380, 135);
            this.gbSmev3.Name = "gbSmev3";
            this.gbSmev3.Padding = new System.Windows.Forms.Padding(0);
            this.gbSmev3.Size = new System.Drawing.Size(371, 90);
            this.gbSmev3.TabIndex = 101;
            this.gbSmev3.TabStop = false;
            this.gbSmev3.Text = "Получение ответов СМЭВ 3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label156);
            this.panel1.Controls.Add(this.btnSmev3Service);
            this.panel1.Controls.Add(this.labelStatusSMEV3);
            this.panel1.Controls.Add(this.statusSMEV3Service);
            this.panel1.Controls.Add(this.linkSmev3Service);
            this.panel1.Controls.Add(this.linkLabelSmev3);
            this.panel1.Controls.Add(this.labelSMEV3LastDateService);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 14);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(371, 76);
            this.panel1.TabIndex = 107;
            // 
            // label156
            // 
            this.label156.AutoSize = true;
            this.label156.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label156.Location = new System.Drawing.Point(7, 7);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(103, 13);
            this.label156.TabIndex = 120;
            this.label156.Text = "Последний запрос:";
            // 
            // btnSmev3Service
            // 
            this.btnSmev3Service.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSmev3Service.Appearance.Options.UseForeColor = true;
            this.btnSmev3Service.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnSmev3Service.Location = new System.Drawing.Point(269, 45);
            this.btnSmev3Service.Name = "btnSmev3Service";
            this.btnSmev3Service.Size = new System.Drawing.Size(96, 23);
            this.btnSmev3Service.TabIndex = 145;
            this.btnSmev3Service.Text = "Запустить";
            this.btnSmev3Service.CheckedChanged += new System.EventHandler(this.btnSmev3Service_CheckedChanged);
            // 
            // labelStatusSMEV3
            // 
            this.labelStatusSMEV3.AutoSize = true;
            this.labelStatusSMEV3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelStatusSMEV3.Location = new System.Drawing.Point(7, 27);
            this.labelStatusSMEV3.Name = "labelStatusSMEV3";
            this.labelStatusSMEV3.Size = new System.Drawing.Size(47, 13);
            this.labelStatusSMEV3.TabIndex = 114;
            this.labelStatusSMEV3.Text = "Статус:";
            // 
            // statusSMEV3Service
            // 
            this.statusSMEV3Service.AutoSize = true;
            this.statusSMEV3Service.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusSMEV3Service.ForeColor = System.Drawing.Color.Black;
            this.statusSMEV3Service.Location = new System.Drawing.Point(61, 27);
            this.statusSMEV3Service.Name = "statusSMEV3Service";
            this.statusSMEV3Service.Size = new System.Drawing.Size(117, 13);
            this.statusSMEV3Service.TabIndex = 115;
            this.statusSMEV3Service.Text = "Данные отсутствуют";
            // 
            // linkSmev3Service
            // 
            this.linkSmev3Service.AutoSize = true;
            this.linkSmev3Service.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkSmev3Service.Location = new System.Drawing.Point(7, 55);
            this.linkSmev3Service.Name = "linkSmev3Service";
            this.linkSmev3Service.Size = new System.Drawing.Size(62, 13);
            this.linkSmev3Service.TabIndex = 117;
            this.linkSmev3Service.TabStop = true;
            this.linkSmev3Service.Text = "подробнее";
            this.linkSmev3Service.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabelSmev3
            // 
            this.linkLabelSmev3.AutoSize = true;
            this.linkLabelSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelSmev3.Location = new System.Drawing.Point(61, 41);
            this.linkLabelSmev3.Name = "linkLabelSmev3";
            this.linkLabelSmev3.Size = new System.Drawing.Size(57, 13);
            this.linkLabelSmev3.TabIndex = 139;
            this.linkLabelSmev3.TabStop = true;
            this.linkLabelSmev3.Text = "ошибка...";
            this.linkLabelSmev3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSmev3_LinkClicked);
            // 
            // labelSMEV3LastDateService
            // 
            this.labelSMEV3LastDateService.AutoSize = true;
            this.labelSMEV3LastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSMEV3LastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelSMEV3LastDateService.Name = "labelSMEV3LastDateService";
            this.labelSMEV3LastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelSMEV3LastDateService.TabIndex = 121;
            this.labelSMEV3LastDateService.Text = "Данные отсутствуют";
            // 
            // gbInformation
            // 
            this.gbInformation.Controls.Add(this.panel2);
            this.gbInformation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbInformation.Location = new System.Drawing.Point(3, 231);
            this.gbInformation.Name = "gbInformation";
            this.gbInformation.Padding = new System.Windows.Forms.Padding(0);
            this.gbInformation.Size = new System.Drawing.Size(371, 90);
            this.gbInformation.TabIndex = 102;
            this.gbInformation.TabStop = false;
            this.gbInformation.Text = "Запросы во ФГИС УСМТ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkUsmtInformation);
            this.panel2.Controls.Add(this.labelInformationLastDateService);
            this.panel2.Controls.Add(this.label185);
            this.panel2.Controls.Add(this.label187);
            this.panel2.Controls.Add(this.statusUSMTInformation);
            this.panel2.Controls.Add(this.linkLabelInformation);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel2.Location = new System.Drawing.Point(0, 14);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(371, 76);
            this.panel2.TabIndex = 140;
            // 
            // linkUsmtInformation
            // 
            this.linkUsmtInformation.AutoSize = true;
            this.linkUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkUsmtInformation.Location = new System.Drawing.Point(7, 55);
            this.linkUsmtInformation.Name = "linkUsmtInformation";
            this.linkUsmtInformation.Size = new System.Drawing.Size(62, 13);
            this.linkUsmtInformation.TabIndex = 140;
            this.linkUsmtInformation.TabStop = true;
            this.linkUsmtInformation.Text = "подробнее";
            this.linkUsmtInformation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkUsmtInformation_LinkClicked);
            // 
            // labelInformationLastDateService
            // 
            this.labelInformationLastDateService.AutoSize = true;
            this.labelInformationLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelInformationLastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelInformationLastDateService.Name = "labelInformationLastDateService";
            this.labelInformationLastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelInformationLastDateService.TabIndex = 134;
            this.labelInformationLastDateService.Text = "Данные отсутствуют";
            // 
            // label185
            // 
            this.label185.AutoSize = true;
            this.label185.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label185.Location = new System.Drawing.Point(7, 7);
            this.label185.Name = "label185";
            this.label185.Size = new System.Drawing.Size(103, 13);
            this.label185.TabIndex = 120;
            this.label185.Text = "Последний запрос:";
            // 
            // label187
            // 
            this.label187.AutoSize = true;
            this.label187.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label187.Location = new System.Drawing.Point(7, 27);
            this.label187.Name = "label187";
            this.label187.Size = new System.Drawing.Size(47, 13);
            this.label187.TabIndex = 114;
            this.label187.Text = "Статус:";
            // 
            // statusUSMTInformation
            // 
            this.statusUSMTInformation.AutoSize = true;
            this.statusUSMTInformation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusUSMTInformation.ForeColor = System.Drawing.Color.Black;
            this.statusUSMTInformation.Location = new System.Drawing.Point(61, 27);
            this.statusUSMTInformation.Name = "statusUSMTInformation";
            this.statusUSMTInformation.Size = new System.Drawing.Size(117, 13);
            this.statusUSMTInformation.TabIndex = 130;
            this.statusUSMTInformation.Text = "Данные отсутствуют";
            // 
            // linkLabelInformation
            // 
            this.linkLabelInformation.AutoSize = true;
            this.linkLabelInformation.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelInformation.Location = new System.Drawing.Point(61, 41);
            this.linkLabelInformation.Name = "linkLabelInformation";
            this.linkLabelInformation.Size = new System.Drawing.Size(57, 13);
            this.linkLabelInformation.TabIndex = 139;
            this.linkLabelInformation.TabStop = true;
            this.linkLabelInformation.Text = "ошибка...";
            this.linkLabelInformation.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInformation_LinkClicked);
            // 
            // gbEPGUMO
            // 
            this.gbEPGUMO.Controls.Add(this.panel3);
            this.gbEPGUMO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbEPGUMO.Location = new System.Drawing.Point(380, 231);
            this.gbEPGUMO.Name = "gbEPGUMO";
            this.gbEPGUMO.Padding = new System.Windows.Forms.Padding(0);
            this.gbEPGUMO.Size = new System.Drawing.Size(371, 90);
            this.gbEPGUMO.TabIndex = 103;
            this.gbEPGUMO.TabStop = false;
            this.gbEPGUMO.Text = "Запрос заявлений ЕПГУ";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnEPGUService);
            this.panel3.Controls.Add(this.label180);
            this.panel3.Controls.Add(this.labelEPGULastDateService);
            this.panel3.Controls.Add(this.label184);
            this.panel3.Controls.Add(this.statusEPGUService);
            this.panel3.Controls.Add(this.linkEPGUService);
            this.panel3.Controls.Add(this.linkLabelEpguMO);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel3.Location = new System.Drawing.Point(0, 14);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(371, 76);
            this.panel3.TabIndex = 107;
            // 
            // btnEPGUService
            // 
            this.btnEPGUService.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEPGUService.Appearance.Options.UseForeColor = true;
            this.btnEPGUService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnEPGUService.Location = new System.Drawing.Point(269, 45);
            this.btnEPGUService.Name = "btnEPGUService";
            this.btnEPGUService.Size = new System.Drawing.Size(96, 23);
            this.btnEPGUService.TabIndex = 146;
            this.btnEPGUService.Text = "Запустить";
            this.btnEPGUService.CheckedChanged += new System.EventHandler(this.btnEPGUService_CheckedChanged);
            // 
            // label180
            // 
            this.label180.AutoSize = true;
            this.label180.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label180.Location = new System.Drawing.Point(7, 7);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(103, 13);
            this.label180.TabIndex = 120;
            this.label180.Text = "Последний запрос:";
            // 
            // labelEPGULastDateService
            // 
            this.labelEPGULastDateService.AutoSize = true;
            this.labelEPGULastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelEPGULastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelEPGULastDateService.Name = "labelEPGULastDateService";
            this.labelEPGULastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelEPGULastDateService.TabIndex = 128;
            this.labelEPGULastDateService.Text = "Данные отсутствуют";
            // 
            // label184
            // 
            this.label184.AutoSize = true;
            this.label184.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label184.Location = new System.Drawing.Point(7, 27);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(47, 13);
            this.label184.TabIndex = 114;
            this.label184.Text = "Статус:";
            // 
            // statusEPGUService
            // 
            this.statusEPGUService.AutoSize = true;
            this.statusEPGUService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusEPGUService.ForeColor = System.Drawing.Color.Black;
            this.statusEPGUService.Location = new System.Drawing.Point(61, 27);
            this.statusEPGUService.Name = "statusEPGUService";
            this.statusEPGUService.Size = new System.Drawing.Size(117, 13);
            this.statusEPGUService.TabIndex = 123;
            this.statusEPGUService.Text = "Данные отсутствуют";
            // 
            // linkEPGUService
            // 
            this.linkEPGUService.AutoSize = true;
            this.linkEPGUService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkEPGUService.Location = new System.Drawing.Point(7, 55);
            this.linkEPGUService.Name = "linkEPGUService";
            this.linkEPGUService.Size = new System.Drawing.Size(62, 13);
            this.linkEPGUService.TabIndex = 124;
            this.linkEPGUService.TabStop = true;
            this.linkEPGUService.Text = "подробнее";
            this.linkEPGUService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEPGUService_LinkClicked);
            // 
            // linkLabelEpguMO
            // 
            this.linkLabelEpguMO.AutoSize = true;
            this.linkLabelEpguMO.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelEpguMO.Location = new System.Drawing.Point(61, 41);
            this.linkLabelEpguMO.Name = "linkLabelEpguMO";
            this.linkLabelEpguMO.Size = new System.Drawing.Size(57, 13);
            this.linkLabelEpguMO.TabIndex = 139;
            this.linkLabelEpguMO.TabStop = true;
            this.linkLabelEpguMO.Text = "ошибка...";
            this.linkLabelEpguMO.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEpguMO_LinkClicked);
            // 
            // gbEpguSmev3
            // 
            this.gbEpguSmev3.Controls.Add(this.panel9);
            this.gbEpguSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbEpguSmev3.Location = new System.Drawing.Point(3, 327);
            this.gbEpguSmev3.Name = "gbEpguSmev3";
            this.gbEpguSmev3.Padding = new System.Windows.Forms.Padding(0);
            this.gbEpguSmev3.Size = new System.Drawing.Size(371, 90);
            this.gbEpguSmev3.TabIndex = 104;
            this.gbEpguSmev3.TabStop = false;
            this.gbEpguSmev3.Text = "Запрос заявлений ЕПГУ СМЭВ 3";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.statusEpguSmev3);
            this.panel9.Controls.Add(this.btnEpguSmev3);
            this.panel9.Controls.Add(this.label183);
            this.panel9.Controls.Add(this.labelEpguSmev3LastDateService);
            this.panel9.Controls.Add(this.label186);
            this.panel9.Controls.Add(this.linkEpguSmev3);
            this.panel9.Controls.Add(this.linkLabelEpguSmev3);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel9.Location = new System.Drawing.Point(0, 14);
            this.panel9.Margin = new System.Windows.Forms.Padding(0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(371, 76);
            this.panel9.TabIndex = 107;
            // 
            // statusEpguSmev3
            // 
            this.statusEpguSmev3.AutoSize = true;
            this.statusEpguSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusEpguSmev3.ForeColor = System.Drawing.Color.Black;
            this.statusEpguSmev3.Location = new System.Drawing.Point(61, 27);
            this.statusEpguSmev3.Name = "statusEpguSmev3";
            this.statusEpguSmev3.Size = new System.Drawing.Size(117, 13);
            this.statusEpguSmev3.TabIndex = 123;
            this.statusEpguSmev3.Text = "Данные отсутствуют";
            // 
            // btnEpguSmev3
            // 
            this.btnEpguSmev3.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnEpguSmev3.Appearance.Options.UseForeColor = true;
            this.btnEpguSmev3.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnEpguSmev3.Location = new System.Drawing.Point(269, 45);
            this.btnEpguSmev3.Name = "btnEpguSmev3";
            this.btnEpguSmev3.Size = new System.Drawing.Size(96, 23);
            this.btnEpguSmev3.TabIndex = 143;
            this.btnEpguSmev3.Text = "Запустить";
            this.btnEpguSmev3.CheckedChanged += new System.EventHandler(this.btnEpguSmev3_CheckedChanged);
            // 
            // label183
            // 
            this.label183.AutoSize = true;
            this.label183.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label183.Location = new System.Drawing.Point(7, 7);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(103, 13);
            this.label183.TabIndex = 120;
            this.label183.Text = "Последний запрос:";
            // 
            // labelEpguSmev3LastDateService
            // 
            this.labelEpguSmev3LastDateService.AutoSize = true;
            this.labelEpguSmev3LastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelEpguSmev3LastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelEpguSmev3LastDateService.Name = "labelEpguSmev3LastDateService";
            this.labelEpguSmev3LastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelEpguSmev3LastDateService.TabIndex = 128;
            this.labelEpguSmev3LastDateService.Text = "Данные отсутствуют";
            // 
            // label186
            // 
            this.label186.AutoSize = true;
            this.label186.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label186.Location = new System.Drawing.Point(7, 27);
            this.label186.Name = "label186";
            this.label186.Size = new System.Drawing.Size(47, 13);
            this.label186.TabIndex = 114;
            this.label186.Text = "Статус:";
            // 
            // linkEpguSmev3
            // 
            this.linkEpguSmev3.AutoSize = true;
            this.linkEpguSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkEpguSmev3.Location = new System.Drawing.Point(7, 55);
            this.linkEpguSmev3.Name = "linkEpguSmev3";
            this.linkEpguSmev3.Size = new System.Drawing.Size(62, 13);
            this.linkEpguSmev3.TabIndex = 124;
            this.linkEpguSmev3.TabStop = true;
            this.linkEpguSmev3.Text = "подробнее";
            this.linkEpguSmev3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkEpguSmev3_LinkClicked);
            // 
            // linkLabelEpguSmev3
            // 
            this.linkLabelEpguSmev3.AutoSize = true;
            this.linkLabelEpguSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelEpguSmev3.Location = new System.Drawing.Point(61, 41);
            this.linkLabelEpguSmev3.Name = "linkLabelEpguSmev3";
            this.linkLabelEpguSmev3.Size = new System.Drawing.Size(57, 13);
            this.linkLabelEpguSmev3.TabIndex = 139;
            this.linkLabelEpguSmev3.TabStop = true;
            this.linkLabelEpguSmev3.Text = "ошибка...";
            this.linkLabelEpguSmev3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelEpguSmev3_LinkClicked);
            // 
            // gbPaymentForCharges
            // 
            this.gbPaymentForCharges.Controls.Add(this.panel5);
            this.gbPaymentForCharges.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbPaymentForCharges.Location = new System.Drawing.Point(380, 327);
            this.gbPaymentForCharges.Name = "gbPaymentForCharges";
            this.gbPaymentForCharges.Padding = new System.Windows.Forms.Padding(0);
            this.gbPaymentForCharges.Size = new System.Drawing.Size(371, 90);
            this.gbPaymentForCharges.TabIndex = 105;
            this.gbPaymentForCharges.TabStop = false;
            this.gbPaymentForCharges.Text = "Проверка оплат на ЕПГУ";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnLoadPaymentForCharges);
            this.panel5.Controls.Add(this.label192);
            this.panel5.Controls.Add(this.statusPaymentForCharges);
            this.panel5.Controls.Add(this.label193);
            this.panel5.Controls.Add(this.labelPaymentLastDateService);
            this.panel5.Controls.Add(this.linkLoadPaymentForChargesService);
            this.panel5.Controls.Add(this.linkLabelLoadPaymentCharge);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel5.Location = new System.Drawing.Point(0, 14);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(371, 76);
            this.panel5.TabIndex = 107;
            // 
            // btnLoadPaymentForCharges
            // 
            this.btnLoadPaymentForCharges.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadPaymentForCharges.Appearance.Options.UseForeColor = true;
            this.btnLoadPaymentForCharges.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnLoadPaymentForCharges.Location = new System.Drawing.Point(269, 45);
            this.btnLoadPaymentForCharges.Name = "btnLoadPaymentForCharges";
        }

        #endregion
    }
}
