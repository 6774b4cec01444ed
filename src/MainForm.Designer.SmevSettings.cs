/*
 * Lays out the backup tab (a backup-list grid, progress bar and action buttons wired to their
 * click handlers), the ФГИС УСМТ tab (log box, statistics panel, options bar) and the nested СМЭВ
 * and ГИС ГМП settings tabs.
 */
namespace IxvoDex
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using System.Security.Cryptography.X509Certificates;

    using DevExpress.Data;
    using DevExpress.Data.Filtering;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraTab;

    using Microsoft.SqlServer.Management.Smo;
    using Microsoft.SqlServer.Management.Common;

    using SystemService = System.ServiceProcess.ServiceController;
    using DevExpress.XtraEditors.Repository;

    public partial class MainForm : XtraForm
    {
        #region Инициализация

        /// <summary>
        /// logTB is added before the top and bottom panels, so WinForms docks the two panels first
        /// and the Fill log box takes the space left between them.
        /// </summary>
        private void InitializeComponentPart5()
        {
            ((System.Windows.Forms.Control)this.spinEdit1).Size = new System.Drawing.Size(145, 20);
            ((System.Windows.Forms.Control)this.spinEdit1).TabIndex = 20;
            ((System.Windows.Forms.Control)this.spinEdit1).Enter += new System.EventHandler(this.spinEdit1_Enter);
            ((System.Windows.Forms.Control)this.checkEdit3).Location = new System.Drawing.Point(220, 70);
            ((System.Windows.Forms.Control)this.checkEdit3).Name = "checkEdit3";
            this.checkEdit3.Properties.Caption = "";
            ((System.Windows.Forms.Control)this.checkEdit3).Size = new System.Drawing.Size(147, 19);
            ((System.Windows.Forms.Control)this.checkEdit3).TabIndex = 28;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 72);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(210, 13);
            this.label12.TabIndex = 35;
            this.label12.Text = "Переиндексация после резервирования";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(187, 13);
            this.label8.TabIndex = 33;
            this.label8.Text = "Дата следующего резервирования";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 46);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(167, 13);
            this.label11.TabIndex = 34;
            this.label11.Text = "Период резервирования (дней)";
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(8, 356);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(323, 13);
            this.label20.TabIndex = 36;
            this.label20.Text = "Ход выполнения резервирования или восстановления";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 299);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 31;
            this.label6.Text = "Путь к папке с файлами";
            this.gcData.DataCollection = null;
            ((GridControl)this.gcData).DataSource = this.backupItemBindingSource;
            ((System.Windows.Forms.Control)this.gcData).Location = new System.Drawing.Point(8, 108);
            ((GridControl)this.gcData).MainView = this.dataGridView1;
            ((System.Windows.Forms.Control)this.gcData).Name = "gcData";
            ((System.Windows.Forms.Control)this.gcData).Size = new System.Drawing.Size(765, 179);
            ((System.Windows.Forms.Control)this.gcData).TabIndex = 30;
            ((GridControl)this.gcData).ViewCollection.AddRange(new BaseView[] {
            this.dataGridView1});
            ((ColumnView)this.dataGridView1).Columns.AddRange(new GridColumn[] {
            this.colName});
            ((BaseView)this.dataGridView1).GridControl = this.gcData;
            ((GridView)this.dataGridView1).GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            ((BaseView)this.dataGridView1).Name = "dataGridView1";
            ((GridView)this.dataGridView1).OptionsView.ColumnAutoWidth = true;
            this.colName.Caption = "Резервная копия";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            ((System.Windows.Forms.Control)this.Progress).Location = new System.Drawing.Point(8, 372);
            ((System.Windows.Forms.Control)this.Progress).Name = "Progress";
            ((System.Windows.Forms.Control)this.Progress).Size = new System.Drawing.Size(765, 18);
            ((System.Windows.Forms.Control)this.Progress).TabIndex = 21;
            ((System.Windows.Forms.Control)this.btnPrepearDBForSend).Location = new System.Drawing.Point(627, 398);
            ((System.Windows.Forms.Control)this.btnPrepearDBForSend).Name = "btnPrepearDBForSend";
            ((System.Windows.Forms.Control)this.btnPrepearDBForSend).Size = new System.Drawing.Size(146, 22);
            ((System.Windows.Forms.Control)this.btnPrepearDBForSend).TabIndex = 20;
            ((System.Windows.Forms.Control)this.btnPrepearDBForSend).Text = "Подготовка к отправке";
            ((System.Windows.Forms.Control)this.btnPrepearDBForSend).Click += new System.EventHandler(this.btnPrepearDBForSend_Click);
            ((System.Windows.Forms.Control)this.btnRestore).Location = new System.Drawing.Point(144, 398);
            ((System.Windows.Forms.Control)this.btnRestore).Name = "btnRestore";
            ((System.Windows.Forms.Control)this.btnRestore).Size = new System.Drawing.Size(120, 22);
            ((System.Windows.Forms.Control)this.btnRestore).TabIndex = 19;
            ((System.Windows.Forms.Control)this.btnRestore).Text = "Восстановление";
            ((System.Windows.Forms.Control)this.btnRestore).Click += new System.EventHandler(this.btnRestore_Click);
            ((System.Windows.Forms.Control)this.btnBackup).Location = new System.Drawing.Point(8, 398);
            ((System.Windows.Forms.Control)this.btnBackup).Name = "btnBackup";
            ((System.Windows.Forms.Control)this.btnBackup).Size = new System.Drawing.Size(129, 22);
            ((System.Windows.Forms.Control)this.btnBackup).TabIndex = 18;
            ((System.Windows.Forms.Control)this.btnBackup).Text = "Резервирование";
            ((System.Windows.Forms.Control)this.btnBackup).Click += new System.EventHandler(this.btnBackup_Click);
            ((System.Windows.Forms.Control)this.btnCheckBackupRights).Location = new System.Drawing.Point(8, 322);
            ((System.Windows.Forms.Control)this.btnCheckBackupRights).Name = "btnCheckBackupRights";
            ((System.Windows.Forms.Control)this.btnCheckBackupRights).Size = new System.Drawing.Size(163, 22);
            ((System.Windows.Forms.Control)this.btnCheckBackupRights).TabIndex = 17;
            ((System.Windows.Forms.Control)this.btnCheckBackupRights).Text = "Проверить права доступа";
            ((System.Windows.Forms.Control)this.btnCheckBackupRights).Click += new System.EventHandler(this.btnCheckBackupRights_Click);
            ((System.Windows.Forms.Control)this.checkEdit1).Location = new System.Drawing.Point(672, 297);
            ((System.Windows.Forms.Control)this.checkEdit1).Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = "Изменить путь";
            ((System.Windows.Forms.Control)this.checkEdit1).Size = new System.Drawing.Size(101, 19);
            ((System.Windows.Forms.Control)this.checkEdit1).TabIndex = 8;
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            ((System.Windows.Forms.Control)this.tePath).Location = new System.Drawing.Point(145, 296);
            ((System.Windows.Forms.Control)this.tePath).Name = "tePath";
            ((ButtonEdit)this.tePath).Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            ((System.Windows.Forms.Control)this.tePath).Size = new System.Drawing.Size(518, 20);
            ((System.Windows.Forms.Control)this.tePath).TabIndex = 7;
            ((ButtonEdit)this.tePath).ButtonClick += new ButtonPressedEventHandler(this.tePath_ButtonClick);
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.logTB);
            this.tabPage3.Controls.Add(this.panel11);
            this.tabPage3.Controls.Add(this.panelControl5);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(782, 630);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "ФГИС УСМТ";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // logTB
            //
            ((System.Windows.Forms.Control)this.logTB).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)this.logTB).Location = new System.Drawing.Point(3, 51);
            ((System.Windows.Forms.Control)this.logTB).Name = "logTB";
            ((BaseEdit)this.logTB).Properties.ReadOnly = true;
            ((System.Windows.Forms.Control)this.logTB).Size = new System.Drawing.Size(776, 476);
            ((System.Windows.Forms.Control)this.logTB).TabIndex = 139;
            //
            // panel11
            //
            this.panel11.Controls.Add(this.labelPeriodUsmtInformation);
            this.panel11.Controls.Add(this.label195);
            this.panel11.Controls.Add(this.labelReadUsmtInformation);
            this.panel11.Controls.Add(this.label189);
            this.panel11.Controls.Add(this.labelSendDeleteUsmtInformation);
            this.panel11.Controls.Add(this.label177);
            this.panel11.Controls.Add(this.labelSendUsmtInformation);
            this.panel11.Controls.Add(this.label179);
            this.panel11.Controls.Add(this.labelTotalErrorUsmtInformation);
            this.panel11.Controls.Add(this.label169);
            this.panel11.Controls.Add(this.labelTotalUsmtInformation);
            this.panel11.Controls.Add(this.label171);
            this.panel11.Controls.Add(this.labelBeginDateUsmtInformation);
            this.panel11.Controls.Add(this.label174);
            this.panel11.Controls.Add(this.label175);
            this.panel11.Controls.Add(this.labelLastDateUsmtInformation);
            this.panel11.Controls.Add(this.label161);
            this.panel11.Controls.Add(this.label166);
            this.panel11.Controls.Add(this.labelStatusUsmtInformation);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel11.Location = new System.Drawing.Point(3, 527);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(776, 100);
            this.panel11.TabIndex = 138;
            //
            // labelPeriodUsmtInformation
            //
            this.labelPeriodUsmtInformation.AutoSize = true;
            this.labelPeriodUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.labelPeriodUsmtInformation.Location = new System.Drawing.Point(114, 67);
            this.labelPeriodUsmtInformation.Name = "labelPeriodUsmtInformation";
            this.labelPeriodUsmtInformation.Size = new System.Drawing.Size(112, 18);
            this.labelPeriodUsmtInformation.TabIndex = 221;
            this.labelPeriodUsmtInformation.Text = "Данные отсутствуют";
            this.labelPeriodUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label195
            //
            this.label195.AutoSize = true;
            this.label195.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label195.Location = new System.Drawing.Point(5, 67);
            this.label195.Name = "label195";
            this.label195.Size = new System.Drawing.Size(98, 18);
            this.label195.TabIndex = 220;
            this.label195.Text = "Период запросов:";
            this.label195.UseCompatibleTextRendering = true;
            //
            // labelReadUsmtInformation
            //
            this.labelReadUsmtInformation.AutoSize = true;
            this.labelReadUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.labelReadUsmtInformation.Location = new System.Drawing.Point(718, 47);
            this.labelReadUsmtInformation.Name = "labelReadUsmtInformation";
            this.labelReadUsmtInformation.Size = new System.Drawing.Size(11, 18);
            this.labelReadUsmtInformation.TabIndex = 217;
            this.labelReadUsmtInformation.Text = "0";
            this.labelReadUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label189
            //
            this.label189.AutoSize = true;
            this.label189.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label189.Location = new System.Drawing.Point(660, 47);
            this.label189.Name = "label189";
            this.label189.Size = new System.Drawing.Size(52, 18);
            this.label189.TabIndex = 216;
            this.label189.Text = "Принято:";
            this.label189.UseCompatibleTextRendering = true;
            //
            // labelSendDeleteUsmtInformation
            //
            this.labelSendDeleteUsmtInformation.AutoSize = true;
            this.labelSendDeleteUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.labelSendDeleteUsmtInformation.Location = new System.Drawing.Point(628, 65);
            this.labelSendDeleteUsmtInformation.Name = "labelSendDeleteUsmtInformation";
            this.labelSendDeleteUsmtInformation.Size = new System.Drawing.Size(11, 18);
            this.labelSendDeleteUsmtInformation.TabIndex = 215;
            this.labelSendDeleteUsmtInformation.Text = "0";
            this.labelSendDeleteUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label177
            //
            this.label177.AutoSize = true;
            this.label177.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label177.Location = new System.Drawing.Point(491, 65);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(131, 18);
            this.label177.TabIndex = 214;
            this.label177.Text = "Отправлено удаленных:";
            this.label177.UseCompatibleTextRendering = true;
            //
            // labelSendUsmtInformation
            //
            this.labelSendUsmtInformation.AutoSize = true;
            this.labelSendUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.labelSendUsmtInformation.Location = new System.Drawing.Point(568, 47);
            this.labelSendUsmtInformation.Name = "labelSendUsmtInformation";
            this.labelSendUsmtInformation.Size = new System.Drawing.Size(11, 18);
            this.labelSendUsmtInformation.TabIndex = 213;
            this.labelSendUsmtInformation.Text = "0";
            this.labelSendUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label179
            //
            this.label179.AutoSize = true;
            this.label179.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label179.Location = new System.Drawing.Point(491, 47);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(71, 18);
            this.label179.TabIndex = 212;
            this.label179.Text = "Отправлено:";
            this.label179.UseCompatibleTextRendering = true;
            //
            // labelTotalErrorUsmtInformation
            //
            this.labelTotalErrorUsmtInformation.AutoSize = true;
            this.labelTotalErrorUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.labelTotalErrorUsmtInformation.Location = new System.Drawing.Point(449, 67);
            this.labelTotalErrorUsmtInformation.Name = "labelTotalErrorUsmtInformation";
            this.labelTotalErrorUsmtInformation.Size = new System.Drawing.Size(11, 18);
            this.labelTotalErrorUsmtInformation.TabIndex = 211;
            this.labelTotalErrorUsmtInformation.Text = "0";
            this.labelTotalErrorUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label169
            //
            this.label169.AutoSize = true;
            this.label169.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label169.Location = new System.Drawing.Point(349, 65);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(80, 18);
            this.label169.TabIndex = 210;
            this.label169.Text = "Всего ошибок:";
            this.label169.UseCompatibleTextRendering = true;
            //
            // labelTotalUsmtInformation
            //
            this.labelTotalUsmtInformation.AutoSize = true;
            this.labelTotalUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.labelTotalUsmtInformation.Location = new System.Drawing.Point(449, 47);
            this.labelTotalUsmtInformation.Name = "labelTotalUsmtInformation";
            this.labelTotalUsmtInformation.Size = new System.Drawing.Size(11, 18);
            this.labelTotalUsmtInformation.TabIndex = 209;
            this.labelTotalUsmtInformation.Text = "0";
            this.labelTotalUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label171
            //
            this.label171.AutoSize = true;
            this.label171.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label171.Location = new System.Drawing.Point(349, 47);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(88, 18);
            this.label171.TabIndex = 208;
            this.label171.Text = "Всего запросов:";
            this.label171.UseCompatibleTextRendering = true;
            //
            // labelBeginDateUsmtInformation
            //
            this.labelBeginDateUsmtInformation.AutoSize = true;
            this.labelBeginDateUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.labelBeginDateUsmtInformation.Location = new System.Drawing.Point(519, 23);
            this.labelBeginDateUsmtInformation.Name = "labelBeginDateUsmtInformation";
            this.labelBeginDateUsmtInformation.Size = new System.Drawing.Size(112, 18);
            this.labelBeginDateUsmtInformation.TabIndex = 207;
            this.labelBeginDateUsmtInformation.Text = "Данные отсутствуют";
            this.labelBeginDateUsmtInformation.UseCompatibleTextRendering = true;
            //
            // label174
            //
            this.label174.AutoSize = true;
            this.label174.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label174.Location = new System.Drawing.Point(349, 23);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(167, 18);
            this.label174.TabIndex = 206;
            this.label174.Text = "Дата начала сбора статистики:";
            this.label174.UseCompatibleTextRendering = true;
            //
            // label175
            //
            this.label175.AutoSize = true;
            this.label175.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label175.Location = new System.Drawing.Point(349, 5);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(128, 18);
            this.label175.TabIndex = 205;
            this.label175.Text = "Статистика запросов";
            this.label175.UseCompatibleTextRendering = true;
            //
            // labelLastDateUsmtInformation
            //
            this.labelLastDateUsmtInformation.AutoSize = true;
            this.labelLastDateUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.labelLastDateUsmtInformation.Location = new System.Drawing.Point(114, 10);
            this.labelLastDateUsmtInformation.Name = "labelLastDateUsmtInformation";
            this.labelLastDateUsmtInformation.Size = new System.Drawing.Size(117, 13);
            this.labelLastDateUsmtInformation.TabIndex = 138;
            this.labelLastDateUsmtInformation.Text = "Данные отсутствуют";
            //
            // label161
            //
            this.label161.AutoSize = true;
            this.label161.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label161.Location = new System.Drawing.Point(5, 10);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(103, 13);
            this.label161.TabIndex = 136;
            this.label161.Text = "Последний запрос:";
            //
            // label166
            //
            this.label166.AutoSize = true;
            this.label166.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.label166.Location = new System.Drawing.Point(5, 30);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(47, 13);
            this.label166.TabIndex = 135;
            this.label166.Text = "Статус:";
            //
            // labelStatusUsmtInformation
            //
            this.labelStatusUsmtInformation.AutoSize = true;
            this.labelStatusUsmtInformation.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.labelStatusUsmtInformation.ForeColor = System.Drawing.Color.Black;
            this.labelStatusUsmtInformation.Location = new System.Drawing.Point(59, 30);
            this.labelStatusUsmtInformation.Name = "labelStatusUsmtInformation";
            this.labelStatusUsmtInformation.Size = new System.Drawing.Size(117, 13);
            this.labelStatusUsmtInformation.TabIndex = 137;
            this.labelStatusUsmtInformation.Text = "Данные отсутствуют";
            //
            // panelControl5
            //
            ((System.Windows.Forms.Control)this.panelControl5).Controls.Add(this.cbRecordLogging);
            ((System.Windows.Forms.Control)this.panelControl5).Controls.Add(this.btnUsmtOptions);
            ((System.Windows.Forms.Control)this.panelControl5).Controls.Add(this.cbLogging);
            ((System.Windows.Forms.Control)this.panelControl5).Controls.Add(this.lbProgress);
            ((System.Windows.Forms.Control)this.panelControl5).Controls.Add(this.progressBar);
            ((System.Windows.Forms.Control)this.panelControl5).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)this.panelControl5).Location = new System.Drawing.Point(3, 3);
            ((System.Windows.Forms.Control)this.panelControl5).Name = "panelControl5";
            ((System.Windows.Forms.Control)this.panelControl5).Size = new System.Drawing.Size(776, 48);
            ((System.Windows.Forms.Control)this.panelControl5).TabIndex = 136;
            //
            // cbRecordLogging
            //
            ((System.Windows.Forms.Control)this.cbRecordLogging).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.cbRecordLogging).Location = new System.Drawing.Point(513, 5);
            ((System.Windows.Forms.Control)this.cbRecordLogging).Name = "cbRecordLogging";
            this.cbRecordLogging.Properties.Caption = "Логировать записи";
            ((System.Windows.Forms.Control)this.cbRecordLogging).Size = new System.Drawing.Size(120, 19);
            ((System.Windows.Forms.Control)this.cbRecordLogging).TabIndex = 141;
            //
            // btnUsmtOptions
            //
            ((System.Windows.Forms.Control)this.btnUsmtOptions).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((BaseStyleControl)this.btnUsmtOptions).Appearance.Options.UseTextOptions = true;
            ((BaseStyleControl)this.btnUsmtOptions).Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            ((System.Windows.Forms.Control)this.btnUsmtOptions).Location = new System.Drawing.Point(690, 5);
            ((System.Windows.Forms.Control)this.btnUsmtOptions).Name = "btnUsmtOptions";
            ((System.Windows.Forms.Control)this.btnUsmtOptions).Size = new System.Drawing.Size(81, 39);
            ((System.Windows.Forms.Control)this.btnUsmtOptions).TabIndex = 15;
            ((System.Windows.Forms.Control)this.btnUsmtOptions).Text = "Настройки ФГИС УСМТ";
            ((System.Windows.Forms.Control)this.btnUsmtOptions).Click += new System.EventHandler(this.btnUsmtOptions_Click);
            //
            // cbLogging
            //
            ((System.Windows.Forms.Control)this.cbLogging).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            ((BaseEdit)this.cbLogging).EditValue = true;
            ((System.Windows.Forms.Control)this.cbLogging).Location = new System.Drawing.Point(395, 5);
            ((System.Windows.Forms.Control)this.cbLogging).Name = "cbLogging";
            this.cbLogging.Properties.Caption = "Показывать логи";
            ((System.Windows.Forms.Control)this.cbLogging).Size = new System.Drawing.Size(112, 19);
            ((System.Windows.Forms.Control)this.cbLogging).TabIndex = 140;
            this.cbLogging.CheckedChanged += new System.EventHandler(this.cbLogging_CheckedChanged);
            //
            // lbProgress
            //
            ((System.Windows.Forms.Control)this.lbProgress).Location = new System.Drawing.Point(5, 8);
            ((System.Windows.Forms.Control)this.lbProgress).Name = "lbProgress";
            ((System.Windows.Forms.Control)this.lbProgress).Size = new System.Drawing.Size(58, 13);
            ((System.Windows.Forms.Control)this.lbProgress).TabIndex = 137;
            ((System.Windows.Forms.Control)this.lbProgress).Text = "Загружено ";
            //
            // progressBar
            //
            ((System.Windows.Forms.Control)this.progressBar).Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ((System.Windows.Forms.Control)this.progressBar).Location = new System.Drawing.Point(5, 27);
            ((System.Windows.Forms.Control)this.progressBar).Name = "progressBar";
            ((RepositoryItemBaseProgressBar)this.progressBar.Properties).ShowTitle = true;
            this.progressBar.Properties.Step = 1;
            ((System.Windows.Forms.Control)this.progressBar).Size = new System.Drawing.Size(672, 16);
            ((System.Windows.Forms.Control)this.progressBar).TabIndex = 136;
            //
            // tabPage5
            //
            this.tabPage5.Controls.Add(this.tabControl3);
            this.tabPage5.Font = new System.Drawing.Font("Tahoma", 8.25f);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(782, 630);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Сервис СМЭВ и ГИС ГМП";
            this.tabPage5.UseVisualStyleBackColor = true;
            //
            // tabControl3
            //
            this.tabControl3.Controls.Add(this.tabPage2);
            this.tabControl3.Controls.Add(this.tabPage8);
            this.tabControl3.Controls.Add(this.tabPage15);
            this.tabControl3.Controls.Add(this.tabPage12);
            this.tabControl3.Controls.Add(this.tabPage13);
            this.tabControl3.Controls.Add(this.tabPage14);
            this.tabControl3.Controls.Add(this.tabPageGisGmpCharges);
            this.tabControl3.Controls.Add(this.tabPageChargeRPGU);
            this.tabControl3.Controls.Add(this.tabGEPS);
            this.tabControl3.Controls.Add(this.tabSms);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Location = new System.Drawing.Point(3, 3);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(776, 624);
            this.tabControl3.TabIndex = 154;
            //
            // tabPage2
            //
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Controls.Add(this.lbColPagingGisgmp);
            this.tabPage2.Controls.Add(this.lbColPaging);
            this.tabPage2.Controls.Add(this.lbGisgmpBashFinServiceUri);
            this.tabPage2.Controls.Add(this.label82);
            this.tabPage2.Controls.Add(this.gisgmpSmev3PrintEditLabel);
            this.tabPage2.Controls.Add(this.gisgmpSmev3Label);
            this.tabPage2.Controls.Add(this.fnsSmev3ThumbprintEdiLabel);
            this.tabPage2.Controls.Add(this.smev3ThumprintLabel);
            this.tabPage2.Controls.Add(this.label153);
            this.tabPage2.Controls.Add(this.lbSmev3Uri);
            this.tabPage2.Controls.Add(this.rosObrRecipientNameEditLabel);
            this.tabPage2.Controls.Add(this.rosObrRecipientNameLabel);
            this.tabPage2.Controls.Add(this.rosAccrRecipientNameEditLabel);
            this.tabPage2.Controls.Add(this.rosAccrRecipientNameLabel);
            this.tabPage2.Controls.Add(this.rosObrRecipientCodeEditLabel);
            this.tabPage2.Controls.Add(this.rosObrRecipientCodeLabel);
            this.tabPage2.Controls.Add(this.rosAccrRecipientCodeEditLabel);
            this.tabPage2.Controls.Add(this.rosAccrRecipientCodeLabel);
            this.tabPage2.Controls.Add(this.mvdRecipientNameEdtiLabel);
            this.tabPage2.Controls.Add(this.mvdRecipientNameLabel);
            this.tabPage2.Controls.Add(this.fnsRecipientNameEditLabel);
            this.tabPage2.Controls.Add(this.fnsRecipientNameLabel);
            this.tabPage2.Controls.Add(this.mvdRecipientCodeEditLabel);
            this.tabPage2.Controls.Add(this.mvdRecipientCodeLabel);
            this.tabPage2.Controls.Add(this.fnsRecipientCodeEditLabel);
            this.tabPage2.Controls.Add(this.fnsRecipientCodeLabel);
            this.tabPage2.Controls.Add(this.rosObrPrintEditLabel);
            this.tabPage2.Controls.Add(this.rosObrPrintLabel);
            this.tabPage2.Controls.Add(this.rosObrMnemonicsEditLabel);
            this.tabPage2.Controls.Add(this.rosObrMnemonicsLabel);
            this.tabPage2.Controls.Add(this.rosAccrPrintEditLabel);
            this.tabPage2.Controls.Add(this.rosAccrPrintLabel);
            this.tabPage2.Controls.Add(this.rosAccrMnemonicsEditLabel);
            this.tabPage2.Controls.Add(this.rosAccrMnemonicsLabel);
            this.tabPage2.Controls.Add(this.mvdPrintEditLabel);
            this.tabPage2.Controls.Add(this.mvdPrintLabel);
            this.tabPage2.Controls.Add(this.mvdMnemonicsEditLabel);
            this.tabPage2.Controls.Add(this.mvdMnemonicsLabel);
            this.tabPage2.Controls.Add(this.fnsPrintEditLabel);
            this.tabPage2.Controls.Add(this.fnsPrintLabel);
            this.tabPage2.Controls.Add(this.fnsMnemonicsEditLabel);
            this.tabPage2.Controls.Add(this.fnsMnemonicsLabel);
            this.tabPage2.Controls.Add(this.lbGISGMPServiceUri116);
            this.tabPage2.Controls.Add(this.label60);
            this.tabPage2.Controls.Add(this.lbRosreestrUri);
            this.tabPage2.Controls.Add(this.label58);
            this.tabPage2.Controls.Add(this.lbRosobrUri);
            this.tabPage2.Controls.Add(this.label57);
            this.tabPage2.Controls.Add(this.lbRosaccUri);
            this.tabPage2.Controls.Add(this.label56);
            this.tabPage2.Controls.Add(this.lbMVDUri);
            this.tabPage2.Controls.Add(this.lbFNSUri);
            this.tabPage2.Controls.Add(this.label55);
            this.tabPage2.Controls.Add(this.label54);
            this.tabPage2.Controls.Add(this.label53);
            this.tabPage2.Controls.Add(this.lbGISGMPServiceUri);
            this.tabPage2.Controls.Add(this.label48);
            this.tabPage2.Controls.Add(this.lalelTSPServer);
            this.tabPage2.Controls.Add(this.lbTSPServer);
            this.tabPage2.Controls.Add(this.linkLabelPhotocopyFolderPath);
            this.tabPage2.Controls.Add(this.labelPhotocopyFolderPath);
            this.tabPage2.Controls.Add(this.lbGisgmpBashFinOrgId);
            this.tabPage2.Controls.Add(this.label80);
            this.tabPage2.Controls.Add(this.label69);
            this.tabPage2.Controls.Add(this.label70);
            this.tabPage2.Controls.Add(this.lbServiceVersion);
            this.tabPage2.Controls.Add(this.label68);
            this.tabPage2.Controls.Add(this.lbSMEVServiceUri);
            this.tabPage2.Controls.Add(this.label67);
            this.tabPage2.Controls.Add(this.lbCertDate);
            this.tabPage2.Controls.Add(this.label66);
            this.tabPage2.Controls.Add(this.btnChange);
            this.tabPage2.Controls.Add(this.label72);
            this.tabPage2.Controls.Add(this.lbGISGMPThumbprint);
            this.tabPage2.Controls.Add(this.label71);
            this.tabPage2.Controls.Add(this.lbGISGMPDBPassword);
            this.tabPage2.Controls.Add(this.lbGISGMPDBLogin);
            this.tabPage2.Controls.Add(this.lbGISGMPDBName);
            this.tabPage2.Controls.Add(this.lbGISGMPDBServer);
            this.tabPage2.Controls.Add(this.label65);
            this.tabPage2.Controls.Add(this.label64);
            this.tabPage2.Controls.Add(this.label63);
            this.tabPage2.Controls.Add(this.label62);
            this.tabPage2.Controls.Add(this.label61);
            this.tabPage2.Controls.Add(this.lbGISGMPLogEnabled);
            this.tabPage2.Controls.Add(this.label59);
            this.tabPage2.Controls.Add(this.lbGISGMPSenderIdentifier);
            this.tabPage2.Controls.Add(this.lbGISGMPSenderName);
            this.tabPage2.Controls.Add(this.lbGISGMPSenderMnemonics);
            this.tabPage2.Controls.Add(this.lbGISGMPVersion);
            this.tabPage2.Controls.Add(this.btnReloadGISGMPVersion);
            this.tabPage2.Controls.Add(this.label52);
            this.tabPage2.Controls.Add(this.llGISGMPLogs);
            this.tabPage2.Controls.Add(this.label50);
            this.tabPage2.Controls.Add(this.label49);
            this.tabPage2.Controls.Add(this.label47);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.label44);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(768, 598);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Настройки СМЭВ и ГИС ГМП";
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // lbColPagingGisgmp
            //
            this.lbColPagingGisgmp.AutoSize = true;
            this.lbColPagingGisgmp.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.lbColPagingGisgmp.Location = new System.Drawing.Point(707, 187);
            this.lbColPagingGisgmp.Name = "lbColPagingGisgmp";
            this.lbColPagingGisgmp.Size = new System.Drawing.Size(62, 18);
            this.lbColPagingGisgmp.TabIndex = 459;
            this.lbColPagingGisgmp.Text = "не указан";
            this.lbColPagingGisgmp.UseCompatibleTextRendering = true;
            //
            // lbColPaging
            //
            this.lbColPaging.AutoSize = true;
            this.lbColPaging.Location = new System.Drawing.Point(545, 187);
            this.lbColPaging.Name = "lbColPaging";
            this.lbColPaging.Size = new System.Drawing.Size(161, 18);
            this.lbColPaging.TabIndex = 345;
            this.lbColPaging.Text = "Кол-во загружаемых страниц:";
            this.lbColPaging.UseCompatibleTextRendering = true;
            //
            // lbGisgmpBashFinServiceUri
            //
            this.lbGisgmpBashFinServiceUri.AutoEllipsis = true;
            this.lbGisgmpBashFinServiceUri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbGisgmpBashFinServiceUri.Location = new System.Drawing.Point(125, 549);
            this.lbGisgmpBashFinServiceUri.Name = "lbGisgmpBashFinServiceUri";
            this.lbGisgmpBashFinServiceUri.Size = new System.Drawing.Size(630, 17);
            this.lbGisgmpBashFinServiceUri.TabIndex = 458;
            this.lbGisgmpBashFinServiceUri.TabStop = true;
            this.lbGisgmpBashFinServiceUri.Text = "...";
            //
            // label82
            //
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label82.Location = new System.Drawing.Point(11, 551);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(58, 18);
            this.label82.TabIndex = 457;
            this.label82.Text = "БашФин:";
            this.label82.UseCompatibleTextRendering = true;
            //
            // gisgmpSmev3PrintEditLabel
            //
            this.gisgmpSmev3PrintEditLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.gisgmpSmev3PrintEditLabel.Location = new System.Drawing.Point(138, 442);
            this.gisgmpSmev3PrintEditLabel.Name = "gisgmpSmev3PrintEditLabel";
            this.gisgmpSmev3PrintEditLabel.Size = new System.Drawing.Size(396, 11);
            this.gisgmpSmev3PrintEditLabel.TabIndex = 456;
            this.gisgmpSmev3PrintEditLabel.Text = "не указан";
            this.gisgmpSmev3PrintEditLabel.UseCompatibleTextRendering = true;
            //
            // gisgmpSmev3Label
            //
            this.gisgmpSmev3Label.AutoSize = true;
            this.gisgmpSmev3Label.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.gisgmpSmev3Label.Location = new System.Drawing.Point(10, 440);
            this.gisgmpSmev3Label.Name = "gisgmpSmev3Label";
            this.gisgmpSmev3Label.Size = new System.Drawing.Size(106, 31);
            this.gisgmpSmev3Label.TabIndex = 455;
            this.gisgmpSmev3Label.Text = "Отпечаток \r\nГИС ГМП СМЭВ 3:";
            this.gisgmpSmev3Label.UseCompatibleTextRendering = true;
            //
            // fnsSmev3ThumbprintEdiLabel
            //
            this.fnsSmev3ThumbprintEdiLabel.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.fnsSmev3ThumbprintEdiLabel.Location = new System.Drawing.Point(138, 424);
            this.fnsSmev3ThumbprintEdiLabel.Name = "fnsSmev3ThumbprintEdiLabel";
            this.fnsSmev3ThumbprintEdiLabel.Size = new System.Drawing.Size(396, 11);
            this.fnsSmev3ThumbprintEdiLabel.TabIndex = 454;
            this.fnsSmev3ThumbprintEdiLabel.Text = "не указан";
            this.fnsSmev3ThumbprintEdiLabel.UseCompatibleTextRendering = true;
            //
            // smev3ThumprintLabel
            //
            this.smev3ThumprintLabel.AutoSize = true;
            this.smev3ThumprintLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.smev3ThumprintLabel.Location = new System.Drawing.Point(10, 422);
            this.smev3ThumprintLabel.Name = "smev3ThumprintLabel";
            this.smev3ThumprintLabel.Size = new System.Drawing.Size(117, 18);
            this.smev3ThumprintLabel.TabIndex = 453;
            this.smev3ThumprintLabel.Text = "Отпечаток СМЭВ 3:";
            this.smev3ThumprintLabel.UseCompatibleTextRendering = true;
            //
            // label153
            //
            this.label153.AutoSize = true;
            this.label153.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label153.Location = new System.Drawing.Point(10, 471);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(52, 18);
            this.label153.TabIndex = 452;
            this.label153.Text = "СМЭВ 3:";
            this.label153.UseCompatibleTextRendering = true;
            //
            // lbSmev3Uri
            //
            this.lbSmev3Uri.AutoEllipsis = true;
            this.lbSmev3Uri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbSmev3Uri.Location = new System.Drawing.Point(125, 471);
            this.lbSmev3Uri.Name = "lbSmev3Uri";
            this.lbSmev3Uri.Size = new System.Drawing.Size(636, 17);
            this.lbSmev3Uri.TabIndex = 451;
            this.lbSmev3Uri.TabStop = true;
            this.lbSmev3Uri.Text = "...";
            //
            // rosObrRecipientNameEditLabel
            //
            this.rosObrRecipientNameEditLabel.AutoSize = true;
            this.rosObrRecipientNameEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosObrRecipientNameEditLabel.Location = new System.Drawing.Point(781, 404);
            this.rosObrRecipientNameEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosObrRecipientNameEditLabel.Name = "rosObrRecipientNameEditLabel";
            this.rosObrRecipientNameEditLabel.Size = new System.Drawing.Size(182, 18);
            this.rosObrRecipientNameEditLabel.TabIndex = 450;
            this.rosObrRecipientNameEditLabel.Text = "rosObrRecipientNameEditLabel";
            this.rosObrRecipientNameEditLabel.UseCompatibleTextRendering = true;
            //
            // rosObrRecipientNameLabel
            //
            this.rosObrRecipientNameLabel.AutoSize = true;
            this.rosObrRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosObrRecipientNameLabel.Location = new System.Drawing.Point(781, 387);
            this.rosObrRecipientNameLabel.Name = "rosObrRecipientNameLabel";
            this.rosObrRecipientNameLabel.Size = new System.Drawing.Size(79, 18);
            this.rosObrRecipientNameLabel.TabIndex = 449;
            this.rosObrRecipientNameLabel.Text = "RecipientName";
            this.rosObrRecipientNameLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrRecipientNameEditLabel
            //
            this.rosAccrRecipientNameEditLabel.AutoSize = true;
            this.rosAccrRecipientNameEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosAccrRecipientNameEditLabel.Location = new System.Drawing.Point(791, 366);
            this.rosAccrRecipientNameEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosAccrRecipientNameEditLabel.Name = "rosAccrRecipientNameEditLabel";
            this.rosAccrRecipientNameEditLabel.Size = new System.Drawing.Size(186, 18);
            this.rosAccrRecipientNameEditLabel.TabIndex = 448;
            this.rosAccrRecipientNameEditLabel.Text = "rosAccrRecipientNameEditLabel";
            this.rosAccrRecipientNameEditLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrRecipientNameLabel
            //
            this.rosAccrRecipientNameLabel.AutoSize = true;
            this.rosAccrRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosAccrRecipientNameLabel.Location = new System.Drawing.Point(791, 350);
            this.rosAccrRecipientNameLabel.Name = "rosAccrRecipientNameLabel";
            this.rosAccrRecipientNameLabel.Size = new System.Drawing.Size(79, 18);
            this.rosAccrRecipientNameLabel.TabIndex = 447;
            this.rosAccrRecipientNameLabel.Text = "RecipientName";
            this.rosAccrRecipientNameLabel.UseCompatibleTextRendering = true;
            //
            // rosObrRecipientCodeEditLabel
            //
            this.rosObrRecipientCodeEditLabel.AutoSize = true;
            this.rosObrRecipientCodeEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosObrRecipientCodeEditLabel.Location = new System.Drawing.Point(597, 404);
            this.rosObrRecipientCodeEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosObrRecipientCodeEditLabel.Name = "rosObrRecipientCodeEditLabel";
            this.rosObrRecipientCodeEditLabel.Size = new System.Drawing.Size(178, 18);
            this.rosObrRecipientCodeEditLabel.TabIndex = 446;
            this.rosObrRecipientCodeEditLabel.Text = "rosObrRecipientCodeEditLabel";
            this.rosObrRecipientCodeEditLabel.UseCompatibleTextRendering = true;
            //
            // rosObrRecipientCodeLabel
            //
            this.rosObrRecipientCodeLabel.AutoSize = true;
            this.rosObrRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosObrRecipientCodeLabel.Location = new System.Drawing.Point(599, 387);
            this.rosObrRecipientCodeLabel.Name = "rosObrRecipientCodeLabel";
            this.rosObrRecipientCodeLabel.Size = new System.Drawing.Size(75, 18);
            this.rosObrRecipientCodeLabel.TabIndex = 445;
            this.rosObrRecipientCodeLabel.Text = "RecipientCode";
            this.rosObrRecipientCodeLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrRecipientCodeEditLabel
            //
            this.rosAccrRecipientCodeEditLabel.AutoSize = true;
            this.rosAccrRecipientCodeEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosAccrRecipientCodeEditLabel.Location = new System.Drawing.Point(598, 367);
            this.rosAccrRecipientCodeEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosAccrRecipientCodeEditLabel.Name = "rosAccrRecipientCodeEditLabel";
            this.rosAccrRecipientCodeEditLabel.Size = new System.Drawing.Size(181, 18);
            this.rosAccrRecipientCodeEditLabel.TabIndex = 444;
            this.rosAccrRecipientCodeEditLabel.Text = "rosAccrRecipientCodeEditLabel";
            this.rosAccrRecipientCodeEditLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrRecipientCodeLabel
            //
            this.rosAccrRecipientCodeLabel.AutoSize = true;
            this.rosAccrRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosAccrRecipientCodeLabel.Location = new System.Drawing.Point(598, 350);
            this.rosAccrRecipientCodeLabel.Name = "rosAccrRecipientCodeLabel";
            this.rosAccrRecipientCodeLabel.Size = new System.Drawing.Size(75, 18);
            this.rosAccrRecipientCodeLabel.TabIndex = 443;
            this.rosAccrRecipientCodeLabel.Text = "RecipientCode";
            this.rosAccrRecipientCodeLabel.UseCompatibleTextRendering = true;
            //
            // mvdRecipientNameEdtiLabel
            //
            this.mvdRecipientNameEdtiLabel.AutoSize = true;
            this.mvdRecipientNameEdtiLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.mvdRecipientNameEdtiLabel.Location = new System.Drawing.Point(765, 330);
            this.mvdRecipientNameEdtiLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.mvdRecipientNameEdtiLabel.Name = "mvdRecipientNameEdtiLabel";
            this.mvdRecipientNameEdtiLabel.Size = new System.Drawing.Size(168, 18);
            this.mvdRecipientNameEdtiLabel.TabIndex = 442;
            this.mvdRecipientNameEdtiLabel.Text = "mvdRecipientNameEdtiLabel";
            this.mvdRecipientNameEdtiLabel.UseCompatibleTextRendering = true;
            //
            // mvdRecipientNameLabel
            //
            this.mvdRecipientNameLabel.AutoSize = true;
            this.mvdRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.mvdRecipientNameLabel.Location = new System.Drawing.Point(767, 313);
            this.mvdRecipientNameLabel.Name = "mvdRecipientNameLabel";
            this.mvdRecipientNameLabel.Size = new System.Drawing.Size(79, 18);
            this.mvdRecipientNameLabel.TabIndex = 441;
            this.mvdRecipientNameLabel.Text = "RecipientName";
            this.mvdRecipientNameLabel.UseCompatibleTextRendering = true;
            //
            // fnsRecipientNameEditLabel
            //
            this.fnsRecipientNameEditLabel.AutoSize = true;
            this.fnsRecipientNameEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.fnsRecipientNameEditLabel.Location = new System.Drawing.Point(744, 295);
            this.fnsRecipientNameEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.fnsRecipientNameEditLabel.Name = "fnsRecipientNameEditLabel";
            this.fnsRecipientNameEditLabel.Size = new System.Drawing.Size(161, 18);
            this.fnsRecipientNameEditLabel.TabIndex = 440;
            this.fnsRecipientNameEditLabel.Text = "fnsRecipientNameEditLabel";
            this.fnsRecipientNameEditLabel.UseCompatibleTextRendering = true;
            //
            // fnsRecipientNameLabel
            //
            this.fnsRecipientNameLabel.AutoSize = true;
            this.fnsRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.fnsRecipientNameLabel.Location = new System.Drawing.Point(744, 278);
            this.fnsRecipientNameLabel.Name = "fnsRecipientNameLabel";
            this.fnsRecipientNameLabel.Size = new System.Drawing.Size(79, 18);
            this.fnsRecipientNameLabel.TabIndex = 439;
            this.fnsRecipientNameLabel.Text = "RecipientName";
            this.fnsRecipientNameLabel.UseCompatibleTextRendering = true;
            //
            // mvdRecipientCodeEditLabel
            //
            this.mvdRecipientCodeEditLabel.AutoSize = true;
            this.mvdRecipientCodeEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.mvdRecipientCodeEditLabel.Location = new System.Drawing.Point(598, 330);
            this.mvdRecipientCodeEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.mvdRecipientCodeEditLabel.Name = "mvdRecipientCodeEditLabel";
            this.mvdRecipientCodeEditLabel.Size = new System.Drawing.Size(163, 18);
            this.mvdRecipientCodeEditLabel.TabIndex = 438;
            this.mvdRecipientCodeEditLabel.Text = "mvdRecipientCodeEditLabel";
            this.mvdRecipientCodeEditLabel.UseCompatibleTextRendering = true;
            //
            // mvdRecipientCodeLabel
            //
            this.mvdRecipientCodeLabel.AutoSize = true;
            this.mvdRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.mvdRecipientCodeLabel.Location = new System.Drawing.Point(598, 313);
            this.mvdRecipientCodeLabel.Name = "mvdRecipientCodeLabel";
            this.mvdRecipientCodeLabel.Size = new System.Drawing.Size(75, 18);
            this.mvdRecipientCodeLabel.TabIndex = 437;
            this.mvdRecipientCodeLabel.Text = "RecipientCode";
            this.mvdRecipientCodeLabel.UseCompatibleTextRendering = true;
            //
            // fnsRecipientCodeEditLabel
            //
            this.fnsRecipientCodeEditLabel.AutoSize = true;
            this.fnsRecipientCodeEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.fnsRecipientCodeEditLabel.Location = new System.Drawing.Point(598, 295);
            this.fnsRecipientCodeEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.fnsRecipientCodeEditLabel.Name = "fnsRecipientCodeEditLabel";
            this.fnsRecipientCodeEditLabel.Size = new System.Drawing.Size(134, 18);
            this.fnsRecipientCodeEditLabel.TabIndex = 436;
            this.fnsRecipientCodeEditLabel.Text = "fnsRecipientCodeLabel";
            this.fnsRecipientCodeEditLabel.UseCompatibleTextRendering = true;
            //
            // fnsRecipientCodeLabel
            //
            this.fnsRecipientCodeLabel.AutoSize = true;
            this.fnsRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.fnsRecipientCodeLabel.Location = new System.Drawing.Point(598, 278);
            this.fnsRecipientCodeLabel.Name = "fnsRecipientCodeLabel";
            this.fnsRecipientCodeLabel.Size = new System.Drawing.Size(75, 18);
            this.fnsRecipientCodeLabel.TabIndex = 435;
            this.fnsRecipientCodeLabel.Text = "RecipientCode";
            this.fnsRecipientCodeLabel.UseCompatibleTextRendering = true;
            //
            // rosObrPrintEditLabel
            //
            this.rosObrPrintEditLabel.AutoSize = true;
            this.rosObrPrintEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosObrPrintEditLabel.Location = new System.Drawing.Point(280, 405);
            this.rosObrPrintEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosObrPrintEditLabel.Name = "rosObrPrintEditLabel";
            this.rosObrPrintEditLabel.Size = new System.Drawing.Size(100, 18);
            this.rosObrPrintEditLabel.TabIndex = 434;
            this.rosObrPrintEditLabel.Text = "не указан";
            this.rosObrPrintEditLabel.UseCompatibleTextRendering = true;
            //
            // rosObrPrintLabel
            //
            this.rosObrPrintLabel.AutoSize = true;
            this.rosObrPrintLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosObrPrintLabel.Location = new System.Drawing.Point(188, 405);
            this.rosObrPrintLabel.Name = "rosObrPrintLabel";
            this.rosObrPrintLabel.Size = new System.Drawing.Size(89, 18);
            this.rosObrPrintLabel.TabIndex = 433;
            this.rosObrPrintLabel.Text = "Отпечаток ЭЦП:";
            this.rosObrPrintLabel.UseCompatibleTextRendering = true;
            //
            // rosObrMnemonicsEditLabel
            //
            this.rosObrMnemonicsEditLabel.AutoSize = true;
            this.rosObrMnemonicsEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosObrMnemonicsEditLabel.Location = new System.Drawing.Point(103, 405);
            this.rosObrMnemonicsEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosObrMnemonicsEditLabel.Name = "rosObrMnemonicsEditLabel";
            this.rosObrMnemonicsEditLabel.Size = new System.Drawing.Size(100, 18);
            this.rosObrMnemonicsEditLabel.TabIndex = 432;
            this.rosObrMnemonicsEditLabel.Text = "не указана";
            this.rosObrMnemonicsEditLabel.UseCompatibleTextRendering = true;
            //
            // rosObrMnemonicsLabel
            //
            this.rosObrMnemonicsLabel.AutoSize = true;
            this.rosObrMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosObrMnemonicsLabel.Location = new System.Drawing.Point(16, 405);
            this.rosObrMnemonicsLabel.Name = "rosObrMnemonicsLabel";
            this.rosObrMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.rosObrMnemonicsLabel.TabIndex = 431;
            this.rosObrMnemonicsLabel.Text = "Мнемоника ИС:";
            this.rosObrMnemonicsLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrPrintEditLabel
            //
            this.rosAccrPrintEditLabel.AutoSize = true;
            this.rosAccrPrintEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosAccrPrintEditLabel.Location = new System.Drawing.Point(280, 368);
            this.rosAccrPrintEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosAccrPrintEditLabel.Name = "rosAccrPrintEditLabel";
            this.rosAccrPrintEditLabel.Size = new System.Drawing.Size(100, 18);
            this.rosAccrPrintEditLabel.TabIndex = 430;
            this.rosAccrPrintEditLabel.Text = "не указан";
            this.rosAccrPrintEditLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrPrintLabel
            //
            this.rosAccrPrintLabel.AutoSize = true;
            this.rosAccrPrintLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosAccrPrintLabel.Location = new System.Drawing.Point(188, 368);
            this.rosAccrPrintLabel.Name = "rosAccrPrintLabel";
            this.rosAccrPrintLabel.Size = new System.Drawing.Size(89, 18);
            this.rosAccrPrintLabel.TabIndex = 429;
            this.rosAccrPrintLabel.Text = "Отпечаток ЭЦП:";
            this.rosAccrPrintLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrMnemonicsEditLabel
            //
            this.rosAccrMnemonicsEditLabel.AutoSize = true;
            this.rosAccrMnemonicsEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.rosAccrMnemonicsEditLabel.Location = new System.Drawing.Point(103, 368);
            this.rosAccrMnemonicsEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.rosAccrMnemonicsEditLabel.Name = "rosAccrMnemonicsEditLabel";
            this.rosAccrMnemonicsEditLabel.Size = new System.Drawing.Size(100, 18);
            this.rosAccrMnemonicsEditLabel.TabIndex = 428;
            this.rosAccrMnemonicsEditLabel.Text = "не указана";
            this.rosAccrMnemonicsEditLabel.UseCompatibleTextRendering = true;
            //
            // rosAccrMnemonicsLabel
            //
            this.rosAccrMnemonicsLabel.AutoSize = true;
            this.rosAccrMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.rosAccrMnemonicsLabel.Location = new System.Drawing.Point(16, 368);
            this.rosAccrMnemonicsLabel.Name = "rosAccrMnemonicsLabel";
            this.rosAccrMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.rosAccrMnemonicsLabel.TabIndex = 427;
            this.rosAccrMnemonicsLabel.Text = "Мнемоника ИС:";
            this.rosAccrMnemonicsLabel.UseCompatibleTextRendering = true;
            //
            // mvdPrintEditLabel
            //
            this.mvdPrintEditLabel.AutoSize = true;
            this.mvdPrintEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.mvdPrintEditLabel.Location = new System.Drawing.Point(280, 331);
            this.mvdPrintEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.mvdPrintEditLabel.Name = "mvdPrintEditLabel";
            this.mvdPrintEditLabel.Size = new System.Drawing.Size(100, 18);
            this.mvdPrintEditLabel.TabIndex = 426;
            this.mvdPrintEditLabel.Text = "не указан";
            this.mvdPrintEditLabel.UseCompatibleTextRendering = true;
            //
            // mvdPrintLabel
            //
            this.mvdPrintLabel.AutoSize = true;
            this.mvdPrintLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.mvdPrintLabel.Location = new System.Drawing.Point(188, 331);
            this.mvdPrintLabel.Name = "mvdPrintLabel";
            this.mvdPrintLabel.Size = new System.Drawing.Size(89, 18);
            this.mvdPrintLabel.TabIndex = 425;
            this.mvdPrintLabel.Text = "Отпечаток ЭЦП:";
            this.mvdPrintLabel.UseCompatibleTextRendering = true;
            //
            // mvdMnemonicsEditLabel
            //
            this.mvdMnemonicsEditLabel.AutoSize = true;
            this.mvdMnemonicsEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.mvdMnemonicsEditLabel.Location = new System.Drawing.Point(103, 332);
            this.mvdMnemonicsEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.mvdMnemonicsEditLabel.Name = "mvdMnemonicsEditLabel";
            this.mvdMnemonicsEditLabel.Size = new System.Drawing.Size(100, 18);
            this.mvdMnemonicsEditLabel.TabIndex = 424;
            this.mvdMnemonicsEditLabel.Text = "не указана";
            this.mvdMnemonicsEditLabel.UseCompatibleTextRendering = true;
            //
            // mvdMnemonicsLabel
            //
            this.mvdMnemonicsLabel.AutoSize = true;
            this.mvdMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.mvdMnemonicsLabel.Location = new System.Drawing.Point(16, 332);
            this.mvdMnemonicsLabel.Name = "mvdMnemonicsLabel";
            this.mvdMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.mvdMnemonicsLabel.TabIndex = 423;
            this.mvdMnemonicsLabel.Text = "Мнемоника ИС:";
            this.mvdMnemonicsLabel.UseCompatibleTextRendering = true;
            //
            // fnsPrintEditLabel
            //
            this.fnsPrintEditLabel.AutoSize = true;
            this.fnsPrintEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.fnsPrintEditLabel.Location = new System.Drawing.Point(280, 296);
            this.fnsPrintEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.fnsPrintEditLabel.Name = "fnsPrintEditLabel";
            this.fnsPrintEditLabel.Size = new System.Drawing.Size(100, 18);
            this.fnsPrintEditLabel.TabIndex = 422;
            this.fnsPrintEditLabel.Text = "не указан";
            this.fnsPrintEditLabel.UseCompatibleTextRendering = true;
            //
            // fnsPrintLabel
            //
            this.fnsPrintLabel.AutoSize = true;
            this.fnsPrintLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.fnsPrintLabel.Location = new System.Drawing.Point(188, 296);
            this.fnsPrintLabel.Name = "fnsPrintLabel";
            this.fnsPrintLabel.Size = new System.Drawing.Size(89, 18);
            this.fnsPrintLabel.TabIndex = 421;
            this.fnsPrintLabel.Text = "Отпечаток ЭЦП:";
            this.fnsPrintLabel.UseCompatibleTextRendering = true;
            //
            // fnsMnemonicsEditLabel
            //
            this.fnsMnemonicsEditLabel.AutoSize = true;
            this.fnsMnemonicsEditLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.fnsMnemonicsEditLabel.Location = new System.Drawing.Point(103, 296);
            this.fnsMnemonicsEditLabel.MinimumSize = new System.Drawing.Size(100, 0);
            this.fnsMnemonicsEditLabel.Name = "fnsMnemonicsEditLabel";
            this.fnsMnemonicsEditLabel.Size = new System.Drawing.Size(100, 18);
            this.fnsMnemonicsEditLabel.TabIndex = 420;
            this.fnsMnemonicsEditLabel.Text = "не указана";
            this.fnsMnemonicsEditLabel.UseCompatibleTextRendering = true;
            //
            // fnsMnemonicsLabel
            //
            this.fnsMnemonicsLabel.AutoSize = true;
            this.fnsMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Italic);
            this.fnsMnemonicsLabel.Location = new System.Drawing.Point(16, 296);
            this.fnsMnemonicsLabel.Name = "fnsMnemonicsLabel";
            this.fnsMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.fnsMnemonicsLabel.TabIndex = 419;
            this.fnsMnemonicsLabel.Text = "Мнемоника ИС:";
            this.fnsMnemonicsLabel.UseCompatibleTextRendering = true;
            //
            // lbGISGMPServiceUri116
            //
            this.lbGISGMPServiceUri116.AutoEllipsis = true;
            this.lbGISGMPServiceUri116.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbGISGMPServiceUri116.Location = new System.Drawing.Point(125, 530);
            this.lbGISGMPServiceUri116.Name = "lbGISGMPServiceUri116";
            this.lbGISGMPServiceUri116.Size = new System.Drawing.Size(630, 17);
            this.lbGISGMPServiceUri116.TabIndex = 418;
            this.lbGISGMPServiceUri116.TabStop = true;
            this.lbGISGMPServiceUri116.Text = "...";
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label60.Location = new System.Drawing.Point(11, 509);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(88, 18);
            this.label60.TabIndex = 417;
            this.label60.Text = "ГИС ГМП 1.15:";
            this.label60.UseCompatibleTextRendering = true;
            //
            // lbRosreestrUri
            //
            this.lbRosreestrUri.AutoEllipsis = true;
            this.lbRosreestrUri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbRosreestrUri.Location = new System.Drawing.Point(125, 489);
            this.lbRosreestrUri.Name = "lbRosreestrUri";
            this.lbRosreestrUri.Size = new System.Drawing.Size(630, 17);
            this.lbRosreestrUri.TabIndex = 416;
            this.lbRosreestrUri.TabStop = true;
            this.lbRosreestrUri.Text = "...";
            //
            // label58
            //
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label58.Location = new System.Drawing.Point(11, 489);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(68, 18);
            this.label58.TabIndex = 415;
            this.label58.Text = "Росреестр:";
            this.label58.UseCompatibleTextRendering = true;
            //
            // lbRosobrUri
            //
            this.lbRosobrUri.AutoEllipsis = true;
            this.lbRosobrUri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbRosobrUri.Location = new System.Drawing.Point(154, 384);
            this.lbRosobrUri.Name = "lbRosobrUri";
            this.lbRosobrUri.Size = new System.Drawing.Size(636, 17);
            this.lbRosobrUri.TabIndex = 414;
            this.lbRosobrUri.TabStop = true;
            this.lbRosobrUri.Text = "...";
            //
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label57.Location = new System.Drawing.Point(10, 386);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(145, 18);
            this.label57.TabIndex = 413;
            this.label57.Text = "Рособрнадзор (СМЭВ2):";
            this.label57.UseCompatibleTextRendering = true;
            //
            // lbRosaccUri
            //
            this.lbRosaccUri.AutoEllipsis = true;
            this.lbRosaccUri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbRosaccUri.Location = new System.Drawing.Point(175, 349);
            this.lbRosaccUri.Name = "lbRosaccUri";
            this.lbRosaccUri.Size = new System.Drawing.Size(636, 17);
            this.lbRosaccUri.TabIndex = 412;
            this.lbRosaccUri.TabStop = true;
            this.lbRosaccUri.Text = "...";
            //
            // label56
            //
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
            this.label56.Location = new System.Drawing.Point(10, 350);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(166, 18);
            this.label56.TabIndex = 411;
            this.label56.Text = "Росаккредитация (СМЭВ2):";
            this.label56.UseCompatibleTextRendering = true;
            //
            // lbMVDUri
            //
            this.lbMVDUri.AutoEllipsis = true;
            this.lbMVDUri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbMVDUri.Location = new System.Drawing.Point(123, 314);
            this.lbMVDUri.Name = "lbMVDUri";
            this.lbMVDUri.Size = new System.Drawing.Size(636, 17);
            this.lbMVDUri.TabIndex = 410;
            this.lbMVDUri.TabStop = true;
            this.lbMVDUri.Text = "...";
            //
            // lbFNSUri
            //
            this.lbFNSUri.AutoEllipsis = true;
            this.lbFNSUri.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lbFNSUri.Location = new System.Drawing.Point(123, 278);
            this.lbFNSUri.Name = "lbFNSUri";
            this.lbFNSUri.Size = new System.Drawing.Size(636, 17);
            this.lbFNSUri.TabIndex = 409;
            this.lbFNSUri.TabStop = true;
            this.lbFNSUri.Text = "...";
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label55.Location = new System.Drawing.Point(10, 260);
            this.label55.Name = "label55";
        }

        #endregion
    }
}
