using System.Windows.Forms;
using System.Drawing;
using IS.GTNExpert.Client.VisualComponents;
using DevExpress.XtraEditors;
using IxvoDex.Properties;

namespace IxvoDex
{
    partial class MainForm
    {
        private void InitializeComponentPart3()
        {
            this.btnLoadPaymentForCharges.Size = new System.Drawing.Size(96, 23);
            this.btnLoadPaymentForCharges.TabIndex = 146;
            this.btnLoadPaymentForCharges.Text = "Запустить";
            this.btnLoadPaymentForCharges.CheckedChanged += new System.EventHandler(this.btnLoadPaymentForCharges_CheckedChanged);
            
            
            
            this.label192.AutoSize = true;
            this.label192.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label192.Location = new System.Drawing.Point(7, 7);
            this.label192.Name = "label192";
            this.label192.Size = new System.Drawing.Size(103, 13);
            this.label192.TabIndex = 120;
            this.label192.Text = "Последний запрос:";
            // 
            // statusPaymentForCharges
            // 
            this.statusPaymentForCharges.AutoSize = true;
            this.statusPaymentForCharges.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusPaymentForCharges.ForeColor = System.Drawing.Color.Black;
            this.statusPaymentForCharges.Location = new System.Drawing.Point(61, 27);
            this.statusPaymentForCharges.Name = "statusPaymentForCharges";
            this.statusPaymentForCharges.Size = new System.Drawing.Size(117, 13);
            this.statusPaymentForCharges.TabIndex = 137;
            this.statusPaymentForCharges.Text = "Данные отсутствуют";
            // 
            // label193
            // 
            this.label193.AutoSize = true;
            this.label193.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label193.Location = new System.Drawing.Point(7, 27);
            this.label193.Name = "label193";
            this.label193.Size = new System.Drawing.Size(47, 13);
            this.label193.TabIndex = 114;
            this.label193.Text = "Статус:";
            // 
            // labelPaymentLastDateService
            // 
            this.labelPaymentLastDateService.AutoSize = true;
            this.labelPaymentLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelPaymentLastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelPaymentLastDateService.Name = "labelPaymentLastDateService";
            this.labelPaymentLastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelPaymentLastDateService.TabIndex = 142;
            this.labelPaymentLastDateService.Text = "Данные отсутствуют";
            // 
            // linkLoadPaymentForChargesService
            // 
            this.linkLoadPaymentForChargesService.AutoSize = true;
            this.linkLoadPaymentForChargesService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLoadPaymentForChargesService.Location = new System.Drawing.Point(7, 55);
            this.linkLoadPaymentForChargesService.Name = "linkLoadPaymentForChargesService";
            this.linkLoadPaymentForChargesService.Size = new System.Drawing.Size(62, 13);
            this.linkLoadPaymentForChargesService.TabIndex = 138;
            this.linkLoadPaymentForChargesService.TabStop = true;
            this.linkLoadPaymentForChargesService.Text = "подробнее";
            this.linkLoadPaymentForChargesService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLoadPaymentForChargesService_LinkClicked);
            // 
            // linkLabelLoadPaymentCharge
            // 
            this.linkLabelLoadPaymentCharge.AutoSize = true;
            this.linkLabelLoadPaymentCharge.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelLoadPaymentCharge.Location = new System.Drawing.Point(61, 41);
            this.linkLabelLoadPaymentCharge.Name = "linkLabelLoadPaymentCharge";
            this.linkLabelLoadPaymentCharge.Size = new System.Drawing.Size(57, 13);
            this.linkLabelLoadPaymentCharge.TabIndex = 139;
            this.linkLabelLoadPaymentCharge.TabStop = true;
            this.linkLabelLoadPaymentCharge.Text = "ошибка...";
            this.linkLabelLoadPaymentCharge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLoadPaymentCharge_LinkClicked);
            // 
            // gbSlots
            // 
            this.gbSlots.Controls.Add(this.panel6);
            this.gbSlots.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSlots.Location = new System.Drawing.Point(3, 423);
            this.gbSlots.Name = "gbSlots";
            this.gbSlots.Padding = new System.Windows.Forms.Padding(0);
            this.gbSlots.Size = new System.Drawing.Size(371, 90);
            this.gbSlots.TabIndex = 106;
            this.gbSlots.TabStop = false;
            this.gbSlots.Text = "Запись на приём";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnSlotsService);
            this.panel6.Controls.Add(this.label191);
            this.panel6.Controls.Add(this.labelSlotsLastDateService);
            this.panel6.Controls.Add(this.label194);
            this.panel6.Controls.Add(this.linkLabelSlots);
            this.panel6.Controls.Add(this.linkSlotsService);
            this.panel6.Controls.Add(this.statusSlotsService);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel6.Location = new System.Drawing.Point(0, 14);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(371, 76);
            this.panel6.TabIndex = 148;
            // 
            // btnSlotsService
            // 
            this.btnSlotsService.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSlotsService.Appearance.Options.UseForeColor = true;
            this.btnSlotsService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnSlotsService.Location = new System.Drawing.Point(269, 45);
            this.btnSlotsService.Name = "btnSlotsService";
            this.btnSlotsService.Size = new System.Drawing.Size(96, 23);
            this.btnSlotsService.TabIndex = 147;
            this.btnSlotsService.Text = "Запустить";
            this.btnSlotsService.CheckedChanged += new System.EventHandler(this.btnSlotsService_CheckedChanged);
            // 
            // label191
            // 
            this.label191.AutoSize = true;
            this.label191.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label191.Location = new System.Drawing.Point(7, 7);
            this.label191.Name = "label191";
            this.label191.Size = new System.Drawing.Size(103, 13);
            this.label191.TabIndex = 120;
            this.label191.Text = "Последний запрос:";
            // 
            // labelSlotsLastDateService
            // 
            this.labelSlotsLastDateService.AutoSize = true;
            this.labelSlotsLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSlotsLastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelSlotsLastDateService.Name = "labelSlotsLastDateService";
            this.labelSlotsLastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelSlotsLastDateService.TabIndex = 135;
            this.labelSlotsLastDateService.Text = "Данные отсутствуют";
            // 
            // label194
            // 
            this.label194.AutoSize = true;
            this.label194.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label194.Location = new System.Drawing.Point(7, 27);
            this.label194.Name = "label194";
            this.label194.Size = new System.Drawing.Size(47, 13);
            this.label194.TabIndex = 114;
            this.label194.Text = "Статус:";
            // 
            // linkLabelSlots
            // 
            this.linkLabelSlots.AutoSize = true;
            this.linkLabelSlots.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelSlots.Location = new System.Drawing.Point(61, 41);
            this.linkLabelSlots.Name = "linkLabelSlots";
            this.linkLabelSlots.Size = new System.Drawing.Size(57, 13);
            this.linkLabelSlots.TabIndex = 139;
            this.linkLabelSlots.TabStop = true;
            this.linkLabelSlots.Text = "ошибка...";
            this.linkLabelSlots.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSlots_LinkClicked);
            // 
            // linkSlotsService
            // 
            this.linkSlotsService.AutoSize = true;
            this.linkSlotsService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkSlotsService.Location = new System.Drawing.Point(7, 55);
            this.linkSlotsService.Name = "linkSlotsService";
            this.linkSlotsService.Size = new System.Drawing.Size(62, 13);
            this.linkSlotsService.TabIndex = 131;
            this.linkSlotsService.TabStop = true;
            this.linkSlotsService.Text = "подробнее";
            this.linkSlotsService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSlotsService_LinkClicked);
            // 
            // statusSlotsService
            // 
            this.statusSlotsService.AutoSize = true;
            this.statusSlotsService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusSlotsService.ForeColor = System.Drawing.Color.Black;
            this.statusSlotsService.Location = new System.Drawing.Point(61, 27);
            this.statusSlotsService.Name = "statusSlotsService";
            this.statusSlotsService.Size = new System.Drawing.Size(117, 13);
            this.statusSlotsService.TabIndex = 130;
            this.statusSlotsService.Text = "Данные отсутствуют";
            // 
            // gbGisGmpChargeSender
            // 
            this.gbGisGmpChargeSender.Controls.Add(this.panel10);
            this.gbGisGmpChargeSender.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGisGmpChargeSender.Location = new System.Drawing.Point(380, 423);
            this.gbGisGmpChargeSender.Name = "gbGisGmpChargeSender";
            this.gbGisGmpChargeSender.Padding = new System.Windows.Forms.Padding(0);
            this.gbGisGmpChargeSender.Size = new System.Drawing.Size(371, 90);
            this.gbGisGmpChargeSender.TabIndex = 107;
            this.gbGisGmpChargeSender.TabStop = false;
            this.gbGisGmpChargeSender.Text = "Отправка начислений";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.btnStartChargeSenderService);
            this.panel10.Controls.Add(this.label154);
            this.panel10.Controls.Add(this.lblstatusChargeSender);
            this.panel10.Controls.Add(this.label164);
            this.panel10.Controls.Add(this.lblChargeSenderLastDateService);
            this.panel10.Controls.Add(this.linkLblCHargeSenderService);
            this.panel10.Controls.Add(this.linkLblChargeSenderError);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel10.Location = new System.Drawing.Point(0, 14);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(371, 76);
            this.panel10.TabIndex = 107;
            // 
            // btnStartChargeSenderService
            // 
            this.btnStartChargeSenderService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnStartChargeSenderService.Location = new System.Drawing.Point(272, 38);
            this.btnStartChargeSenderService.Name = "btnStartChargeSenderService";
            this.btnStartChargeSenderService.Size = new System.Drawing.Size(96, 23);
            this.btnStartChargeSenderService.TabIndex = 146;
            this.btnStartChargeSenderService.Text = "Запустить";
            this.btnStartChargeSenderService.CheckedChanged += new System.EventHandler(this.btnStartChargeSenderService_CheckedChanged);
            // 
            // label154
            // 
            this.label154.AutoSize = true;
            this.label154.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label154.Location = new System.Drawing.Point(14, 7);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(103, 13);
            this.label154.TabIndex = 120;
            this.label154.Text = "Последний запрос:";
            // 
            // lblstatusChargeSender
            // 
            this.lblstatusChargeSender.AutoSize = true;
            this.lblstatusChargeSender.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblstatusChargeSender.Location = new System.Drawing.Point(64, 27);
            this.lblstatusChargeSender.Name = "lblstatusChargeSender";
            this.lblstatusChargeSender.Size = new System.Drawing.Size(117, 13);
            this.lblstatusChargeSender.TabIndex = 137;
            this.lblstatusChargeSender.Text = "Данные отсутствуют";
            // 
            // label164
            // 
            this.label164.AutoSize = true;
            this.label164.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label164.Location = new System.Drawing.Point(15, 27);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(47, 13);
            this.label164.TabIndex = 114;
            this.label164.Text = "Статус:";
            // 
            // lblChargeSenderLastDateService
            // 
            this.lblChargeSenderLastDateService.AutoSize = true;
            this.lblChargeSenderLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChargeSenderLastDateService.Location = new System.Drawing.Point(116, 7);
            this.lblChargeSenderLastDateService.Name = "lblChargeSenderLastDateService";
            this.lblChargeSenderLastDateService.Size = new System.Drawing.Size(117, 13);
            this.lblChargeSenderLastDateService.TabIndex = 142;
            this.lblChargeSenderLastDateService.Text = "Данные отсутствуют";
            // 
            // linkLblCHargeSenderService
            // 
            this.linkLblCHargeSenderService.AutoSize = true;
            this.linkLblCHargeSenderService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLblCHargeSenderService.Location = new System.Drawing.Point(7, 55);
            this.linkLblCHargeSenderService.Name = "linkLblCHargeSenderService";
            this.linkLblCHargeSenderService.Size = new System.Drawing.Size(62, 13);
            this.linkLblCHargeSenderService.TabIndex = 138;
            this.linkLblCHargeSenderService.TabStop = true;
            this.linkLblCHargeSenderService.Text = "подробнее";
            this.linkLblCHargeSenderService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblCHargeSenderService_LinkClicked);
            // 
            // linkLblChargeSenderError
            // 
            this.linkLblChargeSenderError.AutoSize = true;
            this.linkLblChargeSenderError.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLblChargeSenderError.Location = new System.Drawing.Point(61, 41);
            this.linkLblChargeSenderError.Name = "linkLblChargeSenderError";
            this.linkLblChargeSenderError.Size = new System.Drawing.Size(57, 13);
            this.linkLblChargeSenderError.TabIndex = 139;
            this.linkLblChargeSenderError.TabStop = true;
            this.linkLblChargeSenderError.Text = "ошибка...";
            this.linkLblChargeSenderError.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblChargeSenderError_LinkClicked);
            // 
            // gbMailRPGU 
            // 


            this.gbMailRPGU.Controls.Add(this.panel12);
            this.gbMailRPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbMailRPGU.Location = new System.Drawing.Point(3, 519);
            this.gbMailRPGU.Name = "gbMailRPGU";
            this.gbMailRPGU.Padding = new System.Windows.Forms.Padding(0);
            this.gbMailRPGU.Size = new System.Drawing.Size(371, 116);
            this.gbMailRPGU.TabIndex = 145;
            this.gbMailRPGU.TabStop = false;
            this.gbMailRPGU.Text = "Отправка уведомлений на РПГУ";
            this.gbMailRPGU.Visible = false;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label198);
            this.panel12.Controls.Add(this.lblLastDateMail);
            this.panel12.Controls.Add(this.cbSendMail);
            this.panel12.Controls.Add(this.label170);
            this.panel12.Controls.Add(this.lblstatusSendMail);
            this.panel12.Controls.Add(this.label181);
            this.panel12.Controls.Add(this.lblSendMailLastDateService);
            this.panel12.Controls.Add(this.linkLbSendMailError);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel12.Location = new System.Drawing.Point(0, 14);
            this.panel12.Margin = new System.Windows.Forms.Padding(0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(371, 102);
            this.panel12.TabIndex = 107;
            // 
            // label198
            // 
            this.label198.AutoSize = true;
            this.label198.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label198.Location = new System.Drawing.Point(14, 57);
            this.label198.Name = "label198";
            this.label198.Size = new System.Drawing.Size(125, 13);
            this.label198.TabIndex = 147;
            this.label198.Text = "Последнее сообщение:";
            // 
            // lblLastDateMail
            // 
            this.lblLastDateMail.AutoSize = true;
            this.lblLastDateMail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLastDateMail.Location = new System.Drawing.Point(137, 57);
            this.lblLastDateMail.Name = "lblLastDateMail";
            this.lblLastDateMail.Size = new System.Drawing.Size(117, 13);
            this.lblLastDateMail.TabIndex = 148;
            this.lblLastDateMail.Text = "Данные отсутствуют";
            // 
            // cbSendMail
            // 
            this.cbSendMail.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.cbSendMail.Location = new System.Drawing.Point(272, 38);
            this.cbSendMail.Name = "cbSendMail";
            this.cbSendMail.Size = new System.Drawing.Size(96, 23);
            this.cbSendMail.TabIndex = 146;
            this.cbSendMail.Text = "Запустить";
            this.cbSendMail.CheckedChanged += new System.EventHandler(this.cbSendMail_CheckedChanged);
            // 
            // label170
            // 
            this.label170.AutoSize = true;
            this.label170.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label170.Location = new System.Drawing.Point(14, 7);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(103, 13);
            this.label170.TabIndex = 120;
            this.label170.Text = "Последний запрос:";
            // 
            // lblstatusSendMail
            // 
            this.lblstatusSendMail.AutoSize = true;
            this.lblstatusSendMail.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblstatusSendMail.Location = new System.Drawing.Point(64, 27);
            this.lblstatusSendMail.Name = "lblstatusSendMail";
            this.lblstatusSendMail.Size = new System.Drawing.Size(117, 13);
            this.lblstatusSendMail.TabIndex = 137;
            this.lblstatusSendMail.Text = "Данные отсутствуют";
            // 
            // label181
            // 
            this.label181.AutoSize = true;
            this.label181.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label181.Location = new System.Drawing.Point(15, 27);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(47, 13);
            this.label181.TabIndex = 114;
            this.label181.Text = "Статус:";
            // 
            // lblSendMailLastDateService
            // 
            this.lblSendMailLastDateService.AutoSize = true;
            this.lblSendMailLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblSendMailLastDateService.Location = new System.Drawing.Point(116, 7);
            this.lblSendMailLastDateService.Name = "lblSendMailLastDateService";
            this.lblSendMailLastDateService.Size = new System.Drawing.Size(117, 13);
            this.lblSendMailLastDateService.TabIndex = 142;
            this.lblSendMailLastDateService.Text = "Данные отсутствуют";
            // 
            // linkLbSendMailError
            // 
            this.linkLbSendMailError.AutoSize = true;
            this.linkLbSendMailError.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLbSendMailError.Location = new System.Drawing.Point(61, 41);
            this.linkLbSendMailError.Name = "linkLbSendMailError";
            this.linkLbSendMailError.Size = new System.Drawing.Size(57, 13);
            this.linkLbSendMailError.TabIndex = 139;
            this.linkLbSendMailError.TabStop = true;
            this.linkLbSendMailError.Text = "ошибка...";
            // 
            // gbBackupsClear
            // 
            this.gbBackupsClear.Controls.Add(this.panel14);
            this.gbBackupsClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbBackupsClear.Location = new System.Drawing.Point(380, 519);
            this.gbBackupsClear.Name = "gbBackupsClear";
            this.gbBackupsClear.Padding = new System.Windows.Forms.Padding(0);
            this.gbBackupsClear.Size = new System.Drawing.Size(371, 116);
            this.gbBackupsClear.TabIndex = 150;
            this.gbBackupsClear.TabStop = false;
            this.gbBackupsClear.Text = "Очистка резервных копий";
            // 
            // panel14
            // 
            this.panel14.Controls.Add(this.label217);
            this.panel14.Controls.Add(this.labelNextBackupClearDateService);
            this.panel14.Controls.Add(this.btnBackupClearService);
            this.panel14.Controls.Add(this.label219);
            this.panel14.Controls.Add(this.labelLastBackupClearDateService);
            this.panel14.Controls.Add(this.label221);
            this.panel14.Controls.Add(this.linkLabelBackupClear);
            this.panel14.Controls.Add(this.linkBackupClearService);
            this.panel14.Controls.Add(this.statusBackupClearService);
            this.panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel14.Location = new System.Drawing.Point(0, 14);
            this.panel14.Margin = new System.Windows.Forms.Padding(0);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(371, 102);
            this.panel14.TabIndex = 148;
            // 
            // label217
            // 
            this.label217.AutoSize = true;
            this.label217.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label217.Location = new System.Drawing.Point(7, 27);
            this.label217.Name = "label217";
            this.label217.Size = new System.Drawing.Size(110, 13);
            this.label217.TabIndex = 148;
            this.label217.Text = "Следующий запуск:";
            // 
            // labelNextBackupClearDateService
            // 
            this.labelNextBackupClearDateService.AutoSize = true;
            this.labelNextBackupClearDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelNextBackupClearDateService.Location = new System.Drawing.Point(116, 27);
            this.labelNextBackupClearDateService.Name = "labelNextBackupClearDateService";
            this.labelNextBackupClearDateService.Size = new System.Drawing.Size(117, 13);
            this.labelNextBackupClearDateService.TabIndex = 149;
            this.labelNextBackupClearDateService.Text = "Данные отсутствуют";
            // 
            // btnBackupClearService
            // 
            this.btnBackupClearService.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBackupClearService.Appearance.Options.UseForeColor = true;
            this.btnBackupClearService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnBackupClearService.Location = new System.Drawing.Point(269, 66);
            this.btnBackupClearService.Name = "btnBackupClearService";
            this.btnBackupClearService.Size = new System.Drawing.Size(96, 23);
            this.btnBackupClearService.TabIndex = 147;
            this.btnBackupClearService.Text = "Запустить";
            this.btnBackupClearService.CheckedChanged += new System.EventHandler(this.btnBackupClearService_CheckedChanged);
            // 
            // label219
            // 
            this.label219.AutoSize = true;
            this.label219.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label219.Location = new System.Drawing.Point(7, 7);
            this.label219.Name = "label219";
            this.label219.Size = new System.Drawing.Size(103, 13);
            this.label219.TabIndex = 120;
            this.label219.Text = "Последний запуск:";
            // 
            // labelLastBackupClearDateService
            // 
            this.labelLastBackupClearDateService.AutoSize = true;
            this.labelLastBackupClearDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelLastBackupClearDateService.Location = new System.Drawing.Point(116, 7);
            this.labelLastBackupClearDateService.Name = "labelLastBackupClearDateService";
            this.labelLastBackupClearDateService.Size = new System.Drawing.Size(117, 13);
            this.labelLastBackupClearDateService.TabIndex = 135;
            this.labelLastBackupClearDateService.Text = "Данные отсутствуют";
            // 
            // label221
            // 
            this.label221.AutoSize = true;
            this.label221.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label221.Location = new System.Drawing.Point(7, 48);
            this.label221.Name = "label221";
            this.label221.Size = new System.Drawing.Size(47, 13);
            this.label221.TabIndex = 114;
            this.label221.Text = "Статус:";
            // 
            // linkLabelBackupClear
            // 
            this.linkLabelBackupClear.AutoSize = true;
            this.linkLabelBackupClear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelBackupClear.Location = new System.Drawing.Point(61, 62);
            this.linkLabelBackupClear.Name = "linkLabelBackupClear";
            this.linkLabelBackupClear.Size = new System.Drawing.Size(57, 13);
            this.linkLabelBackupClear.TabIndex = 139;
            this.linkLabelBackupClear.TabStop = true;
            this.linkLabelBackupClear.Text = "ошибка...";
            this.linkLabelBackupClear.Visible = false;
            this.linkLabelBackupClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBackupClear_LinkClicked);
            // 
            // linkBackupClearService
            // 
            this.linkBackupClearService.AutoSize = true;
            this.linkBackupClearService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkBackupClearService.Location = new System.Drawing.Point(7, 76);
            this.linkBackupClearService.Name = "linkBackupClearService";
            this.linkBackupClearService.Size = new System.Drawing.Size(62, 13);
            this.linkBackupClearService.TabIndex = 131;
            this.linkBackupClearService.TabStop = true;
            this.linkBackupClearService.Text = "подробнее";
            this.linkBackupClearService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkBackupService_LinkClicked);
            // 
            // statusBackupClearService
            // 
            this.statusBackupClearService.AutoSize = true;
            this.statusBackupClearService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusBackupClearService.ForeColor = System.Drawing.Color.Black;
            this.statusBackupClearService.Location = new System.Drawing.Point(61, 48);
            this.statusBackupClearService.Name = "statusBackupClearService";
            this.statusBackupClearService.Size = new System.Drawing.Size(117, 13);
            this.statusBackupClearService.TabIndex = 130;
            this.statusBackupClearService.Text = "Данные отсутствуют";
            // 
            // gbNotificationsClean
            // 
            this.gbNotificationsClean.Controls.Add(this.panel13);
            this.gbNotificationsClean.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbNotificationsClean.Location = new System.Drawing.Point(3, 641);
            this.gbNotificationsClean.Name = "gbNotificationsClean";
            this.gbNotificationsClean.Padding = new System.Windows.Forms.Padding(0);
            this.gbNotificationsClean.Size = new System.Drawing.Size(371, 116);
            this.gbNotificationsClean.TabIndex = 149;
            this.gbNotificationsClean.TabStop = false;
            this.gbNotificationsClean.Text = "Очистка уведомлений";
            // 
            // panel13
            // 
            this.panel13.Controls.Add(this.label216);
            this.panel13.Controls.Add(this.labelNextNotificationsCleanDateService);
            this.panel13.Controls.Add(this.btnNotificationsCleanService);
            this.panel13.Controls.Add(this.label203);
            this.panel13.Controls.Add(this.labelLastNotificationsCleanDateService);
            this.panel13.Controls.Add(this.label207);
            this.panel13.Controls.Add(this.linkLabelNotificationsClean);
            this.panel13.Controls.Add(this.linkNotificationsCleanService);
            this.panel13.Controls.Add(this.statusNotificationsCleanService);
            this.panel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel13.Location = new System.Drawing.Point(0, 14);
            this.panel13.Margin = new System.Windows.Forms.Padding(0);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(371, 102);
            this.panel13.TabIndex = 148;
            // 
            // label216
            // 
            this.label216.AutoSize = true;
            this.label216.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label216.Location = new System.Drawing.Point(7, 27);
            this.label216.Name = "label216";
            this.label216.Size = new System.Drawing.Size(110, 13);
            this.label216.TabIndex = 148;
            this.label216.Text = "Следующий запуск:";
            // 
            // labelNextNotificationsCleanDateService
            // 
            this.labelNextNotificationsCleanDateService.AutoSize = true;
            this.labelNextNotificationsCleanDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelNextNotificationsCleanDateService.Location = new System.Drawing.Point(116, 27);
            this.labelNextNotificationsCleanDateService.Name = "labelNextNotificationsCleanDateService";
            this.labelNextNotificationsCleanDateService.Size = new System.Drawing.Size(117, 13);
            this.labelNextNotificationsCleanDateService.TabIndex = 149;
            this.labelNextNotificationsCleanDateService.Text = "Данные отсутствуют";
            // 
            // btnNotificationsCleanService
            // 
            this.btnNotificationsCleanService.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnNotificationsCleanService.Appearance.Options.UseForeColor = true;
            this.btnNotificationsCleanService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnNotificationsCleanService.Location = new System.Drawing.Point(269, 66);
            this.btnNotificationsCleanService.Name = "btnNotificationsCleanService";
            this.btnNotificationsCleanService.Size = new System.Drawing.Size(96, 23);
            this.btnNotificationsCleanService.TabIndex = 147;
            this.btnNotificationsCleanService.Text = "Запустить";
            this.btnNotificationsCleanService.CheckedChanged += new System.EventHandler(this.btnNotificationsCleanService_CheckedChanged);
            // 
            // label203
            // 
            this.label203.AutoSize = true;
            this.label203.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label203.Location = new System.Drawing.Point(7, 7);
            this.label203.Name = "label203";
            this.label203.Size = new System.Drawing.Size(103, 13);
            this.label203.TabIndex = 120;
            this.label203.Text = "Последний запуск:";
            // 
            // labelLastNotificationsCleanDateService
            // 
            this.labelLastNotificationsCleanDateService.AutoSize = true;
            this.labelLastNotificationsCleanDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelLastNotificationsCleanDateService.Location = new System.Drawing.Point(116, 7);
            this.labelLastNotificationsCleanDateService.Name = "labelLastNotificationsCleanDateService";
            this.labelLastNotificationsCleanDateService.Size = new System.Drawing.Size(117, 13);
            this.labelLastNotificationsCleanDateService.TabIndex = 135;
            this.labelLastNotificationsCleanDateService.Text = "Данные отсутствуют";
            // 
            // label207
            // 
            this.label207.AutoSize = true;
            this.label207.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label207.Location = new System.Drawing.Point(7, 48);
            this.label207.Name = "label207";
            this.label207.Size = new System.Drawing.Size(47, 13);
            this.label207.TabIndex = 114;
            this.label207.Text = "Статус:";
            // 
            // linkLabelNotificationsClean
            // 
            this.linkLabelNotificationsClean.AutoSize = true;
            this.linkLabelNotificationsClean.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelNotificationsClean.Location = new System.Drawing.Point(61, 62);
            this.linkLabelNotificationsClean.Name = "linkLabelNotificationsClean";
            this.linkLabelNotificationsClean.Size = new System.Drawing.Size(57, 13);
            this.linkLabelNotificationsClean.TabIndex = 139;
            this.linkLabelNotificationsClean.TabStop = true;
            this.linkLabelNotificationsClean.Text = "ошибка...";
            this.linkLabelNotificationsClean.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelNotificationsClean_LinkClicked);
            // 
            // linkNotificationsCleanService
            // 
            this.linkNotificationsCleanService.AutoSize = true;
            this.linkNotificationsCleanService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkNotificationsCleanService.Location = new System.Drawing.Point(7, 76);
            this.linkNotificationsCleanService.Name = "linkNotificationsCleanService";
            this.linkNotificationsCleanService.Size = new System.Drawing.Size(62, 13);
            this.linkNotificationsCleanService.TabIndex = 131;
            this.linkNotificationsCleanService.TabStop = true;
            this.linkNotificationsCleanService.Text = "подробнее";
            this.linkNotificationsCleanService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkNotificationsCleanService_LinkClicked);
            // 
            // statusNotificationsCleanService
            // 
            this.statusNotificationsCleanService.AutoSize = true;
            this.statusNotificationsCleanService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusNotificationsCleanService.ForeColor = System.Drawing.Color.Black;
            this.statusNotificationsCleanService.Location = new System.Drawing.Point(61, 48);
            this.statusNotificationsCleanService.Name = "statusNotificationsCleanService";
            this.statusNotificationsCleanService.Size = new System.Drawing.Size(117, 13);
            this.statusNotificationsCleanService.TabIndex = 130;
            this.statusNotificationsCleanService.Text = "Данные отсутствуют";
            // 
            // gbSmevLogsClean
            // 
            this.gbSmevLogsClean.Controls.Add(this.panel15);
            this.gbSmevLogsClean.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSmevLogsClean.Location = new System.Drawing.Point(380, 641);
            this.gbSmevLogsClean.Name = "gbSmevLogsClean";
            this.gbSmevLogsClean.Padding = new System.Windows.Forms.Padding(0);
            this.gbSmevLogsClean.Size = new System.Drawing.Size(371, 116);
            this.gbSmevLogsClean.TabIndex = 150;
            this.gbSmevLogsClean.TabStop = false;
            this.gbSmevLogsClean.Text = "Очистка логов СМЭВ";
            // 
            // panel15
            // 
            this.panel15.Controls.Add(this.label218);
            this.panel15.Controls.Add(this.labelNextSmevLogsCleanDateService);
            this.panel15.Controls.Add(this.btnSmevLogsCleanService);
            this.panel15.Controls.Add(this.label222);
            this.panel15.Controls.Add(this.labelLastSmevLogsCleanDateService);
            this.panel15.Controls.Add(this.label224);
            this.panel15.Controls.Add(this.linkLabelSmevLogsClean);
            this.panel15.Controls.Add(this.linkSmevLogsCleanService);
            this.panel15.Controls.Add(this.statusSmevLogsCleanService);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel15.Location = new System.Drawing.Point(0, 14);
            this.panel15.Margin = new System.Windows.Forms.Padding(0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(371, 102);
            this.panel15.TabIndex = 148;
            // 
            // label218
            // 
            this.label218.AutoSize = true;
            this.label218.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label218.Location = new System.Drawing.Point(7, 27);
            this.label218.Name = "label218";
            this.label218.Size = new System.Drawing.Size(110, 13);
            this.label218.TabIndex = 148;
            this.label218.Text = "Следующий запуск:";
            // 
            // labelNextSmevLogsCleanDateService
            // 
            this.labelNextSmevLogsCleanDateService.AutoSize = true;
            this.labelNextSmevLogsCleanDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelNextSmevLogsCleanDateService.Location = new System.Drawing.Point(116, 27);
            this.labelNextSmevLogsCleanDateService.Name = "labelNextSmevLogsCleanDateService";
            this.labelNextSmevLogsCleanDateService.Size = new System.Drawing.Size(117, 13);
            this.labelNextSmevLogsCleanDateService.TabIndex = 149;
            this.labelNextSmevLogsCleanDateService.Text = "Данные отсутствуют";
            // 
            // btnSmevLogsCleanService
            // 
            this.btnSmevLogsCleanService.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSmevLogsCleanService.Appearance.Options.UseForeColor = true;
            this.btnSmevLogsCleanService.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnSmevLogsCleanService.Location = new System.Drawing.Point(269, 66);
            this.btnSmevLogsCleanService.Name = "btnSmevLogsCleanService";
            this.btnSmevLogsCleanService.Size = new System.Drawing.Size(96, 23);
            this.btnSmevLogsCleanService.TabIndex = 147;
            this.btnSmevLogsCleanService.Text = "Запустить";
            this.btnSmevLogsCleanService.CheckedChanged += new System.EventHandler(this.btnSmevLogsCleanService_CheckedChanged);
            // 
            // label222
            // 
            this.label222.AutoSize = true;
            this.label222.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label222.Location = new System.Drawing.Point(7, 7);
            this.label222.Name = "label222";
            this.label222.Size = new System.Drawing.Size(103, 13);
            this.label222.TabIndex = 120;
            this.label222.Text = "Последний запуск:";
            // 
            // labelLastSmevLogsCleanDateService
            // 
            this.labelLastSmevLogsCleanDateService.AutoSize = true;
            this.labelLastSmevLogsCleanDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelLastSmevLogsCleanDateService.Location = new System.Drawing.Point(116, 7);
            this.labelLastSmevLogsCleanDateService.Name = "labelLastSmevLogsCleanDateService";
            this.labelLastSmevLogsCleanDateService.Size = new System.Drawing.Size(117, 13);
            this.labelLastSmevLogsCleanDateService.TabIndex = 135;
            this.labelLastSmevLogsCleanDateService.Text = "Данные отсутствуют";
            // 
            // label224
            // 
            this.label224.AutoSize = true;
            this.label224.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label224.Location = new System.Drawing.Point(7, 48);
            this.label224.Name = "label224";
            this.label224.Size = new System.Drawing.Size(47, 13);
            this.label224.TabIndex = 114;
            this.label224.Text = "Статус:";
            // 
            // linkLabelSmevLogsClean
            // 
            this.linkLabelSmevLogsClean.AutoSize = true;
            this.linkLabelSmevLogsClean.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelSmevLogsClean.Location = new System.Drawing.Point(61, 62);
            this.linkLabelSmevLogsClean.Name = "linkLabelSmevLogsClean";
            this.linkLabelSmevLogsClean.Size = new System.Drawing.Size(57, 13);
            this.linkLabelSmevLogsClean.TabIndex = 139;
            this.linkLabelSmevLogsClean.TabStop = true;
            this.linkLabelSmevLogsClean.Text = "ошибка...";
            this.linkLabelSmevLogsClean.Visible = false;
            // 
            // linkSmevLogsCleanService
            // 
            this.linkSmevLogsCleanService.AutoSize = true;
            this.linkSmevLogsCleanService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkSmevLogsCleanService.Location = new System.Drawing.Point(7, 76);
            this.linkSmevLogsCleanService.Name = "linkSmevLogsCleanService";
            this.linkSmevLogsCleanService.Size = new System.Drawing.Size(62, 13);
            this.linkSmevLogsCleanService.TabIndex = 131;
            this.linkSmevLogsCleanService.TabStop = true;
            this.linkSmevLogsCleanService.Text = "подробнее";
            this.linkSmevLogsCleanService.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSmevLogsCleanService_LinkClicked);
            // 
            // statusSmevLogsCleanService
            // 
            this.statusSmevLogsCleanService.AutoSize = true;
            this.statusSmevLogsCleanService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusSmevLogsCleanService.ForeColor = System.Drawing.Color.Black;
            this.statusSmevLogsCleanService.Location = new System.Drawing.Point(61, 48);
            this.statusSmevLogsCleanService.Name = "statusSmevLogsCleanService";
            this.statusSmevLogsCleanService.Size = new System.Drawing.Size(117, 13);
            this.statusSmevLogsCleanService.TabIndex = 130;
            this.statusSmevLogsCleanService.Text = "Данные отсутствуют";
            // 
            // gbSendFNS
            // 
            this.gbSendFNS.Controls.Add(this.panelSendFNS);
            this.gbSendFNS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbSendFNS.Location = new System.Drawing.Point(3, 763);
            this.gbSendFNS.Name = "gbSendFNS";
            this.gbSendFNS.Padding = new System.Windows.Forms.Padding(0);
            this.gbSendFNS.Size = new System.Drawing.Size(371, 116);
            this.gbSendFNS.TabIndex = 151;
            this.gbSendFNS.TabStop = false;
            this.gbSendFNS.Text = "Передача сведений в ФНС СМЭВ 3";
            this.gbSendFNS.Visible = false;
            // 
            // panelSendFNS
            // 
            this.panelSendFNS.Controls.Add(this.lbNextDate);
            this.panelSendFNS.Controls.Add(this.lbNextDateName);
            this.panelSendFNS.Controls.Add(this.lblLastSentFnsName);
            this.panelSendFNS.Controls.Add(this.lblLastSentFns);
            this.panelSendFNS.Controls.Add(this.btnSendFNS);
            this.panelSendFNS.Controls.Add(this.lblStatusSendFNSName);
            this.panelSendFNS.Controls.Add(this.lblErrorSendFNS);
            this.panelSendFNS.Controls.Add(this.linkSendFNS);
            this.panelSendFNS.Controls.Add(this.lblStatusSendFNS);
            this.panelSendFNS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSendFNS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panelSendFNS.Location = new System.Drawing.Point(0, 14);
            this.panelSendFNS.Margin = new System.Windows.Forms.Padding(0);
            this.panelSendFNS.Name = "panelSendFNS";
            this.panelSendFNS.Size = new System.Drawing.Size(371, 102);
            this.panelSendFNS.TabIndex = 148;
            // 
            // lbNextDate
            // 
            this.lbNextDate.AutoSize = true;
            this.lbNextDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNextDate.Location = new System.Drawing.Point(115, 28);
            this.lbNextDate.Name = "lbNextDate";
            this.lbNextDate.Size = new System.Drawing.Size(117, 13);
            this.lbNextDate.TabIndex = 150;
            this.lbNextDate.Text = "Данные отсутствуют";
            // 
            // lbNextDateName
            // 
            this.lbNextDateName.AutoSize = true;
            this.lbNextDateName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbNextDateName.Location = new System.Drawing.Point(7, 28);
            this.lbNextDateName.Name = "lbNextDateName";
            this.lbNextDateName.Size = new System.Drawing.Size(109, 13);
            this.lbNextDateName.TabIndex = 149;
            this.lbNextDateName.Text = "Следующий обмен: ";
            // 
            // lblLastSentFnsName
            // 
            this.lblLastSentFnsName.AutoSize = true;
            this.lblLastSentFnsName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLastSentFnsName.Location = new System.Drawing.Point(7, 10);
            this.lblLastSentFnsName.Name = "lblLastSentFnsName";
            this.lblLastSentFnsName.Size = new System.Drawing.Size(120, 13);
            this.lblLastSentFnsName.TabIndex = 148;
            this.lblLastSentFnsName.Text = "Последняя проверка: ";
            // 
            // lblLastSentFns
            // 
            this.lblLastSentFns.AutoSize = true;
            this.lblLastSentFns.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLastSentFns.Location = new System.Drawing.Point(128, 10);
            this.lblLastSentFns.Name = "lblLastSentFns";
            this.lblLastSentFns.Size = new System.Drawing.Size(117, 13);
            this.lblLastSentFns.TabIndex = 149;
            this.lblLastSentFns.Text = "Данные отсутствуют";
            // 
            // btnSendFNS
            // 
            this.btnSendFNS.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendFNS.Appearance.Options.UseForeColor = true;
            this.btnSendFNS.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnSendFNS.Location = new System.Drawing.Point(269, 66);
            this.btnSendFNS.Name = "btnSendFNS";
            this.btnSendFNS.Size = new System.Drawing.Size(96, 23);
            this.btnSendFNS.TabIndex = 147;
            this.btnSendFNS.Text = "Запустить";
            this.btnSendFNS.CheckedChanged += new System.EventHandler(this.btnSendFNS_CheckedChanged);
            // 
            // lblStatusSendFNSName
            // 
            this.lblStatusSendFNSName.AutoSize = true;
            this.lblStatusSendFNSName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStatusSendFNSName.Location = new System.Drawing.Point(7, 46);
            this.lblStatusSendFNSName.Name = "lblStatusSendFNSName";
            this.lblStatusSendFNSName.Size = new System.Drawing.Size(47, 13);
            this.lblStatusSendFNSName.TabIndex = 114;
            this.lblStatusSendFNSName.Text = "Статус:";
            // 
            // lblErrorSendFNS
            // 
            this.lblErrorSendFNS.AutoSize = true;
            this.lblErrorSendFNS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblErrorSendFNS.Location = new System.Drawing.Point(61, 60);
            this.lblErrorSendFNS.Name = "lblErrorSendFNS";
            this.lblErrorSendFNS.Size = new System.Drawing.Size(57, 13);
            this.lblErrorSendFNS.TabIndex = 139;
            this.lblErrorSendFNS.TabStop = true;
            this.lblErrorSendFNS.Text = "ошибка...";
            this.lblErrorSendFNS.Visible = false;
            this.lblErrorSendFNS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblErrorSendFNS_LinkClicked);
            // 
            // linkSendFNS
            // 
            this.linkSendFNS.AutoSize = true;
            this.linkSendFNS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkSendFNS.Location = new System.Drawing.Point(7, 76);
            this.linkSendFNS.Name = "linkSendFNS";
            this.linkSendFNS.Size = new System.Drawing.Size(62, 13);
            this.linkSendFNS.TabIndex = 131;
            this.linkSendFNS.TabStop = true;
            this.linkSendFNS.Text = "подробнее";
            this.linkSendFNS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSendFNS_LinkClicked);
            // 
            // lblStatusSendFNS
            // 
            this.lblStatusSendFNS.AutoSize = true;
            this.lblStatusSendFNS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblStatusSendFNS.ForeColor = System.Drawing.Color.Black;
            this.lblStatusSendFNS.Location = new System.Drawing.Point(61, 46);
            this.lblStatusSendFNS.Name = "lblStatusSendFNS";
            this.lblStatusSendFNS.Size = new System.Drawing.Size(117, 13);
            this.lblStatusSendFNS.TabIndex = 130;
            this.lblStatusSendFNS.Text = "Данные отсутствуют";
            // 
            // gbGasu
            // 
            this.gbGasu.Controls.Add(this.panel16);
            this.gbGasu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGasu.Location = new System.Drawing.Point(380, 763);
            this.gbGasu.Name = "gbGasu";
            this.gbGasu.Padding = new System.Windows.Forms.Padding(0);
            this.gbGasu.Size = new System.Drawing.Size(371, 116);
            this.gbGasu.TabIndex = 152;
            this.gbGasu.TabStop = false;
            this.gbGasu.Text = "Передача показателей в ГАС Управление";
            this.gbGasu.Visible = false;
            // 
            // panel16
            // 
            this.panel16.Controls.Add(this.lLastDateGasuText);
            this.panel16.Controls.Add(this.lLastDateGasu);
            this.panel16.Controls.Add(this.btnSendGasu);
            this.panel16.Controls.Add(this.lStatusGasuText);
            this.panel16.Controls.Add(this.lErrorGasu);
            this.panel16.Controls.Add(this.linkGasu);
            this.panel16.Controls.Add(this.lStatusGasu);
            this.panel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel16.Location = new System.Drawing.Point(0, 14);
            this.panel16.Margin = new System.Windows.Forms.Padding(0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(371, 102);
            this.panel16.TabIndex = 148;
            // 
            // lLastDateGasuText
            // 
            this.lLastDateGasuText.AutoSize = true;
            this.lLastDateGasuText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lLastDateGasuText.Location = new System.Drawing.Point(7, 10);
            this.lLastDateGasuText.Name = "lLastDateGasuText";
            this.lLastDateGasuText.Size = new System.Drawing.Size(121, 13);
            this.lLastDateGasuText.TabIndex = 148;
            this.lLastDateGasuText.Text = "Последняя передача: ";
            // 
            // lLastDateGasu
            // 
            this.lLastDateGasu.AutoSize = true;
            this.lLastDateGasu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lLastDateGasu.Location = new System.Drawing.Point(134, 10);
            this.lLastDateGasu.Name = "lLastDateGasu";
            this.lLastDateGasu.Size = new System.Drawing.Size(117, 13);
            this.lLastDateGasu.TabIndex = 149;
            this.lLastDateGasu.Text = "Данные отсутствуют";
            // 
            // btnSendGasu
            // 
            this.btnSendGasu.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSendGasu.Appearance.Options.UseForeColor = true;
            this.btnSendGasu.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnSendGasu.Location = new System.Drawing.Point(269, 66);
            this.btnSendGasu.Name = "btnSendGasu";
            this.btnSendGasu.Size = new System.Drawing.Size(96, 23);
            this.btnSendGasu.TabIndex = 147;
            this.btnSendGasu.Text = "Запустить";
            this.btnSendGasu.CheckedChanged += new System.EventHandler(this.btnSendGasu_CheckedChanged);
            // 
            // lStatusGasuText
            // 
            this.lStatusGasuText.AutoSize = true;
            this.lStatusGasuText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lStatusGasuText.Location = new System.Drawing.Point(7, 32);
            this.lStatusGasuText.Name = "lStatusGasuText";
            this.lStatusGasuText.Size = new System.Drawing.Size(47, 13);
            this.lStatusGasuText.TabIndex = 114;
            this.lStatusGasuText.Text = "Статус:";
            // 
            // lErrorGasu
            // 
            this.lErrorGasu.AutoSize = true;
            this.lErrorGasu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lErrorGasu.Location = new System.Drawing.Point(61, 46);
            this.lErrorGasu.Name = "lErrorGasu";
            this.lErrorGasu.Size = new System.Drawing.Size(57, 13);
            this.lErrorGasu.TabIndex = 139;
            this.lErrorGasu.TabStop = true;
            this.lErrorGasu.Text = "ошибка...";
            this.lErrorGasu.Visible = false;
            this.lErrorGasu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lErrorGasu_LinkClicked);
            // 
            // linkGasu
            // 
            this.linkGasu.AutoSize = true;
            this.linkGasu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkGasu.Location = new System.Drawing.Point(7, 76);
            this.linkGasu.Name = "linkGasu";
            this.linkGasu.Size = new System.Drawing.Size(62, 13);
            this.linkGasu.TabIndex = 131;
            this.linkGasu.TabStop = true;
            this.linkGasu.Text = "подробнее";
            this.linkGasu.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGasu_LinkClicked);
            // 
            // lStatusGasu
            // 
            this.lStatusGasu.AutoSize = true;
            this.lStatusGasu.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lStatusGasu.ForeColor = System.Drawing.Color.Black;
            this.lStatusGasu.Location = new System.Drawing.Point(61, 32);
            this.lStatusGasu.Name = "lStatusGasu";
            this.lStatusGasu.Size = new System.Drawing.Size(117, 13);
            this.lStatusGasu.TabIndex = 130;
            this.lStatusGasu.Text = "Данные отсутствуют";
            // 
            // gbGEPS
            // 
            this.gbGEPS.Controls.Add(this.panel17);
            this.gbGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGEPS.Location = new System.Drawing.Point(3, 885);
            this.gbGEPS.Name = "gbGEPS";
            this.gbGEPS.Padding = new System.Windows.Forms.Padding(0);
            this.gbGEPS.Size = new System.Drawing.Size(371, 116);
            this.gbGEPS.TabIndex = 152;
            this.gbGEPS.TabStop = false;
            this.gbGEPS.Text = "Госпочта";
            // 
            // panel17
            // 
            this.panel17.Controls.Add(this.label88);
            this.panel17.Controls.Add(this.btnGEPSStart);
            this.panel17.Controls.Add(this.label98);
            this.panel17.Controls.Add(this.statusGEPSService);
            this.panel17.Controls.Add(this.linkLabelGEPSTToTab);
            this.panel17.Controls.Add(this.linkLabelGEPS);
            this.panel17.Controls.Add(this.labelGEPSLastDateService);
            this.panel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel17.Location = new System.Drawing.Point(0, 14);
            this.panel17.Margin = new System.Windows.Forms.Padding(0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(371, 102);
            this.panel17.TabIndex = 107;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label88.Location = new System.Drawing.Point(7, 7);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(103, 13);
            this.label88.TabIndex = 120;
            this.label88.Text = "Последний запрос:";
            // 
            // btnGEPSStart
            // 
            this.btnGEPSStart.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnGEPSStart.Appearance.Options.UseForeColor = true;
            this.btnGEPSStart.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnGEPSStart.Location = new System.Drawing.Point(269, 66);
            this.btnGEPSStart.Name = "btnGEPSStart";
            this.btnGEPSStart.Size = new System.Drawing.Size(96, 23);
            this.btnGEPSStart.TabIndex = 145;
            this.btnGEPSStart.Text = "Запустить";
            this.btnGEPSStart.CheckedChanged += new System.EventHandler(this.btnGEPSStart_CheckedChanged);
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label98.Location = new System.Drawing.Point(7, 32);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(47, 13);
            this.label98.TabIndex = 114;
            this.label98.Text = "Статус:";
            // 
            // statusGEPSService
            // 
            this.statusGEPSService.AutoSize = true;
            this.statusGEPSService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusGEPSService.ForeColor = System.Drawing.Color.Black;
            this.statusGEPSService.Location = new System.Drawing.Point(60, 32);
            this.statusGEPSService.Name = "statusGEPSService";
            this.statusGEPSService.Size = new System.Drawing.Size(117, 13);
            this.statusGEPSService.TabIndex = 115;
            this.statusGEPSService.Text = "Данные отсутствуют";
            // 
            // linkLabelGEPSTToTab
            // 
            this.linkLabelGEPSTToTab.AutoSize = true;
            this.linkLabelGEPSTToTab.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelGEPSTToTab.Location = new System.Drawing.Point(7, 76);
            this.linkLabelGEPSTToTab.Name = "linkLabelGEPSTToTab";
            this.linkLabelGEPSTToTab.Size = new System.Drawing.Size(62, 13);
            this.linkLabelGEPSTToTab.TabIndex = 117;
            this.linkLabelGEPSTToTab.TabStop = true;
            this.linkLabelGEPSTToTab.Text = "подробнее";
            this.linkLabelGEPSTToTab.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGEPSTToTab_LinkClicked);
            // 
            // linkLabelGEPS
            // 
            this.linkLabelGEPS.AutoSize = true;
            this.linkLabelGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelGEPS.Location = new System.Drawing.Point(60, 48);
            this.linkLabelGEPS.Name = "linkLabelGEPS";
            this.linkLabelGEPS.Size = new System.Drawing.Size(57, 13);
            this.linkLabelGEPS.TabIndex = 139;
            this.linkLabelGEPS.TabStop = true;
            this.linkLabelGEPS.Text = "ошибка...";
            this.linkLabelGEPS.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGEPS_LinkClicked);
            // 
            // labelGEPSLastDateService
            // 
            this.labelGEPSLastDateService.AutoSize = true;
            this.labelGEPSLastDateService.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelGEPSLastDateService.Location = new System.Drawing.Point(116, 7);
            this.labelGEPSLastDateService.Name = "labelGEPSLastDateService";
            this.labelGEPSLastDateService.Size = new System.Drawing.Size(117, 13);
            this.labelGEPSLastDateService.TabIndex = 121;
            this.labelGEPSLastDateService.Text = "Данные отсутствуют";
            // 
            // gbCheckAttr
            // 
            this.gbCheckAttr.Controls.Add(this.panel18);
            this.gbCheckAttr.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbCheckAttr.Location = new System.Drawing.Point(380, 885);
            this.gbCheckAttr.Name = "gbCheckAttr";
            this.gbCheckAttr.Padding = new System.Windows.Forms.Padding(0);
            this.gbCheckAttr.Size = new System.Drawing.Size(371, 116);
            this.gbCheckAttr.TabIndex = 153;
            this.gbCheckAttr.TabStop = false;
            this.gbCheckAttr.Text = "Уведомления об истечении сроков аттракционов";
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.labelToAtr);
            this.panel18.Controls.Add(this.btnCheckAttr);
            this.panel18.Controls.Add(this.labelStatusToAttr);
            this.panel18.Controls.Add(this.labelStatusToAttr_);
            this.panel18.Controls.Add(this.linkLabelToAttr);
            this.panel18.Controls.Add(this.linkLabelErorToAttr);
            this.panel18.Controls.Add(this.labelLastQueryToAttr);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel18.Location = new System.Drawing.Point(0, 14);
            this.panel18.Margin = new System.Windows.Forms.Padding(0);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(371, 102);
            this.panel18.TabIndex = 107;
            // 
            // labelToAtr
            // 
            this.labelToAtr.AutoSize = true;
            this.labelToAtr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelToAtr.Location = new System.Drawing.Point(7, 7);
            this.labelToAtr.Name = "labelToAtr";
            this.labelToAtr.Size = new System.Drawing.Size(103, 13);
            this.labelToAtr.TabIndex = 120;
            this.labelToAtr.Text = "Последний запрос:";
            // 
            // btnCheckAttr
            // 
            this.btnCheckAttr.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCheckAttr.Appearance.Options.UseForeColor = true;
            this.btnCheckAttr.Image = global::IxvoDex.Properties.Resources.media_play_green;
            this.btnCheckAttr.Location = new System.Drawing.Point(269, 66);
            this.btnCheckAttr.Name = "btnCheckAttr";
            this.btnCheckAttr.Size = new System.Drawing.Size(96, 23);
            this.btnCheckAttr.TabIndex = 145;
            this.btnCheckAttr.Text = "Запустить";
            this.btnCheckAttr.CheckedChanged += new System.EventHandler(this.btnCheckAttr_CheckedChanged);
            // 
            // labelStatusToAttr
            // 
            this.labelStatusToAttr.AutoSize = true;
            this.labelStatusToAttr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelStatusToAttr.Location = new System.Drawing.Point(7, 32);
            this.labelStatusToAttr.Name = "labelStatusToAttr";
            this.labelStatusToAttr.Size = new System.Drawing.Size(47, 13);
            this.labelStatusToAttr.TabIndex = 114;
            this.labelStatusToAttr.Text = "Статус:";
            // 
            // labelStatusToAttr_
            // 
            this.labelStatusToAttr_.AutoSize = true;
            this.labelStatusToAttr_.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelStatusToAttr_.ForeColor = System.Drawing.Color.Black;
            this.labelStatusToAttr_.Location = new System.Drawing.Point(60, 32);
            this.labelStatusToAttr_.Name = "labelStatusToAttr_";
            this.labelStatusToAttr_.Size = new System.Drawing.Size(117, 13);
            this.labelStatusToAttr_.TabIndex = 115;
            this.labelStatusToAttr_.Text = "Данные отсутствуют";
            // 
            // linkLabelToAttr
            // 
            this.linkLabelToAttr.AutoSize = true;
            this.linkLabelToAttr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelToAttr.Location = new System.Drawing.Point(7, 76);
            this.linkLabelToAttr.Name = "linkLabelToAttr";
            this.linkLabelToAttr.Size = new System.Drawing.Size(62, 13);
            this.linkLabelToAttr.TabIndex = 117;
            this.linkLabelToAttr.TabStop = true;
            this.linkLabelToAttr.Text = "подробнее";
            this.linkLabelToAttr.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelToAttr_LinkClicked);
            // 
            // linkLabelErorToAttr
            // 
            this.linkLabelErorToAttr.AutoSize = true;
            this.linkLabelErorToAttr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linkLabelErorToAttr.Location = new System.Drawing.Point(60, 48);
            this.linkLabelErorToAttr.Name = "linkLabelErorToAttr";
            this.linkLabelErorToAttr.Size = new System.Drawing.Size(57, 13);
            this.linkLabelErorToAttr.TabIndex = 139;
            this.linkLabelErorToAttr.TabStop = true;
            this.linkLabelErorToAttr.Text = "ошибка...";
            // 
            // labelLastQueryToAttr
            // 
            this.labelLastQueryToAttr.AutoSize = true;
            this.labelLastQueryToAttr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelLastQueryToAttr.Location = new System.Drawing.Point(116, 7);
            this.labelLastQueryToAttr.Name = "labelLastQueryToAttr";
            this.labelLastQueryToAttr.Size = new System.Drawing.Size(117, 13);
            this.labelLastQueryToAttr.TabIndex = 121;
            this.labelLastQueryToAttr.Text = "Данные отсутствуют";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.lblDateMainUpload);
            this.groupBox9.Controls.Add(this.lblDateMainDownload);
            this.groupBox9.Controls.Add(this.lblStatusMainUpload);
            this.groupBox9.Controls.Add(this.label45);
            this.groupBox9.Controls.Add(this.progressBarTotal2Main);
            this.groupBox9.Controls.Add(this.progressBarInPackage2Main);
        }
    }
}
