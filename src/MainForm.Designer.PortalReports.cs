namespace IxvoDex {
    public partial class MainForm : DevExpress.XtraEditors.XtraForm {
        private void InitializeComponentPart9() {
            this.lbGEPSMessageCountNotPaidPenalty.Size = new System.Drawing.Size(11, 18);
            this.lbGEPSMessageCountNotPaidPenalty.TabIndex = 274;
            this.lbGEPSMessageCountNotPaidPenalty.Text = "0";
            this.lbGEPSMessageCountNotPaidPenalty.UseCompatibleTextRendering = true;
            // 
            // label246
            // 
            this.label246.AutoSize = true;
            this.label246.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label246.Location = new System.Drawing.Point(427, 274);
            this.label246.Name = "label246";
            this.label246.Size = new System.Drawing.Size(132, 18);
            this.label246.TabIndex = 273;
            this.label246.Text = "О выставлении штрафа:";
            this.label246.UseCompatibleTextRendering = true;
            // 
            // lbGEPSMessageCountPaidPenalty
            // 
            this.lbGEPSMessageCountPaidPenalty.AutoSize = true;
            this.lbGEPSMessageCountPaidPenalty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbGEPSMessageCountPaidPenalty.Location = new System.Drawing.Point(656, 292);
            this.lbGEPSMessageCountPaidPenalty.Name = "lbGEPSMessageCountPaidPenalty";
            this.lbGEPSMessageCountPaidPenalty.Size = new System.Drawing.Size(11, 18);
            this.lbGEPSMessageCountPaidPenalty.TabIndex = 272;
            this.lbGEPSMessageCountPaidPenalty.Text = "0";
            this.lbGEPSMessageCountPaidPenalty.UseCompatibleTextRendering = true;
            // 
            // label248
            // 
            this.label248.AutoSize = true;
            this.label248.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label248.Location = new System.Drawing.Point(427, 292);
            this.label248.Name = "label248";
            this.label248.Size = new System.Drawing.Size(106, 18);
            this.label248.TabIndex = 271;
            this.label248.Text = "Об оплате штрафа:";
            this.label248.UseCompatibleTextRendering = true;
            // 
            // lbGEPSMessageCountCertificateBeforeExpire
            // 
            this.lbGEPSMessageCountCertificateBeforeExpire.AutoSize = true;
            this.lbGEPSMessageCountCertificateBeforeExpire.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbGEPSMessageCountCertificateBeforeExpire.Location = new System.Drawing.Point(656, 238);
            this.lbGEPSMessageCountCertificateBeforeExpire.Name = "lbGEPSMessageCountCertificateBeforeExpire";
            this.lbGEPSMessageCountCertificateBeforeExpire.Size = new System.Drawing.Size(11, 18);
            this.lbGEPSMessageCountCertificateBeforeExpire.TabIndex = 270;
            this.lbGEPSMessageCountCertificateBeforeExpire.Text = "0";
            this.lbGEPSMessageCountCertificateBeforeExpire.UseCompatibleTextRendering = true;
            // 
            // label250
            // 
            this.label250.AutoSize = true;
            this.label250.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label250.Location = new System.Drawing.Point(427, 238);
            this.label250.Name = "label250";
            this.label250.Size = new System.Drawing.Size(223, 18);
            this.label250.TabIndex = 269;
            this.label250.Text = "О скором истечении срока действия УТМ:";
            this.label250.UseCompatibleTextRendering = true;
            // 
            // lbGEPSMessageCountCheckup
            // 
            this.lbGEPSMessageCountCheckup.AutoSize = true;
            this.lbGEPSMessageCountCheckup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbGEPSMessageCountCheckup.Location = new System.Drawing.Point(656, 220);
            this.lbGEPSMessageCountCheckup.Name = "lbGEPSMessageCountCheckup";
            this.lbGEPSMessageCountCheckup.Size = new System.Drawing.Size(11, 18);
            this.lbGEPSMessageCountCheckup.TabIndex = 268;
            this.lbGEPSMessageCountCheckup.Text = "0";
            this.lbGEPSMessageCountCheckup.UseCompatibleTextRendering = true;
            // 
            // label252
            // 
            this.label252.AutoSize = true;
            this.label252.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label252.Location = new System.Drawing.Point(427, 220);
            this.label252.Name = "label252";
            this.label252.Size = new System.Drawing.Size(79, 18);
            this.label252.TabIndex = 267;
            this.label252.Text = "О техосмотре:";
            this.label252.UseCompatibleTextRendering = true;
            // 
            // lbGEPSMessageCountCertificateExpired
            // 
            this.lbGEPSMessageCountCertificateExpired.AutoSize = true;
            this.lbGEPSMessageCountCertificateExpired.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbGEPSMessageCountCertificateExpired.Location = new System.Drawing.Point(656, 256);
            this.lbGEPSMessageCountCertificateExpired.Name = "lbGEPSMessageCountCertificateExpired";
            this.lbGEPSMessageCountCertificateExpired.Size = new System.Drawing.Size(11, 18);
            this.lbGEPSMessageCountCertificateExpired.TabIndex = 266;
            this.lbGEPSMessageCountCertificateExpired.Text = "0";
            this.lbGEPSMessageCountCertificateExpired.UseCompatibleTextRendering = true;
            // 
            // label254
            // 
            this.label254.AutoSize = true;
            this.label254.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label254.Location = new System.Drawing.Point(427, 256);
            this.label254.Name = "label254";
            this.label254.Size = new System.Drawing.Size(159, 18);
            this.label254.TabIndex = 265;
            this.label254.Text = "О просроченной замене УТМ:";
            this.label254.UseCompatibleTextRendering = true;
            // 
            // labelPersentTotalGEPS
            // 
            this.labelPersentTotalGEPS.AutoSize = true;
            this.labelPersentTotalGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelPersentTotalGEPS.Location = new System.Drawing.Point(567, 171);
            this.labelPersentTotalGEPS.Name = "labelPersentTotalGEPS";
            this.labelPersentTotalGEPS.Size = new System.Drawing.Size(25, 18);
            this.labelPersentTotalGEPS.TabIndex = 264;
            this.labelPersentTotalGEPS.Text = "0%";
            this.labelPersentTotalGEPS.UseCompatibleTextRendering = true;
            // 
            // label256
            // 
            this.label256.AutoSize = true;
            this.label256.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label256.Location = new System.Drawing.Point(427, 171);
            this.label256.Name = "label256";
            this.label256.Size = new System.Drawing.Size(143, 18);
            this.label256.TabIndex = 263;
            this.label256.Text = "% успешных запросов:";
            this.label256.UseCompatibleTextRendering = true;
            // 
            // label257
            // 
            this.label257.AutoSize = true;
            this.label257.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label257.Location = new System.Drawing.Point(427, 153);
            this.label257.Name = "label257";
            this.label257.Size = new System.Drawing.Size(80, 18);
            this.label257.TabIndex = 261;
            this.label257.Text = "Всего ошибок:";
            this.label257.UseCompatibleTextRendering = true;
            // 
            // labelTotalCountGEPS
            // 
            this.labelTotalCountGEPS.AutoSize = true;
            this.labelTotalCountGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTotalCountGEPS.Location = new System.Drawing.Point(527, 137);
            this.labelTotalCountGEPS.Name = "labelTotalCountGEPS";
            this.labelTotalCountGEPS.Size = new System.Drawing.Size(11, 18);
            this.labelTotalCountGEPS.TabIndex = 260;
            this.labelTotalCountGEPS.Text = "0";
            this.labelTotalCountGEPS.UseCompatibleTextRendering = true;
            // 
            // label259
            // 
            this.label259.AutoSize = true;
            this.label259.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label259.Location = new System.Drawing.Point(427, 137);
            this.label259.Name = "label259";
            this.label259.Size = new System.Drawing.Size(88, 18);
            this.label259.TabIndex = 259;
            this.label259.Text = "Всего запросов:";
            this.label259.UseCompatibleTextRendering = true;
            // 
            // dateStaticGEPS
            // 
            this.dateStaticGEPS.AutoSize = true;
            this.dateStaticGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateStaticGEPS.Location = new System.Drawing.Point(597, 109);
            this.dateStaticGEPS.Name = "dateStaticGEPS";
            this.dateStaticGEPS.Size = new System.Drawing.Size(112, 18);
            this.dateStaticGEPS.TabIndex = 258;
            this.dateStaticGEPS.Text = "Данные отсутствуют";
            this.dateStaticGEPS.UseCompatibleTextRendering = true;
            // 
            // label261
            // 
            this.label261.AutoSize = true;
            this.label261.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label261.Location = new System.Drawing.Point(427, 109);
            this.label261.Name = "label261";
            this.label261.Size = new System.Drawing.Size(167, 18);
            this.label261.TabIndex = 257;
            this.label261.Text = "Дата начала сбора статистики:";
            this.label261.UseCompatibleTextRendering = true;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label91.Location = new System.Drawing.Point(427, 202);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(145, 18);
            this.label91.TabIndex = 256;
            this.label91.Text = "Отправлено сообщений";
            this.label91.UseCompatibleTextRendering = true;
            // 
            // label262
            // 
            this.label262.AutoSize = true;
            this.label262.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label262.Location = new System.Drawing.Point(427, 91);
            this.label262.Name = "label262";
            this.label262.Size = new System.Drawing.Size(145, 18);
            this.label262.TabIndex = 256;
            this.label262.Text = "Отправлено сообщений";
            this.label262.UseCompatibleTextRendering = true;
            // 
            // statusGEPS
            // 
            this.statusGEPS.AutoSize = true;
            this.statusGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusGEPS.Location = new System.Drawing.Point(523, 59);
            this.statusGEPS.Name = "statusGEPS";
            this.statusGEPS.Size = new System.Drawing.Size(112, 18);
            this.statusGEPS.TabIndex = 255;
            this.statusGEPS.Text = "Данные отсутствуют";
            this.statusGEPS.UseCompatibleTextRendering = true;
            // 
            // label264
            // 
            this.label264.AutoSize = true;
            this.label264.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label264.Location = new System.Drawing.Point(427, 59);
            this.label264.Name = "label264";
            this.label264.Size = new System.Drawing.Size(93, 18);
            this.label264.TabIndex = 254;
            this.label264.Text = "Статус запроса";
            this.label264.UseCompatibleTextRendering = true;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label104.Location = new System.Drawing.Point(202, 55);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(126, 18);
            this.label104.TabIndex = 252;
            this.label104.Text = "Период проверки, мин.";
            this.label104.UseCompatibleTextRendering = true;
            // 
            // labelGEPSLastDate
            // 
            this.labelGEPSLastDate.AutoSize = true;
            this.labelGEPSLastDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelGEPSLastDate.Location = new System.Drawing.Point(427, 31);
            this.labelGEPSLastDate.Name = "labelGEPSLastDate";
            this.labelGEPSLastDate.Size = new System.Drawing.Size(112, 18);
            this.labelGEPSLastDate.TabIndex = 251;
            this.labelGEPSLastDate.Text = "Данные отсутствуют";
            this.labelGEPSLastDate.UseCompatibleTextRendering = true;
            // 
            // label268
            // 
            this.label268.AutoSize = true;
            this.label268.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label268.Location = new System.Drawing.Point(427, 13);
            this.label268.Name = "label268";
            this.label268.Size = new System.Drawing.Size(241, 18);
            this.label268.TabIndex = 250;
            this.label268.Text = "Дата последнего выполнения проверки";
            this.label268.UseCompatibleTextRendering = true;
            // 
            // tabSms
            // 
            this.tabSms.Controls.Add(this.edSmsText);
            this.tabSms.Controls.Add(this.label258);
            this.tabSms.Controls.Add(this.label260);
            this.tabSms.Controls.Add(this.label255);
            this.tabSms.Controls.Add(this.edSmsPhone);
            this.tabSms.Controls.Add(this.btnRequestSmsStatus);
            this.tabSms.Controls.Add(this.btnSendSms);
            this.tabSms.Location = new System.Drawing.Point(4, 22);
            this.tabSms.Name = "tabSms";
            this.tabSms.Padding = new System.Windows.Forms.Padding(3);
            this.tabSms.Size = new System.Drawing.Size(768, 598);
            this.tabSms.TabIndex = 9;
            this.tabSms.Text = "Проверка СМС";
            this.tabSms.UseVisualStyleBackColor = true;
            // 
            // edSmsText
            // 
            this.edSmsText.Location = new System.Drawing.Point(7, 105);
            this.edSmsText.Name = "edSmsText";
            this.edSmsText.Size = new System.Drawing.Size(344, 101);
            this.edSmsText.TabIndex = 302;
            // 
            // label258
            // 
            this.label258.AutoSize = true;
            this.label258.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label258.Location = new System.Drawing.Point(7, 84);
            this.label258.Name = "label258";
            this.label258.Size = new System.Drawing.Size(94, 18);
            this.label258.TabIndex = 301;
            this.label258.Text = "Текст сообщения";
            this.label258.UseCompatibleTextRendering = true;
            // 
            // label260
            // 
            this.label260.AutoSize = true;
            this.label260.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label260.Location = new System.Drawing.Point(6, 15);
            this.label260.Name = "label260";
            this.label260.Size = new System.Drawing.Size(137, 18);
            this.label260.TabIndex = 301;
            this.label260.Text = "Пробная отправка смс";
            this.label260.UseCompatibleTextRendering = true;
            // 
            // label255
            // 
            this.label255.AutoSize = true;
            this.label255.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label255.Location = new System.Drawing.Point(6, 35);
            this.label255.Name = "label255";
            this.label255.Size = new System.Drawing.Size(92, 18);
            this.label255.TabIndex = 301;
            this.label255.Text = "Номер телефона";
            this.label255.UseCompatibleTextRendering = true;
            // 
            // edSmsPhone
            // 
            this.edSmsPhone.Location = new System.Drawing.Point(6, 56);
            this.edSmsPhone.Name = "edSmsPhone";
            this.edSmsPhone.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.edSmsPhone.Properties.Mask.EditMask = "7(999)-000-0000";
            this.edSmsPhone.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Simple;
            this.edSmsPhone.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.edSmsPhone.Size = new System.Drawing.Size(173, 20);
            this.edSmsPhone.TabIndex = 289;
            // 
            // btnRequestSmsStatus
            // 
            this.btnRequestSmsStatus.Location = new System.Drawing.Point(220, 212);
            this.btnRequestSmsStatus.Name = "btnRequestSmsStatus";
            this.btnRequestSmsStatus.Size = new System.Drawing.Size(131, 23);
            this.btnRequestSmsStatus.TabIndex = 288;
            this.btnRequestSmsStatus.Text = "Запросить статусы смс";
            this.btnRequestSmsStatus.Click += new System.EventHandler(this.btnRequestSmsStatus_Click);
            // 
            // btnSendSms
            // 
            this.btnSendSms.Location = new System.Drawing.Point(7, 212);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new System.Drawing.Size(131, 23);
            this.btnSendSms.TabIndex = 288;
            this.btnSendSms.Text = "Отправить смс";
            this.btnSendSms.Click += new System.EventHandler(this.btnSendSms_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label81);
            this.tabPage9.Controls.Add(this.progressBarEPGUTotal);
            this.tabPage9.Controls.Add(this.label78);
            this.tabPage9.Controls.Add(this.logEPGUExport);
            this.tabPage9.Controls.Add(this.btnStopEPGU);
            this.tabPage9.Controls.Add(this.btnStartEPGUFull);
            this.tabPage9.Controls.Add(this.btnStartEPGU);
            this.tabPage9.Controls.Add(this.groupBox10);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(782, 630);
            this.tabPage9.TabIndex = 8;
            this.tabPage9.Text = "Передача данных на портал";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label81.Location = new System.Drawing.Point(7, 13);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(334, 13);
            this.label81.TabIndex = 48;
            this.label81.Text = "Передача данных на портал инспекции гостехнадзора";
            // 
            // progressBarEPGUTotal
            // 
            this.progressBarEPGUTotal.Location = new System.Drawing.Point(404, 154);
            this.progressBarEPGUTotal.Name = "progressBarEPGUTotal";
            this.progressBarEPGUTotal.Properties.ShowTitle = true;
            this.progressBarEPGUTotal.Properties.Step = 1;
            this.progressBarEPGUTotal.Size = new System.Drawing.Size(351, 18);
            this.progressBarEPGUTotal.TabIndex = 46;
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(8, 176);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(101, 13);
            this.label78.TabIndex = 45;
            this.label78.Text = "История передачи";
            // 
            // logEPGUExport
            // 
            this.logEPGUExport.Location = new System.Drawing.Point(8, 192);
            this.logEPGUExport.Name = "logEPGUExport";
            this.logEPGUExport.Properties.ReadOnly = true;
            this.logEPGUExport.Size = new System.Drawing.Size(747, 288);
            this.logEPGUExport.TabIndex = 44;
            // 
            // btnStopEPGU
            // 
            this.btnStopEPGU.Location = new System.Drawing.Point(404, 116);
            this.btnStopEPGU.Name = "btnStopEPGU";
            this.btnStopEPGU.Size = new System.Drawing.Size(351, 28);
            this.btnStopEPGU.TabIndex = 42;
            this.btnStopEPGU.Text = "Прервать передачу";
            this.btnStopEPGU.Click += new System.EventHandler(this.btnStopEPGU_Click);
            // 
            // btnStartEPGUFull
            // 
            this.btnStartEPGUFull.Location = new System.Drawing.Point(404, 82);
            this.btnStartEPGUFull.Name = "btnStartEPGUFull";
            this.btnStartEPGUFull.Size = new System.Drawing.Size(351, 28);
            this.btnStartEPGUFull.TabIndex = 41;
            this.btnStartEPGUFull.Text = "Запустить полную синхронизацию";
            this.btnStartEPGUFull.Click += new System.EventHandler(this.btnStartEPGUFull_Click);
            // 
            // btnStartEPGU
            // 
            this.btnStartEPGU.Location = new System.Drawing.Point(404, 48);
            this.btnStartEPGU.Name = "btnStartEPGU";
            this.btnStartEPGU.Size = new System.Drawing.Size(351, 28);
            this.btnStartEPGU.TabIndex = 40;
            this.btnStartEPGU.Text = "Запустить передачу";
            this.btnStartEPGU.Click += new System.EventHandler(this.btnStartEPGU_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label77);
            this.groupBox10.Controls.Add(this.tbEPGUUrl);
            this.groupBox10.Controls.Add(this.currentDateEPGUTimeNextUpload);
            this.groupBox10.Controls.Add(this.cbEPGUIntervalTypeUpload);
            this.groupBox10.Controls.Add(this.label74);
            this.groupBox10.Controls.Add(this.spinEditEPGUPeriodUpload);
            this.groupBox10.Controls.Add(this.cbEPGUUseGraphic);
            this.groupBox10.Controls.Add(this.label75);
            this.groupBox10.Controls.Add(this.label76);
            this.groupBox10.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox10.Location = new System.Drawing.Point(8, 38);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(379, 134);
            this.groupBox10.TabIndex = 39;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Настройки графика передачи";
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Location = new System.Drawing.Point(15, 25);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(26, 13);
            this.label77.TabIndex = 40;
            this.label77.Text = "URL";
            // 
            // tbEPGUUrl
            // 
            this.tbEPGUUrl.Location = new System.Drawing.Point(47, 22);
            this.tbEPGUUrl.Name = "tbEPGUUrl";
            this.tbEPGUUrl.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.tbEPGUUrl.Size = new System.Drawing.Size(308, 20);
            this.tbEPGUUrl.TabIndex = 5;
            this.tbEPGUUrl.EditValueChanged += new System.EventHandler(this.tbEPGUUrl_EditValueChanged);
            // 
            // currentDateEPGUTimeNextUpload
            // 
            this.currentDateEPGUTimeNextUpload.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.currentDateEPGUTimeNextUpload.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.currentDateEPGUTimeNextUpload.Location = new System.Drawing.Point(210, 71);
            this.currentDateEPGUTimeNextUpload.Name = "currentDateEPGUTimeNextUpload";
            this.currentDateEPGUTimeNextUpload.Size = new System.Drawing.Size(145, 21);
            this.currentDateEPGUTimeNextUpload.TabIndex = 37;
            this.currentDateEPGUTimeNextUpload.ValueChanged += new System.EventHandler(this.currentDateEPGUTimeNextUpload_ValueChanged);
            // 
            // cbEPGUIntervalTypeUpload
            // 
            this.cbEPGUIntervalTypeUpload.EditValue = "Часы";
            this.cbEPGUIntervalTypeUpload.Location = new System.Drawing.Point(285, 98);
            this.cbEPGUIntervalTypeUpload.Name = "cbEPGUIntervalTypeUpload";
            this.cbEPGUIntervalTypeUpload.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbEPGUIntervalTypeUpload.Properties.Items.AddRange(new object[] {
            "Часы",
            "Дни",
            "Недели"});
            this.cbEPGUIntervalTypeUpload.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbEPGUIntervalTypeUpload.Size = new System.Drawing.Size(70, 20);
            this.cbEPGUIntervalTypeUpload.TabIndex = 36;
            this.cbEPGUIntervalTypeUpload.EditValueChanged += new System.EventHandler(this.cbEPGUIntervalTypeUpload_EditValueChanged);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(15, 50);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(118, 13);
            this.label74.TabIndex = 32;
            this.label74.Text = "Использовать график";
            // 
            // spinEditEPGUPeriodUpload
            // 
            this.spinEditEPGUPeriodUpload.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditEPGUPeriodUpload.Location = new System.Drawing.Point(210, 98);
            this.spinEditEPGUPeriodUpload.Name = "spinEditEPGUPeriodUpload";
            this.spinEditEPGUPeriodUpload.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditEPGUPeriodUpload.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinEditEPGUPeriodUpload.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditEPGUPeriodUpload.Size = new System.Drawing.Size(73, 20);
            this.spinEditEPGUPeriodUpload.TabIndex = 20;
            this.spinEditEPGUPeriodUpload.EditValueChanged += new System.EventHandler(this.spinEditEPGUPeriodUpload_EditValueChanged);
            // 
            // cbEPGUUseGraphic
            // 
            this.cbEPGUUseGraphic.Location = new System.Drawing.Point(208, 48);
            this.cbEPGUUseGraphic.Name = "cbEPGUUseGraphic";
            this.cbEPGUUseGraphic.Properties.Caption = " ";
            this.cbEPGUUseGraphic.Size = new System.Drawing.Size(151, 19);
            this.cbEPGUUseGraphic.TabIndex = 22;
            this.cbEPGUUseGraphic.CheckedChanged += new System.EventHandler(this.cbEPGUUseGraphic_CheckedChanged);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(15, 75);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(148, 13);
            this.label75.TabIndex = 33;
            this.label75.Text = "Дата следующей передачи";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Location = new System.Drawing.Point(15, 101);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(145, 13);
            this.label76.TabIndex = 34;
            this.label76.Text = "Период между передачами";
            // 
            // AnalyticalPanelPage
            // 
            this.AnalyticalPanelPage.Controls.Add(this.panelLog);
            this.AnalyticalPanelPage.Controls.Add(this.ap_groupBox12);
            this.AnalyticalPanelPage.Controls.Add(this.ap_groupBox11);
            this.AnalyticalPanelPage.Location = new System.Drawing.Point(4, 22);
            this.AnalyticalPanelPage.Name = "AnalyticalPanelPage";
            this.AnalyticalPanelPage.Padding = new System.Windows.Forms.Padding(3);
            this.AnalyticalPanelPage.Size = new System.Drawing.Size(782, 630);
            this.AnalyticalPanelPage.TabIndex = 9;
            this.AnalyticalPanelPage.Text = "Аналитическая панель";
            this.AnalyticalPanelPage.UseVisualStyleBackColor = true;
            // 
            // panelLog
            // 
            this.panelLog.Location = new System.Drawing.Point(8, 157);
            this.panelLog.Name = "panelLog";
            this.panelLog.Properties.ReadOnly = true;
            this.panelLog.Size = new System.Drawing.Size(760, 353);
            this.panelLog.TabIndex = 44;
            // 
            // ap_groupBox12
            // 
            this.ap_groupBox12.Controls.Add(this.downloadPanelDataLabel);
            this.ap_groupBox12.Controls.Add(this.progressBarControlForPanel);
            this.ap_groupBox12.Controls.Add(this.clearCacheBtn);
            this.ap_groupBox12.Controls.Add(this.stopDownloadingDataForPanelBtn);
            this.ap_groupBox12.Controls.Add(this.downloadDataForPanelBtn);
            this.ap_groupBox12.Controls.Add(this.PanelLastDownloadDate);
            this.ap_groupBox12.Controls.Add(this.LastDownloadDateForPanelLabel);
            this.ap_groupBox12.Location = new System.Drawing.Point(413, 6);
            this.ap_groupBox12.Name = "ap_groupBox12";
            this.ap_groupBox12.Size = new System.Drawing.Size(355, 142);
            this.ap_groupBox12.TabIndex = 1;
            this.ap_groupBox12.TabStop = false;
            // 
            // downloadPanelDataLabel
            // 
            this.downloadPanelDataLabel.AutoSize = true;
            this.downloadPanelDataLabel.Location = new System.Drawing.Point(7, 100);
            this.downloadPanelDataLabel.Name = "downloadPanelDataLabel";
            this.downloadPanelDataLabel.Size = new System.Drawing.Size(110, 13);
            this.downloadPanelDataLabel.TabIndex = 47;
            this.downloadPanelDataLabel.Text = "Подготовка данных";
            // 
            // progressBarControlForPanel
            // 
            this.progressBarControlForPanel.Location = new System.Drawing.Point(9, 117);
            this.progressBarControlForPanel.Name = "progressBarControlForPanel";
            this.progressBarControlForPanel.Properties.ShowTitle = true;
            this.progressBarControlForPanel.Properties.Step = 1;
            this.progressBarControlForPanel.Size = new System.Drawing.Size(340, 18);
            this.progressBarControlForPanel.TabIndex = 46;
            // 
            // clearCacheBtn
            // 
            this.clearCacheBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clearCacheBtn.Location = new System.Drawing.Point(250, 39);
            this.clearCacheBtn.Name = "clearCacheBtn";
            this.clearCacheBtn.Size = new System.Drawing.Size(96, 41);
            this.clearCacheBtn.TabIndex = 38;
            this.clearCacheBtn.Text = "Очистить кеш";
            this.clearCacheBtn.Click += new System.EventHandler(this.clearCacheBtn_Click);
            // 
            // stopDownloadingDataForPanelBtn
            // 
            this.stopDownloadingDataForPanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stopDownloadingDataForPanelBtn.Location = new System.Drawing.Point(130, 39);
            this.stopDownloadingDataForPanelBtn.Name = "stopDownloadingDataForPanelBtn";
            this.stopDownloadingDataForPanelBtn.Size = new System.Drawing.Size(96, 41);
            this.stopDownloadingDataForPanelBtn.TabIndex = 36;
            this.stopDownloadingDataForPanelBtn.Text = "Прервать \r\nподготовку";
            this.stopDownloadingDataForPanelBtn.Click += new System.EventHandler(this.stopDownloadingDataForPanelBtn_Click);
            // 
            // downloadDataForPanelBtn
            // 
            this.downloadDataForPanelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadDataForPanelBtn.Location = new System.Drawing.Point(9, 39);
            this.downloadDataForPanelBtn.Name = "downloadDataForPanelBtn";
            this.downloadDataForPanelBtn.Size = new System.Drawing.Size(96, 41);
            this.downloadDataForPanelBtn.TabIndex = 17;
            this.downloadDataForPanelBtn.Text = "Подготовка \r\nданных";
            this.downloadDataForPanelBtn.Click += new System.EventHandler(this.downloadDataForPanelBtn_Click);
            // 
            // PanelLastDownloadDate
            // 
            this.PanelLastDownloadDate.AutoSize = true;
            this.PanelLastDownloadDate.Location = new System.Drawing.Point(173, 17);
            this.PanelLastDownloadDate.Name = "PanelLastDownloadDate";
            this.PanelLastDownloadDate.Size = new System.Drawing.Size(138, 13);
            this.PanelLastDownloadDate.TabIndex = 35;
            this.PanelLastDownloadDate.Text = "Дата последней загрузки";
            this.PanelLastDownloadDate.Visible = false;
            // 
            // LastDownloadDateForPanelLabel
            // 
            this.LastDownloadDateForPanelLabel.AutoSize = true;
            this.LastDownloadDateForPanelLabel.Location = new System.Drawing.Point(6, 17);
            this.LastDownloadDateForPanelLabel.Name = "LastDownloadDateForPanelLabel";
            this.LastDownloadDateForPanelLabel.Size = new System.Drawing.Size(138, 13);
            this.LastDownloadDateForPanelLabel.TabIndex = 34;
            this.LastDownloadDateForPanelLabel.Text = "Дата последней загрузки";
            // 
            // ap_groupBox11
            // 
            this.ap_groupBox11.Controls.Add(this.PanelIntervalTypeDownloadEdit);
            this.ap_groupBox11.Controls.Add(this.PanelPeriodDownloadEdit);
            this.ap_groupBox11.Controls.Add(this.ap_label82);
            this.ap_groupBox11.Controls.Add(this.PanelWarningLabel);
            this.ap_groupBox11.Controls.Add(this.PanelNextDateDownloadEdit);
            this.ap_groupBox11.Controls.Add(this.ap_label81);
            this.ap_groupBox11.Controls.Add(this.PanelUseScheduleCheck);
            this.ap_groupBox11.Controls.Add(this.ap_label80);
            this.ap_groupBox11.Location = new System.Drawing.Point(8, 6);
            this.ap_groupBox11.Name = "ap_groupBox11";
            this.ap_groupBox11.Size = new System.Drawing.Size(388, 142);
            this.ap_groupBox11.TabIndex = 0;
            this.ap_groupBox11.TabStop = false;
            this.ap_groupBox11.Text = "Подготовка данных по графику";
            // 
            // PanelIntervalTypeDownloadEdit
            // 
            this.PanelIntervalTypeDownloadEdit.EditValue = "Часы";
            this.PanelIntervalTypeDownloadEdit.Location = new System.Drawing.Point(296, 76);
            this.PanelIntervalTypeDownloadEdit.Name = "PanelIntervalTypeDownloadEdit";
            this.PanelIntervalTypeDownloadEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PanelIntervalTypeDownloadEdit.Properties.Items.AddRange(new object[] {
            "Часы",
            "Дни"});
            this.PanelIntervalTypeDownloadEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.PanelIntervalTypeDownloadEdit.Size = new System.Drawing.Size(70, 20);
            this.PanelIntervalTypeDownloadEdit.TabIndex = 41;
            this.PanelIntervalTypeDownloadEdit.EditValueChanged += new System.EventHandler(this.PanelIntervalTypeDownloadEdit_EditValueChanged);
            // 
            // PanelPeriodDownloadEdit
            // 
            this.PanelPeriodDownloadEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PanelPeriodDownloadEdit.Location = new System.Drawing.Point(217, 76);
            this.PanelPeriodDownloadEdit.Name = "PanelPeriodDownloadEdit";
            this.PanelPeriodDownloadEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.PanelPeriodDownloadEdit.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.PanelPeriodDownloadEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PanelPeriodDownloadEdit.Size = new System.Drawing.Size(73, 20);
            this.PanelPeriodDownloadEdit.TabIndex = 40;
            this.PanelPeriodDownloadEdit.EditValueChanged += new System.EventHandler(this.PanelPeriodDownloadEdit_EditValueChanged);
            // 
            // ap_label82
            // 
            this.ap_label82.AutoSize = true;
            this.ap_label82.Location = new System.Drawing.Point(6, 79);
            this.ap_label82.Name = "ap_label82";
            this.ap_label82.Size = new System.Drawing.Size(132, 13);
            this.ap_label82.TabIndex = 39;
            this.ap_label82.Text = "Период между приемами";
            // 
            // PanelWarningLabel
            // 
            this.PanelWarningLabel.AutoSize = true;
            this.PanelWarningLabel.ForeColor = System.Drawing.Color.Red;
            this.PanelWarningLabel.Location = new System.Drawing.Point(6, 109);
            this.PanelWarningLabel.Name = "PanelWarningLabel";
            this.PanelWarningLabel.Size = new System.Drawing.Size(242, 26);
            this.PanelWarningLabel.TabIndex = 37;
            this.PanelWarningLabel.Text = "Выполняется очистка кэша. \r\nДождитесь окончания выполнения операции.";
            this.PanelWarningLabel.Visible = false;
            // 
            // PanelNextDateDownloadEdit
            // 
            this.PanelNextDateDownloadEdit.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.PanelNextDateDownloadEdit.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.PanelNextDateDownloadEdit.Location = new System.Drawing.Point(217, 46);
            this.PanelNextDateDownloadEdit.Name = "PanelNextDateDownloadEdit";
            this.PanelNextDateDownloadEdit.Size = new System.Drawing.Size(149, 21);
            this.PanelNextDateDownloadEdit.TabIndex = 38;
            this.PanelNextDateDownloadEdit.ValueChanged += new System.EventHandler(this.PanelNextDateDownloadEdit_ValueChanged);
            // 
            // ap_label81
            // 
            this.ap_label81.AutoSize = true;
            this.ap_label81.Location = new System.Drawing.Point(6, 52);
            this.ap_label81.Name = "ap_label81";
            this.ap_label81.Size = new System.Drawing.Size(144, 13);
            this.ap_label81.TabIndex = 35;
            this.ap_label81.Text = "Дата следующей загрузки";
            // 
            // PanelUseScheduleCheck
            // 
            this.PanelUseScheduleCheck.Location = new System.Drawing.Point(215, 23);
            this.PanelUseScheduleCheck.Name = "PanelUseScheduleCheck";
            this.PanelUseScheduleCheck.Properties.Caption = " ";
            this.PanelUseScheduleCheck.Size = new System.Drawing.Size(147, 19);
            this.PanelUseScheduleCheck.TabIndex = 34;
            this.PanelUseScheduleCheck.CheckedChanged += new System.EventHandler(this.PanelUseScheduleCheck_CheckedChanged);
            // 
            // ap_label80
            // 
            this.ap_label80.AutoSize = true;
            this.ap_label80.Location = new System.Drawing.Point(6, 26);
            this.ap_label80.Name = "ap_label80";
            this.ap_label80.Size = new System.Drawing.Size(157, 13);
            this.ap_label80.TabIndex = 33;
            this.ap_label80.Text = "Использовать график приема";
            // 
            // tabPageReports
            // 
            this.tabPageReports.Controls.Add(this.lcSendReport);
            this.tabPageReports.Controls.Add(this.gbSendReport);
            this.tabPageReports.Controls.Add(this.lbReportNotWorking);
            this.tabPageReports.Location = new System.Drawing.Point(4, 22);
            this.tabPageReports.Name = "tabPageReports";
            this.tabPageReports.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReports.Size = new System.Drawing.Size(782, 630);
            this.tabPageReports.TabIndex = 10;
            this.tabPageReports.Text = "Отчеты";
            this.tabPageReports.UseVisualStyleBackColor = true;
            // 
            // lcSendReport
            // 
            this.lcSendReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcSendReport.Location = new System.Drawing.Point(3, 226);
            this.lcSendReport.Name = "lcSendReport";
            this.lcSendReport.Root = this.layoutControlGroup1;
            this.lcSendReport.Size = new System.Drawing.Size(776, 401);
            this.lcSendReport.TabIndex = 3;
            this.lcSendReport.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(776, 401);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(756, 381);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // gbSendReport
            // 
            this.gbSendReport.Controls.Add(this.checkEdit5);
            this.gbSendReport.Controls.Add(this.label87);
            this.gbSendReport.Controls.Add(this.simpleButton2);
            this.gbSendReport.Controls.Add(this.dataTextEdit8);
            this.gbSendReport.Controls.Add(this.dataTextEdit7);
            this.gbSendReport.Controls.Add(this.dataTextEdit6);
            this.gbSendReport.Controls.Add(this.dataTextEdit5);
            this.gbSendReport.Controls.Add(this.label86);
            this.gbSendReport.Controls.Add(this.label84);
            this.gbSendReport.Controls.Add(this.label83);
            this.gbSendReport.Controls.Add(this.label79);
            this.gbSendReport.Controls.Add(this.checkEdit4);
            this.gbSendReport.Controls.Add(this.label85);
            this.gbSendReport.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbSendReport.Location = new System.Drawing.Point(3, 29);
            this.gbSendReport.Name = "gbSendReport";
            this.gbSendReport.Size = new System.Drawing.Size(776, 197);
            this.gbSendReport.TabIndex = 1;
            this.gbSendReport.TabStop = false;
            this.gbSendReport.Text = "Настройки почты";
            // 
            // checkEdit5
            // 
            this.checkEdit5.Location = new System.Drawing.Point(173, 145);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Caption = " ";
            this.checkEdit5.Size = new System.Drawing.Size(147, 19);
            this.checkEdit5.TabIndex = 47;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Location = new System.Drawing.Point(6, 147);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(98, 13);
            this.label87.TabIndex = 46;
            this.label87.Text = "Использовать SSL";
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(26, 165);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(135, 26);
            this.simpleButton2.TabIndex = 45;
            this.simpleButton2.Text = "Сохранить изменения";
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // dataTextEdit8
            // 
            this.dataTextEdit8.Location = new System.Drawing.Point(175, 119);
            this.dataTextEdit8.Name = "dataTextEdit8";
            this.dataTextEdit8.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dataTextEdit8.Properties.PasswordChar = '*';
            this.dataTextEdit8.Size = new System.Drawing.Size(145, 20);
            this.dataTextEdit8.TabIndex = 44;
            // 
            // dataTextEdit7
            // 
            this.dataTextEdit7.Location = new System.Drawing.Point(175, 93);
            this.dataTextEdit7.Name = "dataTextEdit7";
            this.dataTextEdit7.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dataTextEdit7.Properties.Mask.EditMask = ".*@{1}.+\\.{1}.+";
            this.dataTextEdit7.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataTextEdit7.Size = new System.Drawing.Size(145, 20);
            this.dataTextEdit7.TabIndex = 43;
            // 
            // dataTextEdit6
            // 
            this.dataTextEdit6.Location = new System.Drawing.Point(175, 68);
            this.dataTextEdit6.Name = "dataTextEdit6";
            this.dataTextEdit6.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dataTextEdit6.Properties.Mask.EditMask = "\\d{0,5}";
            this.dataTextEdit6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataTextEdit6.Size = new System.Drawing.Size(145, 20);
            this.dataTextEdit6.TabIndex = 42;
            // 
            // dataTextEdit5
            // 
            this.dataTextEdit5.Location = new System.Drawing.Point(175, 44);
            this.dataTextEdit5.Name = "dataTextEdit5";
            this.dataTextEdit5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dataTextEdit5.Properties.Mask.EditMask = "[A-Za-z0-9]{1}[A-Za-z.0-9-]*[A-Za-z0-9]{1,}";
            this.dataTextEdit5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.dataTextEdit5.Size = new System.Drawing.Size(145, 20);
            this.dataTextEdit5.TabIndex = 41;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(6, 123);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(151, 13);
            this.label86.TabIndex = 40;
            this.label86.Text = "Пароль от почтового ящика";
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Location = new System.Drawing.Point(6, 100);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(107, 13);
            this.label84.TabIndex = 39;
            this.label84.Text = "Адрес отправителя";
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Location = new System.Drawing.Point(6, 75);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(106, 13);
            this.label83.TabIndex = 37;
            this.label83.Text = "Порт SMTP-сервера";
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Location = new System.Drawing.Point(6, 51);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(112, 13);
            this.label79.TabIndex = 36;
            this.label79.Text = "Адрес SMTP-сервера";
            // 
            // checkEdit4
            // 
            this.checkEdit4.Location = new System.Drawing.Point(173, 23);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Caption = " ";
            this.checkEdit4.Size = new System.Drawing.Size(147, 19);
            this.checkEdit4.TabIndex = 34;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Location = new System.Drawing.Point(6, 26);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(154, 13);
            this.label85.TabIndex = 33;
            this.label85.Text = "Включить отправку отчетов";
            // 
            // lbReportNotWorking
            // 
            this.lbReportNotWorking.AutoSize = true;
            this.lbReportNotWorking.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbReportNotWorking.ForeColor = System.Drawing.Color.Red;
            this.lbReportNotWorking.Location = new System.Drawing.Point(3, 3);
            this.lbReportNotWorking.Name = "lbReportNotWorking";
            this.lbReportNotWorking.Size = new System.Drawing.Size(460, 26);
            this.lbReportNotWorking.TabIndex = 37;
            this.lbReportNotWorking.Text = "Автоматическая отправка отчетов недоступна.\r\nПроверьте настройки подключения к б" +
    "азе данных и перезапустите Менеджер сервера.";
            this.lbReportNotWorking.Visible = false;
            // 
            // tabPage16
            // 
            this.tabPage16.Controls.Add(this.groupBox12);
            this.tabPage16.Controls.Add(this.groupBox11);
            this.tabPage16.Location = new System.Drawing.Point(4, 22);
            this.tabPage16.Name = "tabPage16";
            this.tabPage16.Size = new System.Drawing.Size(782, 630);
            this.tabPage16.TabIndex = 11;
            this.tabPage16.Text = "Запись на прием";
            this.tabPage16.UseVisualStyleBackColor = true;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.label131);
            this.groupBox12.Controls.Add(this.slotPeriod);
            this.groupBox12.Controls.Add(this.label144);
            this.groupBox12.Controls.Add(this.slotPeriodDays);
            this.groupBox12.Controls.Add(this.slotUrl);
            this.groupBox12.Controls.Add(this.simpleButtonSaveSlot);
            this.groupBox12.Controls.Add(this.slotLogin);
            this.groupBox12.Controls.Add(this.label152);
            this.groupBox12.Controls.Add(this.slotPassword);
            this.groupBox12.Controls.Add(this.label151);
            this.groupBox12.Controls.Add(this.slotDepartment);
            this.groupBox12.Controls.Add(this.label150);
            this.groupBox12.Controls.Add(this.slotServiceCode);
            this.groupBox12.Controls.Add(this.label149);
            this.groupBox12.Controls.Add(this.slotUse);
            this.groupBox12.Controls.Add(this.label148);
            this.groupBox12.Controls.Add(this.label146);
            this.groupBox12.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox12.Location = new System.Drawing.Point(8, 9);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(379, 279);
            this.groupBox12.TabIndex = 301;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Настройка";
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Location = new System.Drawing.Point(6, 73);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(276, 18);
            this.label131.TabIndex = 299;
            this.label131.Text = "За сколько последних дней проверяются заявления";
            this.label131.UseCompatibleTextRendering = true;
            // 
            // slotPeriod
            // 
            this.slotPeriod.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.slotPeriod.Location = new System.Drawing.Point(283, 44);
            this.slotPeriod.Name = "slotPeriod";
            this.slotPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.slotPeriod.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.slotPeriod.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.slotPeriod.Size = new System.Drawing.Size(88, 20);
            this.slotPeriod.TabIndex = 281;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Location = new System.Drawing.Point(6, 47);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(161, 18);
            this.label144.TabIndex = 282;
            this.label144.Text = "Период запросов слотов (сек)";
            this.label144.UseCompatibleTextRendering = true;
            // 
            // slotPeriodDays
            // 
            this.slotPeriodDays.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.slotPeriodDays.Location = new System.Drawing.Point(283, 70);
            this.slotPeriodDays.Name = "slotPeriodDays";
            this.slotPeriodDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.slotPeriodDays.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.slotPeriodDays.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.slotPeriodDays.Size = new System.Drawing.Size(88, 20);
            this.slotPeriodDays.TabIndex = 298;
            // 
            // slotUrl
            // 
            this.slotUrl.Location = new System.Drawing.Point(85, 104);
            this.slotUrl.Name = "slotUrl";
            this.slotUrl.Size = new System.Drawing.Size(286, 21);
            this.slotUrl.TabIndex = 283;
            // 
            // simpleButtonSaveSlot
            // 
            this.simpleButtonSaveSlot.Location = new System.Drawing.Point(240, 246);
            this.simpleButtonSaveSlot.Name = "simpleButtonSaveSlot";
            this.simpleButtonSaveSlot.Size = new System.Drawing.Size(131, 23);
            this.simpleButtonSaveSlot.TabIndex = 295;
            this.simpleButtonSaveSlot.Text = "Сохранить изменения";
            this.simpleButtonSaveSlot.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // slotLogin
            // 
            this.slotLogin.Location = new System.Drawing.Point(85, 131);
            this.slotLogin.Name = "slotLogin";
            this.slotLogin.Size = new System.Drawing.Size(286, 21);
            this.slotLogin.TabIndex = 284;
            // 
            // label152
            // 
            this.label152.AutoSize = true;
            this.label152.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label152.Location = new System.Drawing.Point(6, 215);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(65, 18);
            this.label152.TabIndex = 294;
            this.label152.Text = "Код услуги:";
            this.label152.UseCompatibleTextRendering = true;
            this.label152.Visible = false;
            // 
            // slotPassword
            // 
            this.slotPassword.Location = new System.Drawing.Point(85, 158);
            this.slotPassword.Name = "slotPassword";
            this.slotPassword.Size = new System.Drawing.Size(286, 21);
            this.slotPassword.TabIndex = 285;
            // 
            // label151
            // 
            this.label151.AutoSize = true;
            this.label151.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label151.Location = new System.Drawing.Point(6, 188);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(78, 18);
            this.label151.TabIndex = 293;
            this.label151.Text = "ID ведомства:";
            this.label151.UseCompatibleTextRendering = true;
            this.label151.Visible = false;
            // 
            // slotDepartment
            // 
            this.slotDepartment.Location = new System.Drawing.Point(85, 185);
            this.slotDepartment.Name = "slotDepartment";
            this.slotDepartment.Size = new System.Drawing.Size(286, 21);
            this.slotDepartment.TabIndex = 286;
            this.slotDepartment.Visible = false;
            // 
            // label150
            // 
            this.label150.AutoSize = true;
            this.label150.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label150.Location = new System.Drawing.Point(6, 161);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(46, 18);
            this.label150.TabIndex = 292;
            this.label150.Text = "Пароль:";
            this.label150.UseCompatibleTextRendering = true;
            // 
            // slotServiceCode
            // 
            this.slotServiceCode.Location = new System.Drawing.Point(85, 212);
            this.slotServiceCode.Name = "slotServiceCode";
            this.slotServiceCode.Size = new System.Drawing.Size(286, 21);
            this.slotServiceCode.TabIndex = 287;
            this.slotServiceCode.Visible = false;
            // 
            // label149
            // 
            this.label149.AutoSize = true;
            this.label149.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label149.Location = new System.Drawing.Point(6, 134);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(39, 18);
            this.label149.TabIndex = 291;
            this.label149.Text = "Логин:";
            this.label149.UseCompatibleTextRendering = true;
            // 
            // slotUse
            // 
            this.slotUse.AutoSize = true;
            this.slotUse.Location = new System.Drawing.Point(200, 22);
            this.slotUse.Name = "slotUse";
            this.slotUse.Size = new System.Drawing.Size(15, 14);
            this.slotUse.TabIndex = 288;
            this.slotUse.UseVisualStyleBackColor = true;
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label148.Location = new System.Drawing.Point(6, 107);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(73, 18);
            this.label148.TabIndex = 290;
            this.label148.Text = "URL сервиса:";
            this.label148.UseCompatibleTextRendering = true;
            // 
            // label146
            // 
            this.label146.AutoSize = true;
            this.label146.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label146.Location = new System.Drawing.Point(6, 22);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(188, 18);
            this.label146.TabIndex = 289;
            this.label146.Text = "Использовать автозапросы слотов:";
            this.label146.UseCompatibleTextRendering = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label135);
            this.groupBox11.Controls.Add(this.labelSlotCount);
            this.groupBox11.Controls.Add(this.label124);
            this.groupBox11.Controls.Add(this.labelSlotRecords);
            this.groupBox11.Controls.Add(this.label106);
            this.groupBox11.Controls.Add(this.textBoxLogSlots);
            this.groupBox11.Controls.Add(this.label139);
            this.groupBox11.Controls.Add(this.labelSlotErrors);
            this.groupBox11.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.groupBox11.Location = new System.Drawing.Point(393, 9);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox11.Size = new System.Drawing.Size(381, 279);
            this.groupBox11.TabIndex = 300;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "Информация о работе";
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label135.Location = new System.Drawing.Point(12, 23);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(95, 18);
            this.label135.TabIndex = 275;
            this.label135.Text = "Запросов слотов:";
            this.label135.UseCompatibleTextRendering = true;
            // 
            // labelSlotCount
            // 
            this.labelSlotCount.AutoSize = true;
            this.labelSlotCount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSlotCount.Location = new System.Drawing.Point(243, 23);
            this.labelSlotCount.Name = "labelSlotCount";
            this.labelSlotCount.Size = new System.Drawing.Size(11, 18);
            this.labelSlotCount.TabIndex = 276;
            this.labelSlotCount.Text = "0";
            this.labelSlotCount.UseCompatibleTextRendering = true;
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label124.Location = new System.Drawing.Point(12, 44);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(155, 18);
            this.label124.TabIndex = 277;
            this.label124.Text = "Получено записей на прием:";
            this.label124.UseCompatibleTextRendering = true;
            // 
            // labelSlotRecords
            // 
            this.labelSlotRecords.AutoSize = true;
            this.labelSlotRecords.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSlotRecords.Location = new System.Drawing.Point(243, 44);
            this.labelSlotRecords.Name = "labelSlotRecords";
            this.labelSlotRecords.Size = new System.Drawing.Size(11, 18);
            this.labelSlotRecords.TabIndex = 278;
            this.labelSlotRecords.Text = "0";
            this.labelSlotRecords.UseCompatibleTextRendering = true;
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label106.Location = new System.Drawing.Point(12, 92);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(76, 18);
            this.label106.TabIndex = 297;
        }
    }
}
