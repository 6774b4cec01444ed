namespace IxvoDex
{
    partial class SMEVServiceSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMEVServiceSettingsForm));
            this.label71 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.edGISGMPSenderMnemonics = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPSenderIdentifier = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPDBPassword = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPDBLogin = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPDBName = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPDBServer = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPSenderName = new DevExpress.XtraEditors.TextEdit();
            this.llGISGMPLogs = new System.Windows.Forms.LinkLabel();
            this.label50 = new System.Windows.Forms.Label();
            this.cbGISGMPLogEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.edGISGMPThumbprint = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.edGISGMPBashFinOrgId = new DevExpress.XtraEditors.TextEdit();
            this.linkLabelPhotocopyFolderPath = new System.Windows.Forms.LinkLabel();
            this.labelPhotocopyFolderPath = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.edGISGMPThumbprintReplace = new DevExpress.XtraEditors.ButtonEdit();
            this.btnSendNewCertificateGISGMP = new DevExpress.XtraEditors.SimpleButton();
            this.check1165 = new DevExpress.XtraEditors.CheckEdit();
            this.edTSPServer = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.check201 = new DevExpress.XtraEditors.CheckEdit();
            this.check1166 = new DevExpress.XtraEditors.CheckEdit();
            this.check1167 = new DevExpress.XtraEditors.CheckEdit();
            this.check21 = new DevExpress.XtraEditors.CheckEdit();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.gisgmpSmev3NoteLabel = new System.Windows.Forms.Label();
            this.gisgmpSmev3EcpEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.gisgmpSmev3Label = new System.Windows.Forms.Label();
            this.smev3ThumprintLabel = new System.Windows.Forms.Label();
            this.smev3uriLabel = new System.Windows.Forms.Label();
            this.edGISGMPBashFinUri = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.rosobrRecipientNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.edGISGMPServiceUri116 = new DevExpress.XtraEditors.TextEdit();
            this.rosobrRecipientNameLabel = new System.Windows.Forms.Label();
            this.edGISGMPServiceUri = new DevExpress.XtraEditors.TextEdit();
            this.edRosreestrUri = new DevExpress.XtraEditors.TextEdit();
            this.rosobrRecipientCodeEdit = new DevExpress.XtraEditors.TextEdit();
            this.label60 = new System.Windows.Forms.Label();
            this.rosobrRecipientCodeLabel = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.rosObrEcpLabel = new System.Windows.Forms.Label();
            this.rosobrMnemonicsLabel = new System.Windows.Forms.Label();
            this.rosObrEcpEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.rosObrMnemonicsEdit = new DevExpress.XtraEditors.TextEdit();
            this.edRosobrUri = new DevExpress.XtraEditors.TextEdit();
            this.label57 = new System.Windows.Forms.Label();
            this.rbRosobrSmev3 = new DevExpress.XtraEditors.CheckEdit();
            this.rbRosobrSmev2 = new DevExpress.XtraEditors.CheckEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.edSmev3Uri = new DevExpress.XtraEditors.TextEdit();
            this.rbRosAccSmev3 = new DevExpress.XtraEditors.CheckEdit();
            this.rbRosAccSmev2 = new DevExpress.XtraEditors.CheckEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.rosAccRecipientNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.rosAccRecipientNameLabel = new System.Windows.Forms.Label();
            this.rosAccRecipientCodeEdit = new DevExpress.XtraEditors.TextEdit();
            this.rosAccRecipientCodeLabel = new System.Windows.Forms.Label();
            this.rosAccEcpEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.rosaccEcpLabel = new System.Windows.Forms.Label();
            this.rosAccMnemonicsEdit = new DevExpress.XtraEditors.TextEdit();
            this.rosaccMnemonicsLabel = new System.Windows.Forms.Label();
            this.edRosaccUri = new DevExpress.XtraEditors.TextEdit();
            this.label56 = new System.Windows.Forms.Label();
            this.rbMvdSmev3 = new DevExpress.XtraEditors.CheckEdit();
            this.rbMvdSmev2 = new DevExpress.XtraEditors.CheckEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.mvdRecipientNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.fnsSmev3EcpEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.mvdRecipientNameLabel = new System.Windows.Forms.Label();
            this.mvdRecipientCodeEdit = new DevExpress.XtraEditors.TextEdit();
            this.mvdRecipientCodeLabel = new System.Windows.Forms.Label();
            this.mvdEcpEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.mvdEcpLabel = new System.Windows.Forms.Label();
            this.mvdMnemonicsEdit = new DevExpress.XtraEditors.TextEdit();
            this.mvdMnemonicsLabel = new System.Windows.Forms.Label();
            this.edMVDUri = new DevExpress.XtraEditors.TextEdit();
            this.label53 = new System.Windows.Forms.Label();
            this.rbFnsSmev3 = new DevExpress.XtraEditors.CheckEdit();
            this.rbFnsSmev2 = new DevExpress.XtraEditors.CheckEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.fnsRecipientNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.fnsRecipientNameLabel = new System.Windows.Forms.Label();
            this.fnsRecipientCodeEdit = new DevExpress.XtraEditors.TextEdit();
            this.fnsRecipientCodeLabel = new System.Windows.Forms.Label();
            this.fnsEcpEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.fnsEcpLabel = new System.Windows.Forms.Label();
            this.fnsMnemonicsEdit = new DevExpress.XtraEditors.TextEdit();
            this.fnsMnemonicsLabel = new System.Windows.Forms.Label();
            this.edFNSUri = new DevExpress.XtraEditors.TextEdit();
            this.label54 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.colPaging = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPSenderMnemonics.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPSenderIdentifier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPSenderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGISGMPLogEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPThumbprint.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPBashFinOrgId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPThumbprintReplace.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check1165.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTSPServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check201.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check1166.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check1167.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check21.Properties)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gisgmpSmev3EcpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPBashFinUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosobrRecipientNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPServiceUri116.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPServiceUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRosreestrUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosobrRecipientCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosObrEcpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosObrMnemonicsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRosobrUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosobrSmev3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosobrSmev2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSmev3Uri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosAccSmev3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosAccSmev2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccRecipientNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccRecipientCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccEcpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccMnemonicsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRosaccUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMvdSmev3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMvdSmev2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdRecipientNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsSmev3EcpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdRecipientCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdEcpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdMnemonicsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMVDUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFnsSmev3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFnsSmev2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsRecipientNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsRecipientCodeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsEcpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsMnemonicsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFNSUri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colPaging.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Location = new System.Drawing.Point(12, 87);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(89, 18);
            this.label71.TabIndex = 226;
            this.label71.Text = "Отпечаток ЭЦП:";
            this.label71.UseCompatibleTextRendering = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(352, 114);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(64, 18);
            this.label65.TabIndex = 225;
            this.label65.Text = "Пароль БД:";
            this.label65.UseCompatibleTextRendering = true;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(352, 88);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(57, 18);
            this.label64.TabIndex = 224;
            this.label64.Text = "Логин БД:";
            this.label64.UseCompatibleTextRendering = true;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(352, 62);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(74, 18);
            this.label63.TabIndex = 223;
            this.label63.Text = "База данных:";
            this.label63.UseCompatibleTextRendering = true;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(352, 36);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(63, 18);
            this.label62.TabIndex = 222;
            this.label62.Text = "Сервер БД:";
            this.label62.UseCompatibleTextRendering = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label61.Location = new System.Drawing.Point(352, 12);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(142, 19);
            this.label61.TabIndex = 221;
            this.label61.Text = "База данных сервиса";
            this.label61.UseCompatibleTextRendering = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(12, 138);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(76, 18);
            this.label59.TabIndex = 220;
            this.label59.Text = "Логирование:";
            this.label59.UseCompatibleTextRendering = true;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label52.Location = new System.Drawing.Point(12, 12);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(113, 19);
            this.label52.TabIndex = 219;
            this.label52.Text = "Настройки СМЭВ";
            this.label52.UseCompatibleTextRendering = true;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(12, 60);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(102, 18);
            this.label49.TabIndex = 217;
            this.label49.Text = "Наименование ИС:";
            this.label49.UseCompatibleTextRendering = true;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(12, 34);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(85, 18);
            this.label46.TabIndex = 216;
            this.label46.Text = "Мнемоника ИС:";
            this.label46.UseCompatibleTextRendering = true;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label72.Location = new System.Drawing.Point(581, 12);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(60, 19);
            this.label72.TabIndex = 236;
            this.label72.Text = "ГИС ГМП";
            this.label72.UseCompatibleTextRendering = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label55.Location = new System.Drawing.Point(12, 209);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(152, 19);
            this.label55.TabIndex = 232;
            this.label55.Text = "Адреса сервисов СМЭВ";
            this.label55.UseCompatibleTextRendering = true;
            this.label55.Click += new System.EventHandler(this.label55_Click);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(581, 80);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(133, 18);
            this.label47.TabIndex = 228;
            this.label47.Text = "Код участника ГИС ГМП:";
            this.label47.UseCompatibleTextRendering = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(581, 36);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(94, 18);
            this.label44.TabIndex = 227;
            this.label44.Text = "Версия ГИС ГМП:";
            this.label44.UseCompatibleTextRendering = true;
            this.label44.Visible = false;
            // 
            // edGISGMPSenderMnemonics
            // 
            this.edGISGMPSenderMnemonics.Location = new System.Drawing.Point(120, 33);
            this.edGISGMPSenderMnemonics.Name = "edGISGMPSenderMnemonics";
            this.edGISGMPSenderMnemonics.Size = new System.Drawing.Size(218, 20);
            this.edGISGMPSenderMnemonics.TabIndex = 238;
            // 
            // edGISGMPSenderIdentifier
            // 
            this.edGISGMPSenderIdentifier.Location = new System.Drawing.Point(732, 77);
            this.edGISGMPSenderIdentifier.Name = "edGISGMPSenderIdentifier";
            this.edGISGMPSenderIdentifier.Size = new System.Drawing.Size(113, 20);
            this.edGISGMPSenderIdentifier.TabIndex = 246;
            // 
            // edGISGMPDBPassword
            // 
            this.edGISGMPDBPassword.Location = new System.Drawing.Point(428, 111);
            this.edGISGMPDBPassword.Name = "edGISGMPDBPassword";
            this.edGISGMPDBPassword.Size = new System.Drawing.Size(141, 20);
            this.edGISGMPDBPassword.TabIndex = 247;
            // 
            // edGISGMPDBLogin
            // 
            this.edGISGMPDBLogin.Location = new System.Drawing.Point(428, 85);
            this.edGISGMPDBLogin.Name = "edGISGMPDBLogin";
            this.edGISGMPDBLogin.Size = new System.Drawing.Size(141, 20);
            this.edGISGMPDBLogin.TabIndex = 248;
            // 
            // edGISGMPDBName
            // 
            this.edGISGMPDBName.Location = new System.Drawing.Point(428, 59);
            this.edGISGMPDBName.Name = "edGISGMPDBName";
            this.edGISGMPDBName.Size = new System.Drawing.Size(141, 20);
            this.edGISGMPDBName.TabIndex = 249;
            // 
            // edGISGMPDBServer
            // 
            this.edGISGMPDBServer.Location = new System.Drawing.Point(427, 33);
            this.edGISGMPDBServer.Name = "edGISGMPDBServer";
            this.edGISGMPDBServer.Size = new System.Drawing.Size(141, 20);
            this.edGISGMPDBServer.TabIndex = 250;
            // 
            // edGISGMPSenderName
            // 
            this.edGISGMPSenderName.Location = new System.Drawing.Point(120, 59);
            this.edGISGMPSenderName.Name = "edGISGMPSenderName";
            this.edGISGMPSenderName.Size = new System.Drawing.Size(218, 20);
            this.edGISGMPSenderName.TabIndex = 253;
            // 
            // llGISGMPLogs
            // 
            this.llGISGMPLogs.AutoEllipsis = true;
            this.llGISGMPLogs.Font = new System.Drawing.Font("Tahoma", 7F);
            this.llGISGMPLogs.Location = new System.Drawing.Point(120, 162);
            this.llGISGMPLogs.Name = "llGISGMPLogs";
            this.llGISGMPLogs.Size = new System.Drawing.Size(216, 13);
            this.llGISGMPLogs.TabIndex = 256;
            this.llGISGMPLogs.TabStop = true;
            this.llGISGMPLogs.Text = "...";
            this.llGISGMPLogs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUri_LinkClicked);
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(12, 160);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(75, 18);
            this.label50.TabIndex = 218;
            this.label50.Text = "Путь к логам:";
            this.label50.UseCompatibleTextRendering = true;
            // 
            // cbGISGMPLogEnabled
            // 
            this.cbGISGMPLogEnabled.Location = new System.Drawing.Point(117, 137);
            this.cbGISGMPLogEnabled.Name = "cbGISGMPLogEnabled";
            this.cbGISGMPLogEnabled.Properties.Caption = "";
            this.cbGISGMPLogEnabled.Size = new System.Drawing.Size(22, 19);
            this.cbGISGMPLogEnabled.TabIndex = 257;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(820, 657);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 258;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // edGISGMPThumbprint
            // 
            this.edGISGMPThumbprint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edGISGMPThumbprint.Location = new System.Drawing.Point(119, 85);
            this.edGISGMPThumbprint.Name = "edGISGMPThumbprint";
            this.edGISGMPThumbprint.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edGISGMPThumbprint.Size = new System.Drawing.Size(219, 20);
            this.edGISGMPThumbprint.TabIndex = 259;
            this.edGISGMPThumbprint.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edGISGMPThumbprint_ButtonClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(581, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(143, 18);
            this.label2.TabIndex = 262;
            this.label2.Text = "Код организации БашФин:";
            this.label2.UseCompatibleTextRendering = true;
            // 
            // edGISGMPBashFinOrgId
            // 
            this.edGISGMPBashFinOrgId.Location = new System.Drawing.Point(732, 103);
            this.edGISGMPBashFinOrgId.Name = "edGISGMPBashFinOrgId";
            this.edGISGMPBashFinOrgId.Size = new System.Drawing.Size(113, 20);
            this.edGISGMPBashFinOrgId.TabIndex = 263;
            // 
            // linkLabelPhotocopyFolderPath
            // 
            this.linkLabelPhotocopyFolderPath.AutoEllipsis = true;
            this.linkLabelPhotocopyFolderPath.Font = new System.Drawing.Font("Tahoma", 7F);
            this.linkLabelPhotocopyFolderPath.Location = new System.Drawing.Point(174, 183);
            this.linkLabelPhotocopyFolderPath.Name = "linkLabelPhotocopyFolderPath";
            this.linkLabelPhotocopyFolderPath.Size = new System.Drawing.Size(394, 13);
            this.linkLabelPhotocopyFolderPath.TabIndex = 310;
            this.linkLabelPhotocopyFolderPath.TabStop = true;
            this.linkLabelPhotocopyFolderPath.Text = "...";
            this.linkLabelPhotocopyFolderPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPhotocopyFolderPath_LinkClicked);
            // 
            // labelPhotocopyFolderPath
            // 
            this.labelPhotocopyFolderPath.AutoSize = true;
            this.labelPhotocopyFolderPath.Location = new System.Drawing.Point(12, 181);
            this.labelPhotocopyFolderPath.Name = "labelPhotocopyFolderPath";
            this.labelPhotocopyFolderPath.Size = new System.Drawing.Size(156, 18);
            this.labelPhotocopyFolderPath.TabIndex = 309;
            this.labelPhotocopyFolderPath.Text = "Путь к папке с документами:";
            this.labelPhotocopyFolderPath.UseCompatibleTextRendering = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label7.Location = new System.Drawing.Point(581, 154);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(153, 19);
            this.label7.TabIndex = 332;
            this.label7.Text = "Замена ЭЦП в ГИС ГМП";
            this.label7.UseCompatibleTextRendering = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(581, 180);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(30, 18);
            this.label8.TabIndex = 333;
            this.label8.Text = "ЭЦП:";
            this.label8.UseCompatibleTextRendering = true;
            // 
            // edGISGMPThumbprintReplace
            // 
            this.edGISGMPThumbprintReplace.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.edGISGMPThumbprintReplace.Location = new System.Drawing.Point(617, 176);
            this.edGISGMPThumbprintReplace.Name = "edGISGMPThumbprintReplace";
            this.edGISGMPThumbprintReplace.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edGISGMPThumbprintReplace.Size = new System.Drawing.Size(219, 20);
            this.edGISGMPThumbprintReplace.TabIndex = 334;
            this.edGISGMPThumbprintReplace.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edGISGMPThumbprintReplace_ButtonClick);
            // 
            // btnSendNewCertificateGISGMP
            // 
            this.btnSendNewCertificateGISGMP.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnSendNewCertificateGISGMP.Location = new System.Drawing.Point(581, 202);
            this.btnSendNewCertificateGISGMP.Name = "btnSendNewCertificateGISGMP";
            this.btnSendNewCertificateGISGMP.Size = new System.Drawing.Size(184, 24);
            this.btnSendNewCertificateGISGMP.TabIndex = 335;
            this.btnSendNewCertificateGISGMP.Text = "Отправить запрос на смену ЭЦП";
            this.btnSendNewCertificateGISGMP.Click += new System.EventHandler(this.btnSendNewCertificateGISGMP_Click);
            // 
            // check1165
            // 
            this.check1165.Location = new System.Drawing.Point(673, 34);
            this.check1165.Name = "check1165";
            this.check1165.Properties.Caption = "1.16.5";
            this.check1165.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.check1165.Properties.RadioGroupIndex = 1;
            this.check1165.Size = new System.Drawing.Size(54, 19);
            this.check1165.TabIndex = 336;
            this.check1165.TabStop = false;
            this.check1165.Visible = false;
            this.check1165.CheckedChanged += new System.EventHandler(this.check1165_CheckedChanged);
            // 
            // edTSPServer
            // 
            this.edTSPServer.Location = new System.Drawing.Point(119, 111);
            this.edTSPServer.Name = "edTSPServer";
            this.edTSPServer.Size = new System.Drawing.Size(218, 20);
            this.edTSPServer.TabIndex = 338;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(11, 114);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(107, 18);
            this.label12.TabIndex = 337;
            this.label12.Text = "Адрес TSP-сервера:";
            this.label12.UseCompatibleTextRendering = true;
            // 
            // check201
            // 
            this.check201.Location = new System.Drawing.Point(851, 34);
            this.check201.Name = "check201";
            this.check201.Properties.Caption = "2.0.1";
            this.check201.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.check201.Properties.RadioGroupIndex = 1;
            this.check201.Size = new System.Drawing.Size(54, 19);
            this.check201.TabIndex = 339;
            this.check201.TabStop = false;
            this.check201.Visible = false;
            // 
            // check1166
            // 
            this.check1166.EditValue = true;
            this.check1166.Location = new System.Drawing.Point(731, 34);
            this.check1166.Name = "check1166";
            this.check1166.Properties.Caption = "1.16.6";
            this.check1166.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.check1166.Properties.RadioGroupIndex = 1;
            this.check1166.Size = new System.Drawing.Size(54, 19);
            this.check1166.TabIndex = 340;
            this.check1166.Visible = false;
            // 
            // check1167
            // 
            this.check1167.Location = new System.Drawing.Point(789, 34);
            this.check1167.Name = "check1167";
            this.check1167.Properties.Caption = "1.16.7";
            this.check1167.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.check1167.Properties.RadioGroupIndex = 1;
            this.check1167.Size = new System.Drawing.Size(54, 19);
            this.check1167.TabIndex = 341;
            this.check1167.TabStop = false;
            this.check1167.Visible = false;
            // 
            // check21
            // 
            this.check21.Location = new System.Drawing.Point(673, 57);
            this.check21.Name = "check21";
            this.check21.Properties.Caption = "2.1";
            this.check21.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.check21.Properties.RadioGroupIndex = 1;
            this.check21.Size = new System.Drawing.Size(54, 19);
            this.check21.TabIndex = 342;
            this.check21.TabStop = false;
            this.check21.Visible = false;
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.gisgmpSmev3NoteLabel);
            this.xtraScrollableControl1.Controls.Add(this.gisgmpSmev3EcpEdit);
            this.xtraScrollableControl1.Controls.Add(this.gisgmpSmev3Label);
            this.xtraScrollableControl1.Controls.Add(this.smev3ThumprintLabel);
            this.xtraScrollableControl1.Controls.Add(this.smev3uriLabel);
            this.xtraScrollableControl1.Controls.Add(this.edGISGMPBashFinUri);
            this.xtraScrollableControl1.Controls.Add(this.label1);
            this.xtraScrollableControl1.Controls.Add(this.rosobrRecipientNameEdit);
            this.xtraScrollableControl1.Controls.Add(this.edGISGMPServiceUri116);
            this.xtraScrollableControl1.Controls.Add(this.rosobrRecipientNameLabel);
            this.xtraScrollableControl1.Controls.Add(this.edGISGMPServiceUri);
            this.xtraScrollableControl1.Controls.Add(this.edRosreestrUri);
            this.xtraScrollableControl1.Controls.Add(this.rosobrRecipientCodeEdit);
            this.xtraScrollableControl1.Controls.Add(this.label60);
            this.xtraScrollableControl1.Controls.Add(this.rosobrRecipientCodeLabel);
            this.xtraScrollableControl1.Controls.Add(this.label58);
            this.xtraScrollableControl1.Controls.Add(this.label48);
            this.xtraScrollableControl1.Controls.Add(this.rosObrEcpLabel);
            this.xtraScrollableControl1.Controls.Add(this.rosobrMnemonicsLabel);
            this.xtraScrollableControl1.Controls.Add(this.rosObrEcpEdit);
            this.xtraScrollableControl1.Controls.Add(this.rosObrMnemonicsEdit);
            this.xtraScrollableControl1.Controls.Add(this.edRosobrUri);
            this.xtraScrollableControl1.Controls.Add(this.label57);
            this.xtraScrollableControl1.Controls.Add(this.rbRosobrSmev3);
            this.xtraScrollableControl1.Controls.Add(this.rbRosobrSmev2);
            this.xtraScrollableControl1.Controls.Add(this.label15);
            this.xtraScrollableControl1.Controls.Add(this.edSmev3Uri);
            this.xtraScrollableControl1.Controls.Add(this.rbRosAccSmev3);
            this.xtraScrollableControl1.Controls.Add(this.rbRosAccSmev2);
            this.xtraScrollableControl1.Controls.Add(this.label10);
            this.xtraScrollableControl1.Controls.Add(this.rosAccRecipientNameEdit);
            this.xtraScrollableControl1.Controls.Add(this.rosAccRecipientNameLabel);
            this.xtraScrollableControl1.Controls.Add(this.rosAccRecipientCodeEdit);
            this.xtraScrollableControl1.Controls.Add(this.rosAccRecipientCodeLabel);
            this.xtraScrollableControl1.Controls.Add(this.rosAccEcpEdit);
            this.xtraScrollableControl1.Controls.Add(this.rosaccEcpLabel);
            this.xtraScrollableControl1.Controls.Add(this.rosAccMnemonicsEdit);
            this.xtraScrollableControl1.Controls.Add(this.rosaccMnemonicsLabel);
            this.xtraScrollableControl1.Controls.Add(this.edRosaccUri);
            this.xtraScrollableControl1.Controls.Add(this.label56);
            this.xtraScrollableControl1.Controls.Add(this.rbMvdSmev3);
            this.xtraScrollableControl1.Controls.Add(this.rbMvdSmev2);
            this.xtraScrollableControl1.Controls.Add(this.label6);
            this.xtraScrollableControl1.Controls.Add(this.mvdRecipientNameEdit);
            this.xtraScrollableControl1.Controls.Add(this.fnsSmev3EcpEdit);
            this.xtraScrollableControl1.Controls.Add(this.mvdRecipientNameLabel);
            this.xtraScrollableControl1.Controls.Add(this.mvdRecipientCodeEdit);
            this.xtraScrollableControl1.Controls.Add(this.mvdRecipientCodeLabel);
            this.xtraScrollableControl1.Controls.Add(this.mvdEcpEdit);
            this.xtraScrollableControl1.Controls.Add(this.mvdEcpLabel);
            this.xtraScrollableControl1.Controls.Add(this.mvdMnemonicsEdit);
            this.xtraScrollableControl1.Controls.Add(this.mvdMnemonicsLabel);
            this.xtraScrollableControl1.Controls.Add(this.edMVDUri);
            this.xtraScrollableControl1.Controls.Add(this.label53);
            this.xtraScrollableControl1.Controls.Add(this.rbFnsSmev3);
            this.xtraScrollableControl1.Controls.Add(this.rbFnsSmev2);
            this.xtraScrollableControl1.Controls.Add(this.label4);
            this.xtraScrollableControl1.Controls.Add(this.fnsRecipientNameEdit);
            this.xtraScrollableControl1.Controls.Add(this.fnsRecipientNameLabel);
            this.xtraScrollableControl1.Controls.Add(this.fnsRecipientCodeEdit);
            this.xtraScrollableControl1.Controls.Add(this.fnsRecipientCodeLabel);
            this.xtraScrollableControl1.Controls.Add(this.fnsEcpEdit);
            this.xtraScrollableControl1.Controls.Add(this.fnsEcpLabel);
            this.xtraScrollableControl1.Controls.Add(this.fnsMnemonicsEdit);
            this.xtraScrollableControl1.Controls.Add(this.fnsMnemonicsLabel);
            this.xtraScrollableControl1.Controls.Add(this.edFNSUri);
            this.xtraScrollableControl1.Controls.Add(this.label54);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(3, 228);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(912, 415);
            this.xtraScrollableControl1.TabIndex = 343;
            // 
            // gisgmpSmev3NoteLabel
            // 
            this.gisgmpSmev3NoteLabel.AutoSize = true;
            this.gisgmpSmev3NoteLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.gisgmpSmev3NoteLabel.Location = new System.Drawing.Point(133, 428);
            this.gisgmpSmev3NoteLabel.Name = "gisgmpSmev3NoteLabel";
            this.gisgmpSmev3NoteLabel.Size = new System.Drawing.Size(568, 18);
            this.gisgmpSmev3NoteLabel.TabIndex = 402;
            this.gisgmpSmev3NoteLabel.Text = "*Заполняется только, если запросы ГИС ГМП имеют свой отпечаток, отличающий от «Отпечатка СМЭВ 3»!";
            this.gisgmpSmev3NoteLabel.UseCompatibleTextRendering = true;
            // 
            // gisgmpSmev3EcpEdit
            // 
            this.gisgmpSmev3EcpEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gisgmpSmev3EcpEdit.Location = new System.Drawing.Point(133, 405);
            this.gisgmpSmev3EcpEdit.Name = "gisgmpSmev3EcpEdit";
            this.gisgmpSmev3EcpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.gisgmpSmev3EcpEdit.Size = new System.Drawing.Size(742, 20);
            this.gisgmpSmev3EcpEdit.TabIndex = 401;
            this.gisgmpSmev3EcpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.gisgmpSmev3EcpEdit_ButtonClick);
            // 
            // gisgmpSmev3Label
            // 
            this.gisgmpSmev3Label.AutoSize = true;
            this.gisgmpSmev3Label.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gisgmpSmev3Label.Location = new System.Drawing.Point(10, 405);
            this.gisgmpSmev3Label.Name = "gisgmpSmev3Label";
            this.gisgmpSmev3Label.Size = new System.Drawing.Size(106, 31);
            this.gisgmpSmev3Label.TabIndex = 400;
            this.gisgmpSmev3Label.Text = "Отпечаток \r\nГИС ГМП СМЭВ 3:";
            this.gisgmpSmev3Label.UseCompatibleTextRendering = true;
            // 
            // smev3ThumprintLabel
            // 
            this.smev3ThumprintLabel.AutoSize = true;
            this.smev3ThumprintLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.smev3ThumprintLabel.Location = new System.Drawing.Point(10, 380);
            this.smev3ThumprintLabel.Name = "smev3ThumprintLabel";
            this.smev3ThumprintLabel.Size = new System.Drawing.Size(117, 18);
            this.smev3ThumprintLabel.TabIndex = 399;
            this.smev3ThumprintLabel.Text = "Отпечаток СМЭВ 3:";
            this.smev3ThumprintLabel.UseCompatibleTextRendering = true;
            // 
            // smev3uriLabel
            // 
            this.smev3uriLabel.AutoSize = true;
            this.smev3uriLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.smev3uriLabel.Location = new System.Drawing.Point(10, 455);
            this.smev3uriLabel.Name = "smev3uriLabel";
            this.smev3uriLabel.Size = new System.Drawing.Size(52, 18);
            this.smev3uriLabel.TabIndex = 398;
            this.smev3uriLabel.Text = "СМЭВ 3:";
            this.smev3uriLabel.UseCompatibleTextRendering = true;
            // 
            // edGISGMPBashFinUri
            // 
            this.edGISGMPBashFinUri.Location = new System.Drawing.Point(133, 556);
            this.edGISGMPBashFinUri.Name = "edGISGMPBashFinUri";
            this.edGISGMPBashFinUri.Size = new System.Drawing.Size(759, 20);
            this.edGISGMPBashFinUri.TabIndex = 338;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(8, 559);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 18);
            this.label1.TabIndex = 337;
            this.label1.Text = "БашФин:";
            this.label1.UseCompatibleTextRendering = true;
            // 
            // rosobrRecipientNameEdit
            // 
            this.rosobrRecipientNameEdit.Location = new System.Drawing.Point(322, 340);
            this.rosobrRecipientNameEdit.Name = "rosobrRecipientNameEdit";
            this.rosobrRecipientNameEdit.Size = new System.Drawing.Size(566, 20);
            this.rosobrRecipientNameEdit.TabIndex = 391;
            // 
            // edGISGMPServiceUri116
            // 
            this.edGISGMPServiceUri116.Location = new System.Drawing.Point(133, 529);
            this.edGISGMPServiceUri116.Name = "edGISGMPServiceUri116";
            this.edGISGMPServiceUri116.Size = new System.Drawing.Size(760, 20);
            this.edGISGMPServiceUri116.TabIndex = 336;
            // 
            // rosobrRecipientNameLabel
            // 
            this.rosobrRecipientNameLabel.AutoSize = true;
            this.rosobrRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosobrRecipientNameLabel.Location = new System.Drawing.Point(232, 343);
            this.rosobrRecipientNameLabel.Name = "rosobrRecipientNameLabel";
            this.rosobrRecipientNameLabel.Size = new System.Drawing.Size(32, 18);
            this.rosobrRecipientNameLabel.TabIndex = 390;
            this.rosobrRecipientNameLabel.Text = "name";
            this.rosobrRecipientNameLabel.UseCompatibleTextRendering = true;
            // 
            // edGISGMPServiceUri
            // 
            this.edGISGMPServiceUri.Location = new System.Drawing.Point(133, 502);
            this.edGISGMPServiceUri.Name = "edGISGMPServiceUri";
            this.edGISGMPServiceUri.Size = new System.Drawing.Size(759, 20);
            this.edGISGMPServiceUri.TabIndex = 335;
            // 
            // edRosreestrUri
            // 
            this.edRosreestrUri.Location = new System.Drawing.Point(133, 477);
            this.edRosreestrUri.Name = "edRosreestrUri";
            this.edRosreestrUri.Size = new System.Drawing.Size(759, 20);
            this.edRosreestrUri.TabIndex = 334;
            // 
            // rosobrRecipientCodeEdit
            // 
            this.rosobrRecipientCodeEdit.Location = new System.Drawing.Point(119, 340);
            this.rosobrRecipientCodeEdit.Name = "rosobrRecipientCodeEdit";
            this.rosobrRecipientCodeEdit.Size = new System.Drawing.Size(103, 20);
            this.rosobrRecipientCodeEdit.TabIndex = 389;
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label60.Location = new System.Drawing.Point(8, 505);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(88, 18);
            this.label60.TabIndex = 333;
            this.label60.Text = "ГИС ГМП 1.15:";
            this.label60.UseCompatibleTextRendering = true;
            // 
            // rosobrRecipientCodeLabel
            // 
            this.rosobrRecipientCodeLabel.AutoSize = true;
            this.rosobrRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosobrRecipientCodeLabel.Location = new System.Drawing.Point(27, 343);
            this.rosobrRecipientCodeLabel.Name = "rosobrRecipientCodeLabel";
            this.rosobrRecipientCodeLabel.Size = new System.Drawing.Size(28, 18);
            this.rosobrRecipientCodeLabel.TabIndex = 388;
            this.rosobrRecipientCodeLabel.Text = "code";
            this.rosobrRecipientCodeLabel.UseCompatibleTextRendering = true;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label58.Location = new System.Drawing.Point(10, 480);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(68, 18);
            this.label58.TabIndex = 332;
            this.label58.Text = "Росреестр:";
            this.label58.UseCompatibleTextRendering = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label48.Location = new System.Drawing.Point(8, 532);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(88, 18);
            this.label48.TabIndex = 331;
            this.label48.Text = "ГИС ГМП 1.16:";
            this.label48.UseCompatibleTextRendering = true;
            // 
            // rosObrEcpLabel
            // 
            this.rosObrEcpLabel.AutoSize = true;
            this.rosObrEcpLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosObrEcpLabel.Location = new System.Drawing.Point(226, 319);
            this.rosObrEcpLabel.Name = "rosObrEcpLabel";
            this.rosObrEcpLabel.Size = new System.Drawing.Size(89, 18);
            this.rosObrEcpLabel.TabIndex = 387;
            this.rosObrEcpLabel.Text = "Отпечаток ЭЦП:";
            this.rosObrEcpLabel.UseCompatibleTextRendering = true;
            // 
            // rosobrMnemonicsLabel
            // 
            this.rosobrMnemonicsLabel.AutoSize = true;
            this.rosobrMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosobrMnemonicsLabel.Location = new System.Drawing.Point(28, 320);
            this.rosobrMnemonicsLabel.Name = "rosobrMnemonicsLabel";
            this.rosobrMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.rosobrMnemonicsLabel.TabIndex = 386;
            this.rosobrMnemonicsLabel.Text = "Мнемоника ИС:";
            this.rosobrMnemonicsLabel.UseCompatibleTextRendering = true;
            // 
            // rosObrEcpEdit
            // 
            this.rosObrEcpEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rosObrEcpEdit.Location = new System.Drawing.Point(322, 317);
            this.rosObrEcpEdit.Name = "rosObrEcpEdit";
            this.rosObrEcpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rosObrEcpEdit.Size = new System.Drawing.Size(566, 20);
            this.rosObrEcpEdit.TabIndex = 385;
            this.rosObrEcpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.smevThumbprint_ButtonClick);
            // 
            // rosObrMnemonicsEdit
            // 
            this.rosObrMnemonicsEdit.Location = new System.Drawing.Point(119, 317);
            this.rosObrMnemonicsEdit.Name = "rosObrMnemonicsEdit";
            this.rosObrMnemonicsEdit.Size = new System.Drawing.Size(102, 20);
            this.rosObrMnemonicsEdit.TabIndex = 384;
            // 
            // edRosobrUri
            // 
            this.edRosobrUri.Location = new System.Drawing.Point(119, 293);
            this.edRosobrUri.Name = "edRosobrUri";
            this.edRosobrUri.Size = new System.Drawing.Size(769, 20);
            this.edRosobrUri.TabIndex = 383;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label57.Location = new System.Drawing.Point(9, 296);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(91, 18);
            this.label57.TabIndex = 382;
            this.label57.Text = "Рособрнадзор:";
            this.label57.UseCompatibleTextRendering = true;
            // 
            // rbRosobrSmev3
            // 
            this.rbRosobrSmev3.Location = new System.Drawing.Point(183, 275);
            this.rbRosobrSmev3.Name = "rbRosobrSmev3";
            this.rbRosobrSmev3.Properties.Caption = "СМЭВ3";
            this.rbRosobrSmev3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRosobrSmev3.Properties.RadioGroupIndex = 5;
            this.rbRosobrSmev3.Size = new System.Drawing.Size(70, 19);
            this.rbRosobrSmev3.TabIndex = 381;
            this.rbRosobrSmev3.TabStop = false;
            this.rbRosobrSmev3.CheckedChanged += new System.EventHandler(this.rosobrSmev3_CheckedChanged);
            // 
            // rbRosobrSmev2
            // 
            this.rbRosobrSmev2.EditValue = true;
            this.rbRosobrSmev2.Location = new System.Drawing.Point(118, 275);
            this.rbRosobrSmev2.Name = "rbRosobrSmev2";
            this.rbRosobrSmev2.Properties.Caption = "СМЭВ2";
            this.rbRosobrSmev2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRosobrSmev2.Properties.RadioGroupIndex = 5;
            this.rbRosobrSmev2.Size = new System.Drawing.Size(59, 19);
            this.rbRosobrSmev2.TabIndex = 380;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label15.Location = new System.Drawing.Point(10, 277);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 18);
            this.label15.TabIndex = 379;
            this.label15.Text = "Рособрнадзор:";
            this.label15.UseCompatibleTextRendering = true;
            // 
            // edSmev3Uri
            // 
            this.edSmev3Uri.Location = new System.Drawing.Point(133, 452);
            this.edSmev3Uri.Name = "edSmev3Uri";
            this.edSmev3Uri.Size = new System.Drawing.Size(760, 20);
            this.edSmev3Uri.TabIndex = 393;
            // 
            // rbRosAccSmev3
            // 
            this.rbRosAccSmev3.Location = new System.Drawing.Point(183, 184);
            this.rbRosAccSmev3.Name = "rbRosAccSmev3";
            this.rbRosAccSmev3.Properties.Caption = "СМЭВ3";
            this.rbRosAccSmev3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRosAccSmev3.Properties.RadioGroupIndex = 4;
            this.rbRosAccSmev3.Size = new System.Drawing.Size(70, 19);
            this.rbRosAccSmev3.TabIndex = 368;
            this.rbRosAccSmev3.TabStop = false;
            this.rbRosAccSmev3.CheckedChanged += new System.EventHandler(this.rosAccSmev3_CheckedChanged);
            // 
            // rbRosAccSmev2
            // 
            this.rbRosAccSmev2.EditValue = true;
            this.rbRosAccSmev2.Location = new System.Drawing.Point(118, 184);
            this.rbRosAccSmev2.Name = "rbRosAccSmev2";
            this.rbRosAccSmev2.Properties.Caption = "СМЭВ2";
            this.rbRosAccSmev2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbRosAccSmev2.Properties.RadioGroupIndex = 4;
            this.rbRosAccSmev2.Size = new System.Drawing.Size(59, 19);
            this.rbRosAccSmev2.TabIndex = 367;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(10, 186);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 18);
            this.label10.TabIndex = 366;
            this.label10.Text = "Росаккредитация:";
            this.label10.UseCompatibleTextRendering = true;
            // 
            // rosAccRecipientNameEdit
            // 
            this.rosAccRecipientNameEdit.Location = new System.Drawing.Point(322, 249);
            this.rosAccRecipientNameEdit.Name = "rosAccRecipientNameEdit";
            this.rosAccRecipientNameEdit.Size = new System.Drawing.Size(566, 20);
            this.rosAccRecipientNameEdit.TabIndex = 357;
            // 
            // rosAccRecipientNameLabel
            // 
            this.rosAccRecipientNameLabel.AutoSize = true;
            this.rosAccRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosAccRecipientNameLabel.Location = new System.Drawing.Point(232, 252);
            this.rosAccRecipientNameLabel.Name = "rosAccRecipientNameLabel";
            this.rosAccRecipientNameLabel.Size = new System.Drawing.Size(32, 18);
            this.rosAccRecipientNameLabel.TabIndex = 356;
            this.rosAccRecipientNameLabel.Text = "name";
            this.rosAccRecipientNameLabel.UseCompatibleTextRendering = true;
            // 
            // rosAccRecipientCodeEdit
            // 
            this.rosAccRecipientCodeEdit.Location = new System.Drawing.Point(119, 249);
            this.rosAccRecipientCodeEdit.Name = "rosAccRecipientCodeEdit";
            this.rosAccRecipientCodeEdit.Size = new System.Drawing.Size(103, 20);
            this.rosAccRecipientCodeEdit.TabIndex = 355;
            // 
            // rosAccRecipientCodeLabel
            // 
            this.rosAccRecipientCodeLabel.AutoSize = true;
            this.rosAccRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosAccRecipientCodeLabel.Location = new System.Drawing.Point(27, 252);
            this.rosAccRecipientCodeLabel.Name = "rosAccRecipientCodeLabel";
            this.rosAccRecipientCodeLabel.Size = new System.Drawing.Size(28, 18);
            this.rosAccRecipientCodeLabel.TabIndex = 354;
            this.rosAccRecipientCodeLabel.Text = "code";
            this.rosAccRecipientCodeLabel.UseCompatibleTextRendering = true;
            // 
            // rosAccEcpEdit
            // 
            this.rosAccEcpEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.rosAccEcpEdit.Location = new System.Drawing.Point(322, 227);
            this.rosAccEcpEdit.Name = "rosAccEcpEdit";
            this.rosAccEcpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rosAccEcpEdit.Size = new System.Drawing.Size(566, 20);
            this.rosAccEcpEdit.TabIndex = 353;
            this.rosAccEcpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.smevThumbprint_ButtonClick);
            // 
            // rosaccEcpLabel
            // 
            this.rosaccEcpLabel.AutoSize = true;
            this.rosaccEcpLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosaccEcpLabel.Location = new System.Drawing.Point(226, 229);
            this.rosaccEcpLabel.Name = "rosaccEcpLabel";
            this.rosaccEcpLabel.Size = new System.Drawing.Size(89, 18);
            this.rosaccEcpLabel.TabIndex = 352;
            this.rosaccEcpLabel.Text = "Отпечаток ЭЦП:";
            this.rosaccEcpLabel.UseCompatibleTextRendering = true;
            // 
            // rosAccMnemonicsEdit
            // 
            this.rosAccMnemonicsEdit.Location = new System.Drawing.Point(119, 226);
            this.rosAccMnemonicsEdit.Name = "rosAccMnemonicsEdit";
            this.rosAccMnemonicsEdit.Size = new System.Drawing.Size(102, 20);
            this.rosAccMnemonicsEdit.TabIndex = 351;
            // 
            // rosaccMnemonicsLabel
            // 
            this.rosaccMnemonicsLabel.AutoSize = true;
            this.rosaccMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.rosaccMnemonicsLabel.Location = new System.Drawing.Point(28, 230);
            this.rosaccMnemonicsLabel.Name = "rosaccMnemonicsLabel";
            this.rosaccMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.rosaccMnemonicsLabel.TabIndex = 350;
            this.rosaccMnemonicsLabel.Text = "Мнемоника ИС:";
            this.rosaccMnemonicsLabel.UseCompatibleTextRendering = true;
            // 
            // edRosaccUri
            // 
            this.edRosaccUri.Location = new System.Drawing.Point(119, 203);
            this.edRosaccUri.Name = "edRosaccUri";
            this.edRosaccUri.Size = new System.Drawing.Size(769, 20);
            this.edRosaccUri.TabIndex = 349;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label56.Location = new System.Drawing.Point(9, 206);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(112, 18);
            this.label56.TabIndex = 348;
            this.label56.Text = "Росаккредитация:";
            this.label56.UseCompatibleTextRendering = true;
            // 
            // rbMvdSmev3
            // 
            this.rbMvdSmev3.Location = new System.Drawing.Point(182, 93);
            this.rbMvdSmev3.Name = "rbMvdSmev3";
            this.rbMvdSmev3.Properties.Caption = "СМЭВ3";
            this.rbMvdSmev3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMvdSmev3.Properties.RadioGroupIndex = 3;
            this.rbMvdSmev3.Size = new System.Drawing.Size(70, 19);
            this.rbMvdSmev3.TabIndex = 347;
            this.rbMvdSmev3.TabStop = false;
            this.rbMvdSmev3.CheckedChanged += new System.EventHandler(this.mvdSmev3_CheckedChanged);
            // 
            // rbMvdSmev2
            // 
            this.rbMvdSmev2.EditValue = true;
            this.rbMvdSmev2.Location = new System.Drawing.Point(117, 93);
            this.rbMvdSmev2.Name = "rbMvdSmev2";
            this.rbMvdSmev2.Properties.Caption = "СМЭВ2";
            this.rbMvdSmev2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbMvdSmev2.Properties.RadioGroupIndex = 3;
            this.rbMvdSmev2.Size = new System.Drawing.Size(59, 19);
            this.rbMvdSmev2.TabIndex = 346;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(9, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 18);
            this.label6.TabIndex = 345;
            this.label6.Text = "МВД:";
            this.label6.UseCompatibleTextRendering = true;
            // 
            // mvdRecipientNameEdit
            // 
            this.mvdRecipientNameEdit.Location = new System.Drawing.Point(322, 160);
            this.mvdRecipientNameEdit.Name = "mvdRecipientNameEdit";
            this.mvdRecipientNameEdit.Size = new System.Drawing.Size(566, 20);
            this.mvdRecipientNameEdit.TabIndex = 344;
            // 
            // fnsSmev3EcpEdit
            // 
            this.fnsSmev3EcpEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fnsSmev3EcpEdit.Location = new System.Drawing.Point(133, 377);
            this.fnsSmev3EcpEdit.Name = "fnsSmev3EcpEdit";
            this.fnsSmev3EcpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fnsSmev3EcpEdit.Size = new System.Drawing.Size(742, 20);
            this.fnsSmev3EcpEdit.TabIndex = 330;
            this.fnsSmev3EcpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.smevThumbprint_ButtonClick);
            // 
            // mvdRecipientNameLabel
            // 
            this.mvdRecipientNameLabel.AutoSize = true;
            this.mvdRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mvdRecipientNameLabel.Location = new System.Drawing.Point(232, 163);
            this.mvdRecipientNameLabel.Name = "mvdRecipientNameLabel";
            this.mvdRecipientNameLabel.Size = new System.Drawing.Size(32, 18);
            this.mvdRecipientNameLabel.TabIndex = 343;
            this.mvdRecipientNameLabel.Text = "name";
            this.mvdRecipientNameLabel.UseCompatibleTextRendering = true;
            // 
            // mvdRecipientCodeEdit
            // 
            this.mvdRecipientCodeEdit.Location = new System.Drawing.Point(119, 160);
            this.mvdRecipientCodeEdit.Name = "mvdRecipientCodeEdit";
            this.mvdRecipientCodeEdit.Size = new System.Drawing.Size(103, 20);
            this.mvdRecipientCodeEdit.TabIndex = 342;
            // 
            // mvdRecipientCodeLabel
            // 
            this.mvdRecipientCodeLabel.AutoSize = true;
            this.mvdRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mvdRecipientCodeLabel.Location = new System.Drawing.Point(29, 163);
            this.mvdRecipientCodeLabel.Name = "mvdRecipientCodeLabel";
            this.mvdRecipientCodeLabel.Size = new System.Drawing.Size(28, 18);
            this.mvdRecipientCodeLabel.TabIndex = 341;
            this.mvdRecipientCodeLabel.Text = "code";
            this.mvdRecipientCodeLabel.UseCompatibleTextRendering = true;
            // 
            // mvdEcpEdit
            // 
            this.mvdEcpEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.mvdEcpEdit.Location = new System.Drawing.Point(322, 137);
            this.mvdEcpEdit.Name = "mvdEcpEdit";
            this.mvdEcpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mvdEcpEdit.Size = new System.Drawing.Size(566, 20);
            this.mvdEcpEdit.TabIndex = 340;
            this.mvdEcpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.smevThumbprint_ButtonClick);
            // 
            // mvdEcpLabel
            // 
            this.mvdEcpLabel.AutoSize = true;
            this.mvdEcpLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mvdEcpLabel.Location = new System.Drawing.Point(227, 139);
            this.mvdEcpLabel.Name = "mvdEcpLabel";
            this.mvdEcpLabel.Size = new System.Drawing.Size(89, 18);
            this.mvdEcpLabel.TabIndex = 339;
            this.mvdEcpLabel.Text = "Отпечаток ЭЦП:";
            this.mvdEcpLabel.UseCompatibleTextRendering = true;
            // 
            // mvdMnemonicsEdit
            // 
            this.mvdMnemonicsEdit.Location = new System.Drawing.Point(119, 137);
            this.mvdMnemonicsEdit.Name = "mvdMnemonicsEdit";
            this.mvdMnemonicsEdit.Size = new System.Drawing.Size(103, 20);
            this.mvdMnemonicsEdit.TabIndex = 338;
            // 
            // mvdMnemonicsLabel
            // 
            this.mvdMnemonicsLabel.AutoSize = true;
            this.mvdMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mvdMnemonicsLabel.Location = new System.Drawing.Point(28, 140);
            this.mvdMnemonicsLabel.Name = "mvdMnemonicsLabel";
            this.mvdMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.mvdMnemonicsLabel.TabIndex = 337;
            this.mvdMnemonicsLabel.Text = "Мнемоника ИС:";
            this.mvdMnemonicsLabel.UseCompatibleTextRendering = true;
            // 
            // edMVDUri
            // 
            this.edMVDUri.Location = new System.Drawing.Point(119, 113);
            this.edMVDUri.Name = "edMVDUri";
            this.edMVDUri.Size = new System.Drawing.Size(769, 20);
            this.edMVDUri.TabIndex = 336;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label53.Location = new System.Drawing.Point(9, 116);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(89, 18);
            this.label53.TabIndex = 335;
            this.label53.Text = "МВД (СМЭВ2):";
            this.label53.UseCompatibleTextRendering = true;
            // 
            // rbFnsSmev3
            // 
            this.rbFnsSmev3.Location = new System.Drawing.Point(181, 3);
            this.rbFnsSmev3.Name = "rbFnsSmev3";
            this.rbFnsSmev3.Properties.Caption = "СМЭВ3";
            this.rbFnsSmev3.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFnsSmev3.Properties.RadioGroupIndex = 2;
            this.rbFnsSmev3.Size = new System.Drawing.Size(70, 19);
            this.rbFnsSmev3.TabIndex = 326;
            this.rbFnsSmev3.TabStop = false;
            this.rbFnsSmev3.CheckedChanged += new System.EventHandler(this.fnsSmev3_CheckedChanged);
            // 
            // rbFnsSmev2
            // 
            this.rbFnsSmev2.EditValue = true;
            this.rbFnsSmev2.Location = new System.Drawing.Point(117, 3);
            this.rbFnsSmev2.Name = "rbFnsSmev2";
            this.rbFnsSmev2.Properties.Caption = "СМЭВ2";
            this.rbFnsSmev2.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbFnsSmev2.Properties.RadioGroupIndex = 2;
            this.rbFnsSmev2.Size = new System.Drawing.Size(59, 19);
            this.rbFnsSmev2.TabIndex = 325;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(8, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 18);
            this.label4.TabIndex = 324;
            this.label4.Text = "ФНС:";
            this.label4.UseCompatibleTextRendering = true;
            // 
            // fnsRecipientNameEdit
            // 
            this.fnsRecipientNameEdit.Location = new System.Drawing.Point(322, 68);
            this.fnsRecipientNameEdit.Name = "fnsRecipientNameEdit";
            this.fnsRecipientNameEdit.Size = new System.Drawing.Size(566, 20);
            this.fnsRecipientNameEdit.TabIndex = 323;
            // 
            // fnsRecipientNameLabel
            // 
            this.fnsRecipientNameLabel.AutoSize = true;
            this.fnsRecipientNameLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.fnsRecipientNameLabel.Location = new System.Drawing.Point(232, 71);
            this.fnsRecipientNameLabel.Name = "fnsRecipientNameLabel";
            this.fnsRecipientNameLabel.Size = new System.Drawing.Size(32, 18);
            this.fnsRecipientNameLabel.TabIndex = 322;
            this.fnsRecipientNameLabel.Text = "name";
            this.fnsRecipientNameLabel.UseCompatibleTextRendering = true;
            // 
            // fnsRecipientCodeEdit
            // 
            this.fnsRecipientCodeEdit.Location = new System.Drawing.Point(119, 68);
            this.fnsRecipientCodeEdit.Name = "fnsRecipientCodeEdit";
            this.fnsRecipientCodeEdit.Size = new System.Drawing.Size(103, 20);
            this.fnsRecipientCodeEdit.TabIndex = 321;
            // 
            // fnsRecipientCodeLabel
            // 
            this.fnsRecipientCodeLabel.AutoSize = true;
            this.fnsRecipientCodeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.fnsRecipientCodeLabel.Location = new System.Drawing.Point(27, 71);
            this.fnsRecipientCodeLabel.Name = "fnsRecipientCodeLabel";
            this.fnsRecipientCodeLabel.Size = new System.Drawing.Size(28, 18);
            this.fnsRecipientCodeLabel.TabIndex = 320;
            this.fnsRecipientCodeLabel.Text = "code";
            this.fnsRecipientCodeLabel.UseCompatibleTextRendering = true;
            // 
            // fnsEcpEdit
            // 
            this.fnsEcpEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fnsEcpEdit.Location = new System.Drawing.Point(322, 44);
            this.fnsEcpEdit.Name = "fnsEcpEdit";
            this.fnsEcpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fnsEcpEdit.Size = new System.Drawing.Size(566, 20);
            this.fnsEcpEdit.TabIndex = 319;
            this.fnsEcpEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.smevThumbprint_ButtonClick);
            // 
            // fnsEcpLabel
            // 
            this.fnsEcpLabel.AutoSize = true;
            this.fnsEcpLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.fnsEcpLabel.Location = new System.Drawing.Point(226, 46);
            this.fnsEcpLabel.Name = "fnsEcpLabel";
            this.fnsEcpLabel.Size = new System.Drawing.Size(89, 18);
            this.fnsEcpLabel.TabIndex = 318;
            this.fnsEcpLabel.Text = "Отпечаток ЭЦП:";
            this.fnsEcpLabel.UseCompatibleTextRendering = true;
            // 
            // fnsMnemonicsEdit
            // 
            this.fnsMnemonicsEdit.Location = new System.Drawing.Point(119, 45);
            this.fnsMnemonicsEdit.Name = "fnsMnemonicsEdit";
            this.fnsMnemonicsEdit.Size = new System.Drawing.Size(103, 20);
            this.fnsMnemonicsEdit.TabIndex = 317;
            // 
            // fnsMnemonicsLabel
            // 
            this.fnsMnemonicsLabel.AutoSize = true;
            this.fnsMnemonicsLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.fnsMnemonicsLabel.Location = new System.Drawing.Point(27, 48);
            this.fnsMnemonicsLabel.Name = "fnsMnemonicsLabel";
            this.fnsMnemonicsLabel.Size = new System.Drawing.Size(85, 18);
            this.fnsMnemonicsLabel.TabIndex = 316;
            this.fnsMnemonicsLabel.Text = "Мнемоника ИС:";
            this.fnsMnemonicsLabel.UseCompatibleTextRendering = true;
            // 
            // edFNSUri
            // 
            this.edFNSUri.Location = new System.Drawing.Point(119, 22);
            this.edFNSUri.Name = "edFNSUri";
            this.edFNSUri.Size = new System.Drawing.Size(769, 20);
            this.edFNSUri.TabIndex = 315;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label54.Location = new System.Drawing.Point(8, 25);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(88, 18);
            this.label54.TabIndex = 314;
            this.label54.Text = "ФНС (СМЭВ2):";
            this.label54.UseCompatibleTextRendering = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(581, 131);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(165, 18);
            this.label3.TabIndex = 344;
            this.label3.Text = "Кол-во платежей на странице:";
            this.label3.UseCompatibleTextRendering = true;
            // 
            // colPaging
            // 
            this.colPaging.EditValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.colPaging.Location = new System.Drawing.Point(748, 129);
            this.colPaging.Name = "colPaging";
            this.colPaging.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.colPaging.Properties.Mask.EditMask = "N00";
            this.colPaging.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.colPaging.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.colPaging.Size = new System.Drawing.Size(97, 20);
            this.colPaging.TabIndex = 345;
            // 
            // SMEVServiceSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 692);
            this.Controls.Add(this.colPaging);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.check21);
            this.Controls.Add(this.check1167);
            this.Controls.Add(this.check1166);
            this.Controls.Add(this.check201);
            this.Controls.Add(this.edTSPServer);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.check1165);
            this.Controls.Add(this.btnSendNewCertificateGISGMP);
            this.Controls.Add(this.edGISGMPThumbprintReplace);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.linkLabelPhotocopyFolderPath);
            this.Controls.Add(this.labelPhotocopyFolderPath);
            this.Controls.Add(this.edGISGMPBashFinOrgId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edGISGMPThumbprint);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbGISGMPLogEnabled);
            this.Controls.Add(this.llGISGMPLogs);
            this.Controls.Add(this.edGISGMPSenderName);
            this.Controls.Add(this.edGISGMPDBServer);
            this.Controls.Add(this.edGISGMPDBName);
            this.Controls.Add(this.edGISGMPDBLogin);
            this.Controls.Add(this.edGISGMPDBPassword);
            this.Controls.Add(this.edGISGMPSenderIdentifier);
            this.Controls.Add(this.edGISGMPSenderMnemonics);
            this.Controls.Add(this.label72);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.label71);
            this.Controls.Add(this.label65);
            this.Controls.Add(this.label64);
            this.Controls.Add(this.label63);
            this.Controls.Add(this.label62);
            this.Controls.Add(this.label61);
            this.Controls.Add(this.label59);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label46);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SMEVServiceSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Настройки СМЭВ и ГИС ГМП";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPSenderMnemonics.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPSenderIdentifier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPDBServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPSenderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGISGMPLogEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPThumbprint.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPBashFinOrgId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPThumbprintReplace.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check1165.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edTSPServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check201.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check1166.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check1167.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check21.Properties)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gisgmpSmev3EcpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPBashFinUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosobrRecipientNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPServiceUri116.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edGISGMPServiceUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRosreestrUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosobrRecipientCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosObrEcpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosObrMnemonicsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRosobrUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosobrSmev3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosobrSmev2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edSmev3Uri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosAccSmev3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbRosAccSmev2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccRecipientNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccRecipientCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccEcpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rosAccMnemonicsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edRosaccUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMvdSmev3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbMvdSmev2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdRecipientNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsSmev3EcpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdRecipientCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdEcpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mvdMnemonicsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edMVDUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFnsSmev3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbFnsSmev2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsRecipientNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsRecipientCodeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsEcpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fnsMnemonicsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edFNSUri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colPaging.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label44;
        private DevExpress.XtraEditors.TextEdit edGISGMPSenderMnemonics;
        private DevExpress.XtraEditors.TextEdit edGISGMPSenderIdentifier;
        private DevExpress.XtraEditors.TextEdit edGISGMPDBPassword;
        private DevExpress.XtraEditors.TextEdit edGISGMPDBLogin;
        private DevExpress.XtraEditors.TextEdit edGISGMPDBName;
        private DevExpress.XtraEditors.TextEdit edGISGMPDBServer;
        private DevExpress.XtraEditors.TextEdit edGISGMPSenderName;
        private System.Windows.Forms.LinkLabel llGISGMPLogs;
        private System.Windows.Forms.Label label50;
        private DevExpress.XtraEditors.CheckEdit cbGISGMPLogEnabled;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.ButtonEdit edGISGMPThumbprint;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit edGISGMPBashFinOrgId;
        private System.Windows.Forms.LinkLabel linkLabelPhotocopyFolderPath;
        private System.Windows.Forms.Label labelPhotocopyFolderPath;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraEditors.ButtonEdit edGISGMPThumbprintReplace;
        private DevExpress.XtraEditors.SimpleButton btnSendNewCertificateGISGMP;
        private DevExpress.XtraEditors.CheckEdit check1165;
        private DevExpress.XtraEditors.TextEdit edTSPServer;
        private System.Windows.Forms.Label label12;
        private DevExpress.XtraEditors.CheckEdit check201;
        private DevExpress.XtraEditors.CheckEdit check1166;
        private DevExpress.XtraEditors.CheckEdit check1167;
        private DevExpress.XtraEditors.CheckEdit check21;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private System.Windows.Forms.Label gisgmpSmev3NoteLabel;
        private DevExpress.XtraEditors.ButtonEdit gisgmpSmev3EcpEdit;
        private System.Windows.Forms.Label gisgmpSmev3Label;
        private System.Windows.Forms.Label smev3ThumprintLabel;
        private System.Windows.Forms.Label smev3uriLabel;
        private DevExpress.XtraEditors.TextEdit edGISGMPBashFinUri;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.TextEdit rosobrRecipientNameEdit;
        private DevExpress.XtraEditors.TextEdit edGISGMPServiceUri116;
        private System.Windows.Forms.Label rosobrRecipientNameLabel;
        private DevExpress.XtraEditors.TextEdit edGISGMPServiceUri;
        private DevExpress.XtraEditors.TextEdit edRosreestrUri;
        private DevExpress.XtraEditors.TextEdit rosobrRecipientCodeEdit;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label rosobrRecipientCodeLabel;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label rosObrEcpLabel;
        private System.Windows.Forms.Label rosobrMnemonicsLabel;
        private DevExpress.XtraEditors.ButtonEdit rosObrEcpEdit;
        private DevExpress.XtraEditors.TextEdit rosObrMnemonicsEdit;
        private DevExpress.XtraEditors.TextEdit edRosobrUri;
        private System.Windows.Forms.Label label57;
        private DevExpress.XtraEditors.CheckEdit rbRosobrSmev3;
        private DevExpress.XtraEditors.CheckEdit rbRosobrSmev2;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.TextEdit edSmev3Uri;
        private DevExpress.XtraEditors.CheckEdit rbRosAccSmev3;
        private DevExpress.XtraEditors.CheckEdit rbRosAccSmev2;
        private System.Windows.Forms.Label label10;
        private DevExpress.XtraEditors.TextEdit rosAccRecipientNameEdit;
        private System.Windows.Forms.Label rosAccRecipientNameLabel;
        private DevExpress.XtraEditors.TextEdit rosAccRecipientCodeEdit;
        private System.Windows.Forms.Label rosAccRecipientCodeLabel;
        private DevExpress.XtraEditors.ButtonEdit rosAccEcpEdit;
        private System.Windows.Forms.Label rosaccEcpLabel;
        private DevExpress.XtraEditors.TextEdit rosAccMnemonicsEdit;
        private System.Windows.Forms.Label rosaccMnemonicsLabel;
        private DevExpress.XtraEditors.TextEdit edRosaccUri;
        private System.Windows.Forms.Label label56;
        private DevExpress.XtraEditors.CheckEdit rbMvdSmev3;
        private DevExpress.XtraEditors.CheckEdit rbMvdSmev2;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.TextEdit mvdRecipientNameEdit;
        private DevExpress.XtraEditors.ButtonEdit fnsSmev3EcpEdit;
        private System.Windows.Forms.Label mvdRecipientNameLabel;
        private DevExpress.XtraEditors.TextEdit mvdRecipientCodeEdit;
        private System.Windows.Forms.Label mvdRecipientCodeLabel;
        private DevExpress.XtraEditors.ButtonEdit mvdEcpEdit;
        private System.Windows.Forms.Label mvdEcpLabel;
        private DevExpress.XtraEditors.TextEdit mvdMnemonicsEdit;
        private System.Windows.Forms.Label mvdMnemonicsLabel;
        private DevExpress.XtraEditors.TextEdit edMVDUri;
        private System.Windows.Forms.Label label53;
        private DevExpress.XtraEditors.CheckEdit rbFnsSmev3;
        private DevExpress.XtraEditors.CheckEdit rbFnsSmev2;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit fnsRecipientNameEdit;
        private System.Windows.Forms.Label fnsRecipientNameLabel;
        private DevExpress.XtraEditors.TextEdit fnsRecipientCodeEdit;
        private System.Windows.Forms.Label fnsRecipientCodeLabel;
        private DevExpress.XtraEditors.ButtonEdit fnsEcpEdit;
        private System.Windows.Forms.Label fnsEcpLabel;
        private DevExpress.XtraEditors.TextEdit fnsMnemonicsEdit;
        private System.Windows.Forms.Label fnsMnemonicsLabel;
        private DevExpress.XtraEditors.TextEdit edFNSUri;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SpinEdit colPaging;
    }
}
