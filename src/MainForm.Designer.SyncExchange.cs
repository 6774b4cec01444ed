/*
 * Lays out the main form's status, sync-log, file-exchange and backup controls and hooks their
 * event handlers.
 */
namespace IxvoDex
{
    partial class MainForm
    {
        /// <summary>
        /// Only sets properties on existing fields, so those controls must be created before this
        /// runs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.groupBox9.Controls.Add(this.progressBarTotalMain);
            this.groupBox9.Controls.Add(this.progressBarInPackageMain);
            this.groupBox9.Controls.Add(this.lblStatusMainDownload);
            this.groupBox9.Controls.Add(this.label1);
            this.groupBox9.Location = new System.Drawing.Point(3, 77);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(771, 72);
            this.groupBox9.TabIndex = 147;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Обмен через файловый сервер";
            // 
            // lblDateMainUpload
            // 
            this.lblDateMainUpload.AutoSize = true;
            this.lblDateMainUpload.Location = new System.Drawing.Point(220, 21);
            this.lblDateMainUpload.Name = "lblDateMainUpload";
            this.lblDateMainUpload.Size = new System.Drawing.Size(0, 13);
            this.lblDateMainUpload.TabIndex = 5;
            this.lblDateMainUpload.Text = "";
            this.lblDateMainUpload.Visible = false;
            // 
            // lblDateMainDownload
            // 
            this.lblDateMainDownload.AutoSize = true;
            this.lblDateMainDownload.Location = new System.Drawing.Point(220, 47);
            this.lblDateMainDownload.Name = "lblDateMainDownload";
            this.lblDateMainDownload.Size = new System.Drawing.Size(0, 13);
            this.lblDateMainDownload.TabIndex = 6;
            this.lblDateMainDownload.Text = "";
            this.lblDateMainDownload.Visible = false;
            // 
            // lblStatusMainUpload
            // 
            this.lblStatusMainUpload.AutoSize = true;
            this.lblStatusMainUpload.Location = new System.Drawing.Point(100, 21);
            this.lblStatusMainUpload.Name = "lblStatusMainUpload";
            this.lblStatusMainUpload.Size = new System.Drawing.Size(67, 13);
            this.lblStatusMainUpload.TabIndex = 3;
            this.lblStatusMainUpload.Text = "Нет данных";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 21);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(83, 13);
            this.label45.TabIndex = 1;
            this.label45.Text = "Формирование:";
            // 
            // progressBarTotal2Main
            // 
            this.progressBarTotal2Main.Location = new System.Drawing.Point(550, 19);
            this.progressBarTotal2Main.Name = "progressBarTotal2Main";
            this.progressBarTotal2Main.Properties.ShowTitle = true;
            this.progressBarTotal2Main.Properties.Step = 1;
            this.progressBarTotal2Main.Size = new System.Drawing.Size(210, 18);
            this.progressBarTotal2Main.TabIndex = 8;
            // 
            // progressBarInPackage2Main
            // 
            this.progressBarInPackage2Main.Location = new System.Drawing.Point(330, 19);
            this.progressBarInPackage2Main.Name = "progressBarInPackage2Main";
            this.progressBarInPackage2Main.Properties.ShowTitle = true;
            this.progressBarInPackage2Main.Properties.Step = 1;
            this.progressBarInPackage2Main.Size = new System.Drawing.Size(210, 18);
            this.progressBarInPackage2Main.TabIndex = 7;
            // 
            // progressBarTotalMain
            // 
            this.progressBarTotalMain.Location = new System.Drawing.Point(550, 45);
            this.progressBarTotalMain.Name = "progressBarTotalMain";
            this.progressBarTotalMain.Properties.ShowTitle = true;
            this.progressBarTotalMain.Properties.Step = 1;
            this.progressBarTotalMain.Size = new System.Drawing.Size(210, 18);
            this.progressBarTotalMain.TabIndex = 10;
            // 
            // progressBarInPackageMain
            // 
            this.progressBarInPackageMain.Location = new System.Drawing.Point(330, 45);
            this.progressBarInPackageMain.Name = "progressBarInPackageMain";
            this.progressBarInPackageMain.Properties.ShowTitle = true;
            this.progressBarInPackageMain.Properties.Step = 1;
            this.progressBarInPackageMain.Size = new System.Drawing.Size(210, 18);
            this.progressBarInPackageMain.TabIndex = 9;
            // 
            // lblStatusMainDownload
            // 
            this.lblStatusMainDownload.AutoSize = true;
            this.lblStatusMainDownload.Location = new System.Drawing.Point(100, 47);
            this.lblStatusMainDownload.Name = "lblStatusMainDownload";
            this.lblStatusMainDownload.Size = new System.Drawing.Size(67, 13);
            this.lblStatusMainDownload.TabIndex = 4;
            this.lblStatusMainDownload.Text = "Нет данных";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Приём:";
            // 
            // linkLabel13
            // 
            this.linkLabel13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabel13.AutoSize = true;
            this.linkLabel13.Location = new System.Drawing.Point(6, 603);
            this.linkLabel13.Name = "linkLabel13";
            this.linkLabel13.Size = new System.Drawing.Size(139, 13);
            this.linkLabel13.TabIndex = 148;
            this.linkLabel13.TabStop = true;
            this.linkLabel13.Text = "Открыть папку программы";
            this.linkLabel13.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel13_LinkClicked);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.marqueeProgressBarControl1);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.labelServerName);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.labelBaseName);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.labelBaseStatus);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(440, 72);
            this.groupBox4.TabIndex = 145;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "База данных";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(215, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Сервер:";
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(300, 16);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(0, 13);
            this.labelServerName.TabIndex = 11;
            this.labelServerName.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(215, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "База данных:";
            // 
            // labelBaseName
            // 
            this.labelBaseName.AutoSize = true;
            this.labelBaseName.Location = new System.Drawing.Point(300, 33);
            this.labelBaseName.Name = "labelBaseName";
            this.labelBaseName.Size = new System.Drawing.Size(0, 13);
            this.labelBaseName.TabIndex = 13;
            this.labelBaseName.Text = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(215, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 14;
            this.label9.Text = "Состояние:";
            // 
            // labelBaseStatus
            // 
            this.labelBaseStatus.AutoSize = true;
            this.labelBaseStatus.Location = new System.Drawing.Point(300, 50);
            this.labelBaseStatus.Name = "labelBaseStatus";
            this.labelBaseStatus.Size = new System.Drawing.Size(67, 13);
            this.labelBaseStatus.TabIndex = 15;
            this.labelBaseStatus.Text = "Нет данных";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.labelSyncState);
            this.groupBox3.Controls.Add(this.label30);
            this.groupBox3.Controls.Add(this.labelServiceVersion);
            this.groupBox3.Controls.Add(this.linkLabel1);
            this.groupBox3.Location = new System.Drawing.Point(449, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(325, 72);
            this.groupBox3.TabIndex = 146;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Сервис синхронизации";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Состояние:";
            // 
            // labelSyncState
            // 
            this.labelSyncState.AutoSize = true;
            this.labelSyncState.Location = new System.Drawing.Point(110, 16);
            this.labelSyncState.Name = "labelSyncState";
            this.labelSyncState.Size = new System.Drawing.Size(67, 13);
            this.labelSyncState.TabIndex = 1;
            this.labelSyncState.Text = "Нет данных";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 33);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(45, 13);
            this.label30.TabIndex = 2;
            this.label30.Text = "Версия:";
            // 
            // labelServiceVersion
            // 
            this.labelServiceVersion.AutoSize = true;
            this.labelServiceVersion.Location = new System.Drawing.Point(110, 33);
            this.labelServiceVersion.Name = "labelServiceVersion";
            this.labelServiceVersion.Size = new System.Drawing.Size(67, 13);
            this.labelServiceVersion.TabIndex = 3;
            this.labelServiceVersion.Text = "Нет данных";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(6, 50);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(131, 13);
            this.linkLabel1.TabIndex = 4;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Открыть папку сервиса";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked_1);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tabControl2);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(782, 630);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Журнал синхронизации";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage10);
            this.tabControl2.Controls.Add(this.tabPage11);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(782, 630);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.gridControl1);
            this.tabPage10.Controls.Add(this.panelControl1);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(774, 604);
            this.tabPage10.TabIndex = 0;
            this.tabPage10.Text = "Текущие сообщения";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // gridControl1
            // 
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 36);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(774, 568);
            this.gridControl1.TabIndex = 1;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = true;
            this.gridView1.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvData_RowStyle);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Дата";
            this.gridColumn1.FieldName = "RecordDate";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Инспекция";
            this.gridColumn2.FieldName = "InspectorateCode";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Тип сообщения";
            this.gridColumn3.FieldName = "SynchronizationLogType";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Сообщение";
            this.gridColumn4.FieldName = "RecordText";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.label35);
            this.panelControl1.Controls.Add(this.cbInspectorateNow);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(774, 36);
            this.panelControl1.TabIndex = 0;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(6, 11);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Инспекция:";
            // 
            // cbInspectorateNow
            // 
            this.cbInspectorateNow.FormattingEnabled = true;
            this.cbInspectorateNow.Location = new System.Drawing.Point(80, 8);
            this.cbInspectorateNow.Name = "cbInspectorateNow";
            this.cbInspectorateNow.Size = new System.Drawing.Size(330, 21);
            this.cbInspectorateNow.TabIndex = 1;
            this.cbInspectorateNow.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged_1);
            this.cbInspectorateNow.TextChanged += new System.EventHandler(this.comboBox1_TextChanged_1);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(584, 6);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(184, 23);
            this.simpleButton1.TabIndex = 2;
            this.simpleButton1.Text = "Детализация отчета синхронизации";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.gridControl2);
            this.tabPage11.Controls.Add(this.panelControl4);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(774, 604);
            this.tabPage11.TabIndex = 1;
            this.tabPage11.Text = "История сообщений";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // gridControl2
            // 
            this.gridControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl2.Location = new System.Drawing.Point(0, 36);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(774, 568);
            this.gridControl2.TabIndex = 1;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsView.ColumnAutoWidth = true;
            this.gridView2.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvData2_RowStyle);
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Дата";
            this.gridColumn5.FieldName = "RecordDate";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Инспекция";
            this.gridColumn6.FieldName = "InspectorateCode";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 1;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Тип сообщения";
            this.gridColumn7.FieldName = "SynchronizationLogType";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Сообщение";
            this.gridColumn8.FieldName = "RecordText";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.label36);
            this.panelControl4.Controls.Add(this.dateTimePicker3);
            this.panelControl4.Controls.Add(this.label37);
            this.panelControl4.Controls.Add(this.dateTimePicker4);
            this.panelControl4.Controls.Add(this.button5);
            this.panelControl4.Controls.Add(this.label39);
            this.panelControl4.Controls.Add(this.cbInspectorateForPeriod);
            this.panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl4.Location = new System.Drawing.Point(0, 0);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(774, 36);
            this.panelControl4.TabIndex = 0;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(6, 11);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(13, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "с";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.Location = new System.Drawing.Point(22, 7);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker3.TabIndex = 1;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(148, 11);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(19, 13);
            this.label37.TabIndex = 2;
            this.label37.Text = "по";
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.Location = new System.Drawing.Point(170, 7);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.Size = new System.Drawing.Size(120, 21);
            this.dateTimePicker4.TabIndex = 3;
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(298, 6);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(180, 23);
            this.button5.TabIndex = 4;
            this.button5.Text = "Получить перечень сообщений";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(486, 11);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(62, 13);
            this.label39.TabIndex = 5;
            this.label39.Text = "Инспекция:";
            // 
            // cbInspectorateForPeriod
            // 
            this.cbInspectorateForPeriod.FormattingEnabled = true;
            this.cbInspectorateForPeriod.Location = new System.Drawing.Point(554, 8);
            this.cbInspectorateForPeriod.Name = "cbInspectorateForPeriod";
            this.cbInspectorateForPeriod.Size = new System.Drawing.Size(214, 21);
            this.cbInspectorateForPeriod.TabIndex = 6;
            this.cbInspectorateForPeriod.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged_1);
            this.cbInspectorateForPeriod.TextChanged += new System.EventHandler(this.comboBox2_TextChanged_1);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox6);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(782, 630);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Обмен через файловый сервер";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.btnExport);
            this.groupBox6.Controls.Add(this.btnStopExport);
            this.groupBox6.Controls.Add(this.label40);
            this.groupBox6.Controls.Add(this.progressBarInPackage2);
            this.groupBox6.Controls.Add(this.label41);
            this.groupBox6.Controls.Add(this.progressBarTotal2);
            this.groupBox6.Controls.Add(this.label42);
            this.groupBox6.Controls.Add(this.logExport);
            this.groupBox6.Location = new System.Drawing.Point(8, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(766, 300);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Формирование данных для обмена";
            // 
            // logExport
            // 
            this.logExport.Location = new System.Drawing.Point(6, 192);
            this.logExport.Name = "logExport";
            this.logExport.Properties.ReadOnly = true;
            this.logExport.Size = new System.Drawing.Size(754, 100);
            this.logExport.TabIndex = 8;
            // 
            // progressBarTotal2
            // 
            this.progressBarTotal2.Location = new System.Drawing.Point(390, 116);
            this.progressBarTotal2.Name = "progressBarTotal2";
            this.progressBarTotal2.Properties.ShowTitle = true;
            this.progressBarTotal2.Properties.Step = 1;
            this.progressBarTotal2.Size = new System.Drawing.Size(370, 18);
            this.progressBarTotal2.TabIndex = 6;
            // 
            // progressBarInPackage2
            // 
            this.progressBarInPackage2.Location = new System.Drawing.Point(390, 76);
            this.progressBarInPackage2.Name = "progressBarInPackage2";
            this.progressBarInPackage2.Properties.ShowTitle = true;
            this.progressBarInPackage2.Properties.Step = 1;
            this.progressBarInPackage2.Size = new System.Drawing.Size(370, 18);
            this.progressBarInPackage2.TabIndex = 4;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label43);
            this.groupBox8.Controls.Add(this.cbUseUpload);
            this.groupBox8.Controls.Add(this.label73);
            this.groupBox8.Controls.Add(this.beExportPath);
            this.groupBox8.Controls.Add(this.label210);
            this.groupBox8.Controls.Add(this.currentDateTimeNextUpload);
            this.groupBox8.Controls.Add(this.label212);
            this.groupBox8.Controls.Add(this.spinEditPeriodUpload);
            this.groupBox8.Controls.Add(this.cbIntervalTypeUpload);
            this.groupBox8.Location = new System.Drawing.Point(6, 20);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(370, 130);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Настройки формирования";
            // 
            // cbIntervalTypeUpload
            // 
            this.cbIntervalTypeUpload.EditValue = "Часы";
            this.cbIntervalTypeUpload.Location = new System.Drawing.Point(285, 98);
            this.cbIntervalTypeUpload.Name = "cbIntervalTypeUpload";
            this.cbIntervalTypeUpload.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbIntervalTypeUpload.Properties.Items.AddRange(new object[] {
            "Часы",
            "Дни",
            "Недели"});
            this.cbIntervalTypeUpload.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbIntervalTypeUpload.Size = new System.Drawing.Size(75, 20);
            this.cbIntervalTypeUpload.TabIndex = 8;
            this.cbIntervalTypeUpload.EditValueChanged += new System.EventHandler(this.cbIntervalTypeUpload_EditValueChanged);
            // 
            // spinEditPeriodUpload
            // 
            this.spinEditPeriodUpload.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPeriodUpload.Location = new System.Drawing.Point(200, 98);
            this.spinEditPeriodUpload.Name = "spinEditPeriodUpload";
            this.spinEditPeriodUpload.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditPeriodUpload.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.spinEditPeriodUpload.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPeriodUpload.Size = new System.Drawing.Size(80, 20);
            this.spinEditPeriodUpload.TabIndex = 7;
            this.spinEditPeriodUpload.EditValueChanged += new System.EventHandler(this.spinEditPeriodUpload_EditValueChanged);
            // 
            // cbUseUpload
            // 
            this.cbUseUpload.Location = new System.Drawing.Point(198, 21);
            this.cbUseUpload.Name = "cbUseUpload";
            this.cbUseUpload.Properties.Caption = " ";
            this.cbUseUpload.Size = new System.Drawing.Size(151, 19);
            this.cbUseUpload.TabIndex = 1;
            this.cbUseUpload.EditValueChanged += new System.EventHandler(this.cbUseUpload_EditValueChanged);
            // 
            // beExportPath
            // 
            this.beExportPath.Location = new System.Drawing.Point(200, 46);
            this.beExportPath.Name = "beExportPath";
            this.beExportPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beExportPath.Size = new System.Drawing.Size(160, 20);
            this.beExportPath.TabIndex = 3;
            this.beExportPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beExportPath_ButtonClick);
            this.beExportPath.EditValueChanged += new System.EventHandler(this.beExportPath_EditValueChanged);
            this.beExportPath.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beExportPath_EditValueChanging);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(10, 24);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(118, 13);
            this.label43.TabIndex = 0;
            this.label43.Text = "Использовать график";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 49);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(117, 13);
            this.label73.TabIndex = 2;
            this.label73.Text = "Папка формирования";
            // 
            // label210
            // 
            this.label210.AutoSize = true;
            this.label210.Location = new System.Drawing.Point(10, 75);
            this.label210.Name = "label210";
            this.label210.Size = new System.Drawing.Size(171, 13);
            this.label210.TabIndex = 4;
            this.label210.Text = "Дата следующего формирования";
            // 
            // currentDateTimeNextUpload
            // 
            this.currentDateTimeNextUpload.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.currentDateTimeNextUpload.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.currentDateTimeNextUpload.Location = new System.Drawing.Point(200, 72);
            this.currentDateTimeNextUpload.Name = "currentDateTimeNextUpload";
            this.currentDateTimeNextUpload.Size = new System.Drawing.Size(160, 21);
            this.currentDateTimeNextUpload.TabIndex = 5;
            this.currentDateTimeNextUpload.ValueChanged += new System.EventHandler(this.currentDateTimeNextUpload_ValueChanged);
            // 
            // label212
            // 
            this.label212.AutoSize = true;
            this.label212.Location = new System.Drawing.Point(10, 101);
            this.label212.Name = "label212";
            this.label212.Size = new System.Drawing.Size(168, 13);
            this.label212.TabIndex = 6;
            this.label212.Text = "Период между формированиями";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(390, 20);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(180, 28);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Сформировать";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnStopExport
            // 
            this.btnStopExport.Enabled = false;
            this.btnStopExport.Location = new System.Drawing.Point(580, 20);
            this.btnStopExport.Name = "btnStopExport";
            this.btnStopExport.Size = new System.Drawing.Size(180, 28);
            this.btnStopExport.TabIndex = 2;
            this.btnStopExport.Text = "Прервать формирование";
            this.btnStopExport.Click += new System.EventHandler(this.btnStopExport_Click);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(390, 60);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(82, 13);
            this.label40.TabIndex = 3;
            this.label40.Text = "Текущий пакет";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(390, 100);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(87, 13);
            this.label41.TabIndex = 5;
            this.label41.Text = "Всего пакетов";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 176);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(123, 13);
            this.label42.TabIndex = 7;
            this.label42.Text = "История формирования";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox7);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Controls.Add(this.btnStopImport);
            this.groupBox2.Controls.Add(this.labelControlDownload);
            this.groupBox2.Controls.Add(this.label213);
            this.groupBox2.Controls.Add(this.progressBarInPackage);
            this.groupBox2.Controls.Add(this.label214);
            this.groupBox2.Controls.Add(this.progressBarTotal);
            this.groupBox2.Controls.Add(this.label215);
            this.groupBox2.Controls.Add(this.logImport);
            this.groupBox2.Location = new System.Drawing.Point(8, 312);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(766, 310);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Приём данных";
            // 
            // logImport
            // 
            this.logImport.Location = new System.Drawing.Point(6, 202);
            this.logImport.Name = "logImport";
            this.logImport.Properties.ReadOnly = true;
            this.logImport.Size = new System.Drawing.Size(754, 100);
            this.logImport.TabIndex = 9;
            // 
            // progressBarTotal
            // 
            this.progressBarTotal.Location = new System.Drawing.Point(390, 126);
            this.progressBarTotal.Name = "progressBarTotal";
            this.progressBarTotal.Properties.ShowTitle = true;
            this.progressBarTotal.Properties.Step = 1;
            this.progressBarTotal.Size = new System.Drawing.Size(370, 18);
            this.progressBarTotal.TabIndex = 7;
            // 
            // progressBarInPackage
            // 
            this.progressBarInPackage.Location = new System.Drawing.Point(390, 86);
            this.progressBarInPackage.Name = "progressBarInPackage";
            this.progressBarInPackage.Properties.ShowTitle = true;
            this.progressBarInPackage.Properties.Step = 1;
            this.progressBarInPackage.Size = new System.Drawing.Size(370, 18);
            this.progressBarInPackage.TabIndex = 5;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label238);
            this.groupBox7.Controls.Add(this.cbUseDownload);
            this.groupBox7.Controls.Add(this.ceOptimize);
            this.groupBox7.Controls.Add(this.label243);
            this.groupBox7.Controls.Add(this.beImportPath);
            this.groupBox7.Controls.Add(this.label247);
            this.groupBox7.Controls.Add(this.currentDateTimeNextDownload);
            this.groupBox7.Controls.Add(this.label249);
            this.groupBox7.Controls.Add(this.spinEditPeriodDownload);
            this.groupBox7.Controls.Add(this.cbIntervalTypeDownload);
            this.groupBox7.Location = new System.Drawing.Point(6, 20);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(370, 150);
            this.groupBox7.TabIndex = 0;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Настройки приёма";
            // 
            // cbIntervalTypeDownload
            // 
            this.cbIntervalTypeDownload.EditValue = "Часы";
            this.cbIntervalTypeDownload.Location = new System.Drawing.Point(285, 98);
            this.cbIntervalTypeDownload.Name = "cbIntervalTypeDownload";
            this.cbIntervalTypeDownload.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbIntervalTypeDownload.Properties.Items.AddRange(new object[] {
            "Часы",
            "Дни",
            "Недели"});
            this.cbIntervalTypeDownload.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbIntervalTypeDownload.Size = new System.Drawing.Size(75, 20);
            this.cbIntervalTypeDownload.TabIndex = 9;
            this.cbIntervalTypeDownload.EditValueChanged += new System.EventHandler(this.cbIntervalTypeDownload_EditValueChanged);
            // 
            // spinEditPeriodDownload
            // 
            this.spinEditPeriodDownload.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPeriodDownload.Location = new System.Drawing.Point(200, 98);
            this.spinEditPeriodDownload.Name = "spinEditPeriodDownload";
            this.spinEditPeriodDownload.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditPeriodDownload.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.spinEditPeriodDownload.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditPeriodDownload.Size = new System.Drawing.Size(80, 20);
            this.spinEditPeriodDownload.TabIndex = 8;
            this.spinEditPeriodDownload.EditValueChanged += new System.EventHandler(this.spinEditPeriodDownload_EditValueChanged);
            // 
            // cbUseDownload
            // 
            this.cbUseDownload.Location = new System.Drawing.Point(198, 21);
            this.cbUseDownload.Name = "cbUseDownload";
            this.cbUseDownload.Properties.Caption = " ";
            this.cbUseDownload.Size = new System.Drawing.Size(151, 19);
            this.cbUseDownload.TabIndex = 1;
            this.cbUseDownload.CheckedChanged += new System.EventHandler(this.cbUseDownload_CheckedChanged);
            // 
            // ceOptimize
            // 
            this.ceOptimize.Location = new System.Drawing.Point(8, 124);
            this.ceOptimize.Name = "ceOptimize";
            this.ceOptimize.Properties.Caption = "Оптимизировать приём данных";
            this.ceOptimize.Size = new System.Drawing.Size(250, 19);
            this.ceOptimize.TabIndex = 10;
            this.ceOptimize.CheckedChanged += new System.EventHandler(this.ceOptimize_CheckedChanged);
            // 
            // beImportPath
            // 
            this.beImportPath.Location = new System.Drawing.Point(200, 46);
            this.beImportPath.Name = "beImportPath";
            this.beImportPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beImportPath.Size = new System.Drawing.Size(160, 20);
            this.beImportPath.TabIndex = 3;
            this.beImportPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.beImportPath_ButtonClick);
            this.beImportPath.EditValueChanged += new System.EventHandler(this.beImportPath_EditValueChanged);
            this.beImportPath.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.beImportPath_EditValueChanging);
            // 
            // label238
            // 
            this.label238.AutoSize = true;
            this.label238.Location = new System.Drawing.Point(10, 24);
            this.label238.Name = "label238";
            this.label238.Size = new System.Drawing.Size(118, 13);
            this.label238.TabIndex = 0;
            this.label238.Text = "Использовать график";
            // 
            // label243
            // 
            this.label243.AutoSize = true;
            this.label243.Location = new System.Drawing.Point(10, 49);
            this.label243.Name = "label243";
            this.label243.Size = new System.Drawing.Size(77, 13);
            this.label243.TabIndex = 2;
            this.label243.Text = "Папка приёма";
            // 
            // label247
            // 
            this.label247.AutoSize = true;
            this.label247.Location = new System.Drawing.Point(10, 75);
            this.label247.Name = "label247";
            this.label247.Size = new System.Drawing.Size(131, 13);
            this.label247.TabIndex = 4;
            this.label247.Text = "Дата следующего приёма";
            // 
            // currentDateTimeNextDownload
            // 
            this.currentDateTimeNextDownload.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.currentDateTimeNextDownload.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.currentDateTimeNextDownload.Location = new System.Drawing.Point(200, 72);
            this.currentDateTimeNextDownload.Name = "currentDateTimeNextDownload";
            this.currentDateTimeNextDownload.Size = new System.Drawing.Size(160, 21);
            this.currentDateTimeNextDownload.TabIndex = 5;
            this.currentDateTimeNextDownload.ValueChanged += new System.EventHandler(this.currentDateTimeNextDownload_ValueChanged);
            // 
            // label249
            // 
            this.label249.AutoSize = true;
            this.label249.Location = new System.Drawing.Point(10, 101);
            this.label249.Name = "label249";
            this.label249.Size = new System.Drawing.Size(128, 13);
            this.label249.TabIndex = 6;
            this.label249.Text = "Период между приёмами";
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(390, 20);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(180, 28);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Принять";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnStopImport
            // 
            this.btnStopImport.Enabled = false;
            this.btnStopImport.Location = new System.Drawing.Point(580, 20);
            this.btnStopImport.Name = "btnStopImport";
            this.btnStopImport.Size = new System.Drawing.Size(180, 28);
            this.btnStopImport.TabIndex = 2;
            this.btnStopImport.Text = "Прервать приём";
            this.btnStopImport.Click += new System.EventHandler(this.btnStopImport_Click);
            // 
            // labelControlDownload
            // 
            this.labelControlDownload.Location = new System.Drawing.Point(390, 54);
            this.labelControlDownload.Name = "labelControlDownload";
            this.labelControlDownload.Size = new System.Drawing.Size(0, 13);
            this.labelControlDownload.TabIndex = 3;
            this.labelControlDownload.Visible = false;
            // 
            // label213
            // 
            this.label213.AutoSize = true;
            this.label213.Location = new System.Drawing.Point(390, 70);
            this.label213.Name = "label213";
            this.label213.Size = new System.Drawing.Size(82, 13);
            this.label213.TabIndex = 4;
            this.label213.Text = "Текущий пакет";
            // 
            // label214
            // 
            this.label214.AutoSize = true;
            this.label214.Location = new System.Drawing.Point(390, 110);
            this.label214.Name = "label214";
            this.label214.Size = new System.Drawing.Size(87, 13);
            this.label214.TabIndex = 6;
            this.label214.Text = "Всего пакетов";
            // 
            // label215
            // 
            this.label215.AutoSize = true;
            this.label215.Location = new System.Drawing.Point(6, 186);
            this.label215.Name = "label215";
            this.label215.Size = new System.Drawing.Size(100, 13);
            this.label215.TabIndex = 8;
            this.label215.Text = "История приёма";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.ceThirdPartySolution);
            this.tabPage4.Controls.Add(this.btnOpenFolder);
            this.tabPage4.Controls.Add(this.btnClearBackups);
            this.tabPage4.Controls.Add(this.groupBox1);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.gcData);
            this.tabPage4.Controls.Add(this.Progress);
            this.tabPage4.Controls.Add(this.btnPrepearDBForSend);
            this.tabPage4.Controls.Add(this.btnRestore);
            this.tabPage4.Controls.Add(this.btnBackup);
            this.tabPage4.Controls.Add(this.btnCheckBackupRights);
            this.tabPage4.Controls.Add(this.checkEdit1);
            this.tabPage4.Controls.Add(this.tePath);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(782, 630);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Резервирование";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
            // 
            // ceThirdPartySolution
            // 
            this.ceThirdPartySolution.Location = new System.Drawing.Point(471, 324);
            this.ceThirdPartySolution.Name = "ceThirdPartySolution";
            this.ceThirdPartySolution.Properties.Caption = "Используется стороннее решение резервирования";
            this.ceThirdPartySolution.Size = new System.Drawing.Size(302, 19);
            this.ceThirdPartySolution.TabIndex = 24;
            this.ceThirdPartySolution.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.ceThirdPartySolution_EditValueChanging);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Location = new System.Drawing.Point(177, 322);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(120, 22);
            this.btnOpenFolder.TabIndex = 22;
            this.btnOpenFolder.Text = "Открыть папку";
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnClearBackups
            // 
            this.btnClearBackups.Location = new System.Drawing.Point(303, 322);
            this.btnClearBackups.Name = "btnClearBackups";
            this.btnClearBackups.Size = new System.Drawing.Size(160, 22);
            this.btnClearBackups.TabIndex = 23;
            this.btnClearBackups.Text = "Очистить резервные копии";
            this.btnClearBackups.Click += new System.EventHandler(this.btnClearBackups_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.spinEditBackupsClearPeriod);
            this.groupBox1.Controls.Add(this.spinEditBackupsClearAge);
            this.groupBox1.Controls.Add(this.spinEdit1);
            this.groupBox1.Controls.Add(this.checkEdit3);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.label263);
            this.groupBox1.Controls.Add(this.label265);
            this.groupBox1.Controls.Add(this.label266);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(765, 99);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройки резервирования";
            // 
            // spinEditBackupsClearPeriod
            // 
            this.spinEditBackupsClearPeriod.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBackupsClearPeriod.Location = new System.Drawing.Point(600, 43);
            this.spinEditBackupsClearPeriod.Name = "spinEditBackupsClearPeriod";
            this.spinEditBackupsClearPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBackupsClearPeriod.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinEditBackupsClearPeriod.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBackupsClearPeriod.Size = new System.Drawing.Size(150, 20);
            this.spinEditBackupsClearPeriod.TabIndex = 41;
            this.spinEditBackupsClearPeriod.EditValueChanged += new System.EventHandler(this.spinEditBackupsClearPeriod_EditValueChanged);
            // 
            // spinEditBackupsClearAge
            // 
            this.spinEditBackupsClearAge.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinEditBackupsClearAge.Location = new System.Drawing.Point(600, 17);
            this.spinEditBackupsClearAge.Name = "spinEditBackupsClearAge";
            this.spinEditBackupsClearAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditBackupsClearAge.Properties.MaxValue = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.spinEditBackupsClearAge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditBackupsClearAge.Size = new System.Drawing.Size(150, 20);
            this.spinEditBackupsClearAge.TabIndex = 39;
            this.spinEditBackupsClearAge.EditValueChanged += new System.EventHandler(this.spinEditBackupsClearAge_EditValueChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(220, 17);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(145, 21);
            this.dateTimePicker1.TabIndex = 19;
            this.dateTimePicker1.Enter += new System.EventHandler(this.dateTimePicker1_Enter);
            // 
            // label263
            // 
            this.label263.AutoSize = true;
            this.label263.Location = new System.Drawing.Point(390, 20);
            this.label263.Name = "label263";
            this.label263.Size = new System.Drawing.Size(192, 13);
            this.label263.TabIndex = 38;
            this.label263.Text = "Удалять резервные копии старше (дн.)";
            // 
            // label265
            // 
            this.label265.AutoSize = true;
            this.label265.Location = new System.Drawing.Point(390, 46);
            this.label265.Name = "label265";
            this.label265.Size = new System.Drawing.Size(138, 13);
            this.label265.TabIndex = 40;
            this.label265.Text = "Период очистки (дней)";
            // 
            // label266
            // 
            this.label266.AutoSize = true;
            this.label266.Location = new System.Drawing.Point(390, 72);
            this.label266.Name = "label266";
            this.label266.Size = new System.Drawing.Size(133, 13);
            this.label266.TabIndex = 42;
            this.label266.Text = "Дата следующей очистки";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(600, 69);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(150, 21);
            this.dateTimePicker2.TabIndex = 43;
            this.lcSendReport.Controls.Add(this.scheduledReportDataWinControl1);
            // 
            // scheduledReportDataWinControl1
            // 
            this.scheduledReportDataWinControl1.Location = new System.Drawing.Point(12, 12);
            this.scheduledReportDataWinControl1.Name = "scheduledReportDataWinControl1";
            this.scheduledReportDataWinControl1.Size = new System.Drawing.Size(752, 377);
            this.scheduledReportDataWinControl1.TabIndex = 4;
            this.layoutControlItem1.Control = this.scheduledReportDataWinControl1;
            this.groupBox14.Controls.Add(this.simpleButton3);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new System.Drawing.Point(9, 136);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(160, 23);
            this.simpleButton3.TabIndex = 11;
            this.simpleButton3.Text = "Очистить уведомления";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click_1);
            // 
            // spinEdit1
            // 
            this.spinEdit1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit1.Location = new System.Drawing.Point(220, 43);
            this.spinEdit1.Name = "spinEdit1";
            this.spinEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEdit1.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinEdit1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
        }
    }
}
