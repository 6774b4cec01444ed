namespace IxvoDex
{
    public partial class MainForm
    {
        private void InitializeComponentPart10()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label106.Text = "Логирование:";
            this.label106.UseCompatibleTextRendering = true;
            // 
            // textBoxLogSlots
            // 
            this.textBoxLogSlots.Location = new System.Drawing.Point(12,112);
            this.textBoxLogSlots.Multiline = true;
            this.textBoxLogSlots.Name = "textBoxLogSlots";
            this.textBoxLogSlots.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxLogSlots.Size = new System.Drawing.Size(361,157);
            this.textBoxLogSlots.TabIndex = 296;
            // 
            // label139
            // 
            this.label139.AutoSize = true;
            this.label139.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label139.Location = new System.Drawing.Point(12,65);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(100,18);
            this.label139.TabIndex = 279;
            this.label139.Text = "Ошибок запросов:";
            this.label139.UseCompatibleTextRendering = true;
            // 
            // labelSlotErrors
            // 
            this.labelSlotErrors.AutoSize = true;
            this.labelSlotErrors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSlotErrors.Location = new System.Drawing.Point(243,65);
            this.labelSlotErrors.Name = "labelSlotErrors";
            this.labelSlotErrors.Size = new System.Drawing.Size(11,18);
            this.labelSlotErrors.TabIndex = 280;
            this.labelSlotErrors.Text = "0";
            this.labelSlotErrors.UseCompatibleTextRendering = true;

            // 
            // tabPage17
            // 
            this.tabPage17.Controls.Add(this.tabControlNotification);
            this.tabPage17.Location = new System.Drawing.Point(4,22);
            this.tabPage17.Name = "tabPage17";
            this.tabPage17.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage17.Size = new System.Drawing.Size(782,630);
            this.tabPage17.TabIndex = 12;
            this.tabPage17.Text = "Настройка уведомлений";
            this.tabPage17.UseVisualStyleBackColor = true;
            // 
            // tabControlNotification
            // 
            this.tabControlNotification.Controls.Add(this.tabPageClearNotif);
            this.tabControlNotification.Controls.Add(this.tabPageAttracNotification);
            this.tabControlNotification.Location = new System.Drawing.Point(0,6);
            this.tabControlNotification.Name = "tabControlNotification";
            this.tabControlNotification.SelectedIndex = 0;
            this.tabControlNotification.Size = new System.Drawing.Size(779,377);
            this.tabControlNotification.TabIndex = 49;
            // 
            // tabPageClearNotif
            // 
            this.tabPageClearNotif.Controls.Add(this.groupBox13);
            this.tabPageClearNotif.Controls.Add(this.groupBox14);
            this.tabPageClearNotif.Location = new System.Drawing.Point(4,22);
            this.tabPageClearNotif.Name = "tabPageClearNotif";
            this.tabPageClearNotif.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageClearNotif.Size = new System.Drawing.Size(771,351);
            this.tabPageClearNotif.TabIndex = 0;
            this.tabPageClearNotif.Text = "Очистка уведомлений";
            this.tabPageClearNotif.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.dateTimePicker5);
            this.groupBox13.Controls.Add(this.label220);
            this.groupBox13.Controls.Add(this.spinEditNotificationsCleanPeriod);
            this.groupBox13.Controls.Add(this.label205);
            this.groupBox13.Controls.Add(this.label208);
            this.groupBox13.Controls.Add(this.spinEditNotificationsAutocleanAge);
            this.groupBox13.Controls.Add(this.simpleButtonSaveAutoclean);
            this.groupBox13.Controls.Add(this.label196);
            this.groupBox13.Controls.Add(this.label176);
            this.groupBox13.Controls.Add(this.checkNotificationsAutoclean);
            this.groupBox13.Location = new System.Drawing.Point(6,6);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(378,171);
            this.groupBox13.TabIndex = 0;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "Настройка";
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker5.Location = new System.Drawing.Point(173,38);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.Size = new System.Drawing.Size(145,21);
            this.dateTimePicker5.TabIndex = 48;
            // 
            // label220
            // 
            this.label220.AutoSize = true;
            this.label220.Location = new System.Drawing.Point(7,44);
            this.label220.Name = "label220";
            this.label220.Size = new System.Drawing.Size(140,13);
            this.label220.TabIndex = 47;
            this.label220.Text = "Дата следующей очистки";
            // 
            // spinEditNotificationsCleanPeriod
            // 
            this.spinEditNotificationsCleanPeriod.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNotificationsCleanPeriod.Location = new System.Drawing.Point(173,91);
            this.spinEditNotificationsCleanPeriod.Name = "spinEditNotificationsCleanPeriod";
            this.spinEditNotificationsCleanPeriod.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinEditNotificationsCleanPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNotificationsCleanPeriod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditNotificationsCleanPeriod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditNotificationsCleanPeriod.Properties.IsFloatValue = false;
            this.spinEditNotificationsCleanPeriod.Properties.Mask.EditMask = "N00";
            this.spinEditNotificationsCleanPeriod.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinEditNotificationsCleanPeriod.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNotificationsCleanPeriod.Size = new System.Drawing.Size(60,20);
            this.spinEditNotificationsCleanPeriod.TabIndex = 8;
            // 
            // label205
            // 
            this.label205.AutoSize = true;
            this.label205.Location = new System.Drawing.Point(239,94);
            this.label205.Name = "label205";
            this.label205.Size = new System.Drawing.Size(32,13);
            this.label205.TabIndex = 7;
            this.label205.Text = "дней";
            // 
            // label208
            // 
            this.label208.AutoSize = true;
            this.label208.Location = new System.Drawing.Point(6,94);
            this.label208.Name = "label208";
            this.label208.Size = new System.Drawing.Size(151,13);
            this.label208.TabIndex = 6;
            this.label208.Text = "Проводить очистку каждые";
            // 
            // spinEditNotificationsAutocleanAge
            // 
            this.spinEditNotificationsAutocleanAge.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNotificationsAutocleanAge.Location = new System.Drawing.Point(173,65);
            this.spinEditNotificationsAutocleanAge.Name = "spinEditNotificationsAutocleanAge";
            this.spinEditNotificationsAutocleanAge.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinEditNotificationsAutocleanAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditNotificationsAutocleanAge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditNotificationsAutocleanAge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditNotificationsAutocleanAge.Properties.IsFloatValue = false;
            this.spinEditNotificationsAutocleanAge.Properties.Mask.EditMask = "N00";
            this.spinEditNotificationsAutocleanAge.Properties.MaxValue = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.spinEditNotificationsAutocleanAge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditNotificationsAutocleanAge.Size = new System.Drawing.Size(60,20);
            this.spinEditNotificationsAutocleanAge.TabIndex = 5;
            // 
            // simpleButtonSaveAutoclean
            // 
            this.simpleButtonSaveAutoclean.Location = new System.Drawing.Point(248,142);
            this.simpleButtonSaveAutoclean.Name = "simpleButtonSaveAutoclean";
            this.simpleButtonSaveAutoclean.Size = new System.Drawing.Size(124,23);
            this.simpleButtonSaveAutoclean.TabIndex = 4;
            this.simpleButtonSaveAutoclean.Text = "Сохранить настройки";
            this.simpleButtonSaveAutoclean.Click += new System.EventHandler(this.simpleButtonSaveAutoclean_Click);
            // 
            // label196
            // 
            this.label196.AutoSize = true;
            this.label196.Location = new System.Drawing.Point(239,68);
            this.label196.Name = "label196";
            this.label196.Size = new System.Drawing.Size(32,13);
            this.label196.TabIndex = 3;
            this.label196.Text = "дней";
            // 
            // label176
            // 
            this.label176.AutoSize = true;
            this.label176.Location = new System.Drawing.Point(6,68);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(161,13);
            this.label176.TabIndex = 2;
            this.label176.Text = "Удалять уведомления старше";
            // 
            // checkNotificationsAutoclean
            // 
            this.checkNotificationsAutoclean.AutoSize = true;
            this.checkNotificationsAutoclean.Location = new System.Drawing.Point(7,21);
            this.checkNotificationsAutoclean.Name = "checkNotificationsAutoclean";
            this.checkNotificationsAutoclean.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkNotificationsAutoclean.Size = new System.Drawing.Size(145,17);
            this.checkNotificationsAutoclean.TabIndex = 0;
            this.checkNotificationsAutoclean.Text = "Включить автоочистку";
            this.checkNotificationsAutoclean.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.labelLastNotificationsCleanDeletedNumber);
            this.groupBox14.Controls.Add(this.label211);
            this.groupBox14.Controls.Add(this.labelLastNotificationCleanDate);
            this.groupBox14.Controls.Add(this.label209);
            this.groupBox14.Controls.Add(this.notificationsNumber);
            this.groupBox14.Controls.Add(this.label201);
            this.groupBox14.Location = new System.Drawing.Point(390,15);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(372,171);
            this.groupBox14.TabIndex = 1;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Информация о работе";
            // 
            // labelLastNotificationsCleanDeletedNumber
            // 
            this.labelLastNotificationsCleanDeletedNumber.AutoSize = true;
            this.labelLastNotificationsCleanDeletedNumber.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold);
            this.labelLastNotificationsCleanDeletedNumber.Location = new System.Drawing.Point(259,74);
            this.labelLastNotificationsCleanDeletedNumber.Name = "labelLastNotificationsCleanDeletedNumber";
            this.labelLastNotificationsCleanDeletedNumber.Size = new System.Drawing.Size(14,13);
            this.labelLastNotificationsCleanDeletedNumber.TabIndex = 10;
            this.labelLastNotificationsCleanDeletedNumber.Text = "0";
            // 
            // label211
            // 
            this.label211.AutoSize = true;
            this.label211.Location = new System.Drawing.Point(6,74);
            this.label211.Name = "label211";
            this.label211.Size = new System.Drawing.Size(247,13);
            this.label211.TabIndex = 9;
            this.label211.Text = "Удалено уведомлений при последней очистке:";
            // 
            // labelLastNotificationCleanDate
            // 
            this.labelLastNotificationCleanDate.AutoSize = true;
            this.labelLastNotificationCleanDate.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold);
            this.labelLastNotificationCleanDate.Location = new System.Drawing.Point(259,48);
            this.labelLastNotificationCleanDate.Name = "labelLastNotificationCleanDate";
            this.labelLastNotificationCleanDate.Size = new System.Drawing.Size(14,13);
            this.labelLastNotificationCleanDate.TabIndex = 8;
            this.labelLastNotificationCleanDate.Text = "0";
            // 
            // label209
            // 
            this.label209.AutoSize = true;
            this.label209.Location = new System.Drawing.Point(6,48);
            this.label209.Name = "label209";
            this.label209.Size = new System.Drawing.Size(202,13);
            this.label209.TabIndex = 7;
            this.label209.Text = "Дата проведения последней очистки:";
            // 
            // notificationsNumber
            // 
            this.notificationsNumber.AutoSize = true;
            this.notificationsNumber.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold);
            this.notificationsNumber.Location = new System.Drawing.Point(259,22);
            this.notificationsNumber.Name = "notificationsNumber";
            this.notificationsNumber.Size = new System.Drawing.Size(14,13);
            this.notificationsNumber.TabIndex = 5;
            this.notificationsNumber.Text = "0";
            // 
            // label201
            // 
            this.label201.AutoSize = true;
            this.label201.Location = new System.Drawing.Point(6,22);
            this.label201.Name = "label201";
            this.label201.Size = new System.Drawing.Size(195,13);
            this.label201.TabIndex = 4;
            this.label201.Text = "Количество уведомлений в таблице:";
            // 
            // tabPageAttracNotification
            // 
            this.tabPageAttracNotification.Controls.Add(this.groupBox18);
            this.tabPageAttracNotification.Location = new System.Drawing.Point(4,22);
            this.tabPageAttracNotification.Name = "tabPageAttracNotification";
            this.tabPageAttracNotification.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAttracNotification.Size = new System.Drawing.Size(771,351);
            this.tabPageAttracNotification.TabIndex = 1;
            this.tabPageAttracNotification.Text = "Уведомления об истечении сроков аттракционов";
            this.tabPageAttracNotification.UseVisualStyleBackColor = true;
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.checkBoxEndDateUseRightBefore);
            this.groupBox18.Controls.Add(this.checkBoxCheckUpBeforeAttraction);
            this.groupBox18.Controls.Add(this.checkBoxEndDateSuspense);
            this.groupBox18.Controls.Add(this.checkBoxEndDateSertificate);
            this.groupBox18.Controls.Add(this.checkBoxEndDatePlacement);
            this.groupBox18.Controls.Add(this.checkBoxEndDateUseRight);
            this.groupBox18.Controls.Add(this.saveButtonAttracNotif);
            this.groupBox18.Controls.Add(this.checkBoxCheckUpAttraction);
            this.groupBox18.Location = new System.Drawing.Point(6,6);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(759,250);
            this.groupBox18.TabIndex = 1;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Уведомление в случаях";
            // 
            // checkBoxEndDateSuspense
            // 
            this.checkBoxEndDateSuspense.AutoSize = true;
            this.checkBoxEndDateSuspense.Location = new System.Drawing.Point(6,151);
            this.checkBoxEndDateSuspense.Name = "checkBoxEndDateSuspense";
            this.checkBoxEndDateSuspense.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEndDateSuspense.Size = new System.Drawing.Size(741,17);
            this.checkBoxEndDateSuspense.TabIndex = 8;
            this.checkBoxEndDateSuspense.Text = "Если текущая дата превышает значение поля \"Дата приостановки\" плюс 12 месяцев (вкладка \"Приостановление\" в окне \"Операции лица\")";
            this.checkBoxEndDateSuspense.UseVisualStyleBackColor = true;
            // 
            // checkBoxEndDateSertificate
            // 
            this.checkBoxEndDateSertificate.AutoSize = true;
            this.checkBoxEndDateSertificate.Location = new System.Drawing.Point(6,128);
            this.checkBoxEndDateSertificate.Name = "checkBoxEndDateSertificate";
            this.checkBoxEndDateSertificate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEndDateSertificate.Size = new System.Drawing.Size(348,17);
            this.checkBoxEndDateSertificate.TabIndex = 7;
            this.checkBoxEndDateSertificate.Text = "Просрочен сертификат аттракциона (поле \"Действителен до\")";
            this.checkBoxEndDateSertificate.UseVisualStyleBackColor = true;
            // 
            // checkBoxEndDatePlacement
            // 
            this.checkBoxEndDatePlacement.AutoSize = true;
            this.checkBoxEndDatePlacement.Location = new System.Drawing.Point(6,105);
            this.checkBoxEndDatePlacement.Name = "checkBoxEndDatePlacement";
            this.checkBoxEndDatePlacement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEndDatePlacement.Size = new System.Drawing.Size(245,17);
            this.checkBoxEndDatePlacement.TabIndex = 6;
            this.checkBoxEndDatePlacement.Text = "Просрочена \"Дата окончания размещения\"";
            this.checkBoxEndDatePlacement.UseVisualStyleBackColor = true;
            // 
            // checkBoxEndDateUseRight
            // 
            this.checkBoxEndDateUseRight.AutoSize = true;
            this.checkBoxEndDateUseRight.Location = new System.Drawing.Point(6,59);
            this.checkBoxEndDateUseRight.Name = "checkBoxEndDateUseRight";
            this.checkBoxEndDateUseRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEndDateUseRight.Size = new System.Drawing.Size(281,17);
            this.checkBoxEndDateUseRight.TabIndex = 5;
            this.checkBoxEndDateUseRight.Text = "Просрочена \"Дата окончания права пользования\"";
            this.checkBoxEndDateUseRight.UseVisualStyleBackColor = true;
            // 
            // saveButtonAttracNotif
            // 
            this.saveButtonAttracNotif.Location = new System.Drawing.Point(7,194);
            this.saveButtonAttracNotif.Name = "saveButtonAttracNotif";
            this.saveButtonAttracNotif.Size = new System.Drawing.Size(124,23);
            this.saveButtonAttracNotif.TabIndex = 4;
            this.saveButtonAttracNotif.Text = "Сохранить настройки";
            this.saveButtonAttracNotif.Click += new System.EventHandler(this.saveButtonAttracNotif_Click);
            // 
            // checkBoxCheckUpAttraction
            // 
            this.checkBoxCheckUpAttraction.AutoSize = true;
            this.checkBoxCheckUpAttraction.Location = new System.Drawing.Point(6,20);
            this.checkBoxCheckUpAttraction.Name = "checkBoxCheckUpAttraction";
            this.checkBoxCheckUpAttraction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCheckUpAttraction.Size = new System.Drawing.Size(168,17);
            this.checkBoxCheckUpAttraction.TabIndex = 0;
            this.checkBoxCheckUpAttraction.Text = "Окончание ТО аттракциона";
            this.checkBoxCheckUpAttraction.UseVisualStyleBackColor = true;

            // 
            // tabPage18
            // 
            this.tabPage18.Controls.Add(this.groupBox16);
            this.tabPage18.Controls.Add(this.groupBox17);
            this.tabPage18.Location = new System.Drawing.Point(4,22);
            this.tabPage18.Name = "tabPage18";
            this.tabPage18.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage18.Size = new System.Drawing.Size(782,630);
            this.tabPage18.TabIndex = 13;
            this.tabPage18.Text = "Очистка логов СМЭВ";
            this.tabPage18.UseVisualStyleBackColor = true;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.labelLastSmevLogsCleanDeletedNumber);
            this.groupBox16.Controls.Add(this.label228);
            this.groupBox16.Controls.Add(this.labelLastSmevLogsCleanDate);
            this.groupBox16.Controls.Add(this.labelSm1);
            this.groupBox16.Controls.Add(this.smevLogsNumber);
            this.groupBox16.Controls.Add(this.label231);
            this.groupBox16.Location = new System.Drawing.Point(402,6);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(372,171);
            this.groupBox16.TabIndex = 3;
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "Информация о работе";
            // 
            // labelLastSmevLogsCleanDeletedNumber
            // 
            this.labelLastSmevLogsCleanDeletedNumber.AutoSize = true;
            this.labelLastSmevLogsCleanDeletedNumber.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold);
            this.labelLastSmevLogsCleanDeletedNumber.Location = new System.Drawing.Point(259,74);
            this.labelLastSmevLogsCleanDeletedNumber.Name = "labelLastSmevLogsCleanDeletedNumber";
            this.labelLastSmevLogsCleanDeletedNumber.Size = new System.Drawing.Size(14,13);
            this.labelLastSmevLogsCleanDeletedNumber.TabIndex = 10;
            this.labelLastSmevLogsCleanDeletedNumber.Text = "0";
            // 
            // label228
            // 
            this.label228.AutoSize = true;
            this.label228.Location = new System.Drawing.Point(6,74);
            this.label228.Name = "label228";
            this.label228.Size = new System.Drawing.Size(220,13);
            this.label228.TabIndex = 9;
            this.label228.Text = "Удалено записей при последней очистке:";
            // 
            // labelLastSmevLogsCleanDate
            // 
            this.labelLastSmevLogsCleanDate.AutoSize = true;
            this.labelLastSmevLogsCleanDate.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold);
            this.labelLastSmevLogsCleanDate.Location = new System.Drawing.Point(259,48);
            this.labelLastSmevLogsCleanDate.Name = "labelLastSmevLogsCleanDate";
            this.labelLastSmevLogsCleanDate.Size = new System.Drawing.Size(14,13);
            this.labelLastSmevLogsCleanDate.TabIndex = 8;
            this.labelLastSmevLogsCleanDate.Text = "0";
            // 
            // labelSm1
            // 
            this.labelSm1.AutoSize = true;
            this.labelSm1.Location = new System.Drawing.Point(6,48);
            this.labelSm1.Name = "labelSm1";
            this.labelSm1.Size = new System.Drawing.Size(202,13);
            this.labelSm1.TabIndex = 7;
            this.labelSm1.Text = "Дата проведения последней очистки:";
            // 
            // smevLogsNumber
            // 
            this.smevLogsNumber.AutoSize = true;
            this.smevLogsNumber.Font = new System.Drawing.Font("Tahoma",8.25F,System.Drawing.FontStyle.Bold);
            this.smevLogsNumber.Location = new System.Drawing.Point(259,22);
            this.smevLogsNumber.Name = "smevLogsNumber";
            this.smevLogsNumber.Size = new System.Drawing.Size(14,13);
            this.smevLogsNumber.TabIndex = 5;
            this.smevLogsNumber.Text = "0";
            // 
            // label231
            // 
            this.label231.AutoSize = true;
            this.label231.Location = new System.Drawing.Point(6,22);
            this.label231.Name = "label231";
            this.label231.Size = new System.Drawing.Size(168,13);
            this.label231.TabIndex = 4;
            this.label231.Text = "Количество записей в таблице:";
            // 
            // groupBox17
            // 
            this.groupBox17.Controls.Add(this.dateTimePicker6);
            this.groupBox17.Controls.Add(this.label223);
            this.groupBox17.Controls.Add(this.spinEditSmevLogsCleanPeriod);
            this.groupBox17.Controls.Add(this.label232);
            this.groupBox17.Controls.Add(this.label233);
            this.groupBox17.Controls.Add(this.spinEditSmevLogsCleanAge);
            this.groupBox17.Controls.Add(this.sbSaveSmevLogsClean);
            this.groupBox17.Controls.Add(this.label234);
            this.groupBox17.Controls.Add(this.label235);
            this.groupBox17.Controls.Add(this.checkSmevLogsAutoclean);
            this.groupBox17.Location = new System.Drawing.Point(18,6);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(378,171);
            this.groupBox17.TabIndex = 2;
            this.groupBox17.TabStop = false;
            this.groupBox17.Text = "Настройка";
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker6.Location = new System.Drawing.Point(177,40);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.Size = new System.Drawing.Size(145,21);
            this.dateTimePicker6.TabIndex = 50;
            // 
            // label223
            // 
            this.label223.AutoSize = true;
            this.label223.Location = new System.Drawing.Point(11,46);
            this.label223.Name = "label223";
            this.label223.Size = new System.Drawing.Size(140,13);
            this.label223.TabIndex = 49;
            this.label223.Text = "Дата следующей очистки";
            // 
            // spinEditSmevLogsCleanPeriod
            // 
            this.spinEditSmevLogsCleanPeriod.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSmevLogsCleanPeriod.Location = new System.Drawing.Point(177,97);
            this.spinEditSmevLogsCleanPeriod.Name = "spinEditSmevLogsCleanPeriod";
            this.spinEditSmevLogsCleanPeriod.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinEditSmevLogsCleanPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditSmevLogsCleanPeriod.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSmevLogsCleanPeriod.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSmevLogsCleanPeriod.Properties.IsFloatValue = false;
            this.spinEditSmevLogsCleanPeriod.Properties.Mask.EditMask = "N00";
            this.spinEditSmevLogsCleanPeriod.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinEditSmevLogsCleanPeriod.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSmevLogsCleanPeriod.Size = new System.Drawing.Size(60,20);
            this.spinEditSmevLogsCleanPeriod.TabIndex = 8;
            // 
            // label232
            // 
            this.label232.AutoSize = true;
            this.label232.Location = new System.Drawing.Point(243,100);
            this.label232.Name = "label232";
            this.label232.Size = new System.Drawing.Size(32,13);
            this.label232.TabIndex = 7;
            this.label232.Text = "дней";
            // 
            // label233
            // 
            this.label233.AutoSize = true;
            this.label233.Location = new System.Drawing.Point(10,100);
            this.label233.Name = "label233";
            this.label233.Size = new System.Drawing.Size(151,13);
            this.label233.TabIndex = 6;
            this.label233.Text = "Проводить очистку каждые";
            // 
            // spinEditSmevLogsCleanAge
            // 
            this.spinEditSmevLogsCleanAge.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSmevLogsCleanAge.Location = new System.Drawing.Point(177,71);
            this.spinEditSmevLogsCleanAge.Name = "spinEditSmevLogsCleanAge";
            this.spinEditSmevLogsCleanAge.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinEditSmevLogsCleanAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditSmevLogsCleanAge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSmevLogsCleanAge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSmevLogsCleanAge.Properties.IsFloatValue = false;
            this.spinEditSmevLogsCleanAge.Properties.Mask.EditMask = "N00";
            this.spinEditSmevLogsCleanAge.Properties.MaxValue = new decimal(new int[] {
            1200,
            0,
            0,
            0});
            this.spinEditSmevLogsCleanAge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSmevLogsCleanAge.Size = new System.Drawing.Size(60,20);
            this.spinEditSmevLogsCleanAge.TabIndex = 5;
            // 
            // sbSaveSmevLogsClean
            // 
            this.sbSaveSmevLogsClean.Location = new System.Drawing.Point(248,142);
            this.sbSaveSmevLogsClean.Name = "sbSaveSmevLogsClean";
            this.sbSaveSmevLogsClean.Size = new System.Drawing.Size(124,23);
            this.sbSaveSmevLogsClean.TabIndex = 4;
            this.sbSaveSmevLogsClean.Text = "Сохранить настройки";
            this.sbSaveSmevLogsClean.Click += new System.EventHandler(this.sbSaveSmevLogsClean_Click);
            // 
            // label234
            // 
            this.label234.AutoSize = true;
            this.label234.Location = new System.Drawing.Point(243,74);
            this.label234.Name = "label234";
            this.label234.Size = new System.Drawing.Size(32,13);
            this.label234.TabIndex = 3;
            this.label234.Text = "дней";
            // 
            // label235
            // 
            this.label235.AutoSize = true;
            this.label235.Location = new System.Drawing.Point(10,74);
            this.label235.Name = "label235";
            this.label235.Size = new System.Drawing.Size(128,13);
            this.label235.TabIndex = 2;
            this.label235.Text = "Удалять записи старше";
            // 
            // checkSmevLogsAutoclean
            // 
            this.checkSmevLogsAutoclean.AutoSize = true;
            this.checkSmevLogsAutoclean.Location = new System.Drawing.Point(7,21);
            this.checkSmevLogsAutoclean.Name = "checkSmevLogsAutoclean";
            this.checkSmevLogsAutoclean.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.checkSmevLogsAutoclean.Size = new System.Drawing.Size(145,17);
            this.checkSmevLogsAutoclean.TabIndex = 0;
            this.checkSmevLogsAutoclean.Text = "Включить автоочистку";
            this.checkSmevLogsAutoclean.UseVisualStyleBackColor = true;
            // 
            // tabPageFgisErp
            // 
            this.tabPageFgisErp.Controls.Add(this.gbSettingFgisErp);
            this.tabPageFgisErp.Location = new System.Drawing.Point(4,22);
            this.tabPageFgisErp.Name = "tabPageFgisErp";
            this.tabPageFgisErp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFgisErp.Size = new System.Drawing.Size(782,630);
            this.tabPageFgisErp.TabIndex = 14;
            this.tabPageFgisErp.Text = "ФГИС ЕРП";
            this.tabPageFgisErp.UseVisualStyleBackColor = true;
            // 
            // gbSettingFgisErp
            // 
            this.gbSettingFgisErp.Controls.Add(this.dateTimePickerFgisErp);
            this.gbSettingFgisErp.Controls.Add(this.lbSentNextDate);
            this.gbSettingFgisErp.Controls.Add(this.btnSaveSettingFgisErp);
            this.gbSettingFgisErp.Location = new System.Drawing.Point(6,6);
            this.gbSettingFgisErp.Name = "gbSettingFgisErp";
            this.gbSettingFgisErp.Size = new System.Drawing.Size(378,88);
            this.gbSettingFgisErp.TabIndex = 1;
            this.gbSettingFgisErp.TabStop = false;
            this.gbSettingFgisErp.Text = "Настройка";
            // 
            // dateTimePickerFgisErp
            // 
            this.dateTimePickerFgisErp.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.dateTimePickerFgisErp.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFgisErp.Location = new System.Drawing.Point(172,11);
            this.dateTimePickerFgisErp.Name = "dateTimePickerFgisErp";
            this.dateTimePickerFgisErp.Size = new System.Drawing.Size(145,21);
            this.dateTimePickerFgisErp.TabIndex = 48;
            // 
            // lbSentNextDate
            // 
            this.lbSentNextDate.AutoSize = true;
            this.lbSentNextDate.Location = new System.Drawing.Point(6,17);
            this.lbSentNextDate.Name = "lbSentNextDate";
            this.lbSentNextDate.Size = new System.Drawing.Size(147,13);
            this.lbSentNextDate.TabIndex = 47;
            this.lbSentNextDate.Text = "Дата следующей отправки";
            // 
            // btnSaveSettingFgisErp
            // 
            this.btnSaveSettingFgisErp.Location = new System.Drawing.Point(248,51);
            this.btnSaveSettingFgisErp.Name = "btnSaveSettingFgisErp";
            this.btnSaveSettingFgisErp.Size = new System.Drawing.Size(124,23);
            this.btnSaveSettingFgisErp.TabIndex = 4;
            this.btnSaveSettingFgisErp.Text = "Сохранить настройки";
            this.btnSaveSettingFgisErp.Click += new System.EventHandler(this.btnSaveSettingFgisErp_Click);
            // 
            // tabPageSendFns
            // 
            this.tabPageSendFns.Controls.Add(this.groupBox15);
            this.tabPageSendFns.Location = new System.Drawing.Point(4,22);
            this.tabPageSendFns.Name = "tabPageSendFns";
            this.tabPageSendFns.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSendFns.Size = new System.Drawing.Size(782,630);
            this.tabPageSendFns.TabIndex = 15;
            this.tabPageSendFns.Text = "Отправка сведений в ФНС СМЭВ 3";
            this.tabPageSendFns.UseVisualStyleBackColor = true;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.label229);
            this.groupBox15.Controls.Add(this.spinEditSeendFnsAge);
            this.groupBox15.Controls.Add(this.label225);
            this.groupBox15.Controls.Add(this.cbSendFNSTest);
            this.groupBox15.Controls.Add(this.dtSendFNSDateNext);
            this.groupBox15.Controls.Add(this.lSendFNSDateNext);
            this.groupBox15.Controls.Add(this.btSendFNSSave);
            this.groupBox15.Controls.Add(this.tbSendFNSNumber);
            this.groupBox15.Controls.Add(this.lbSendFNSNumber);
            this.groupBox15.Location = new System.Drawing.Point(6,6);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(344,220);
            this.groupBox15.TabIndex = 2;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "Настройка";
            // 
            // label229
            // 
            this.label229.AutoSize = true;
            this.label229.Location = new System.Drawing.Point(238,41);
            this.label229.Name = "label229";
            this.label229.Size = new System.Drawing.Size(32,13);
            this.label229.TabIndex = 20;
            this.label229.Text = "дней";
            // 
            // spinEditSeendFnsAge
            // 
            this.spinEditSeendFnsAge.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSeendFnsAge.Location = new System.Drawing.Point(172,38);
            this.spinEditSeendFnsAge.Name = "spinEditSeendFnsAge";
            this.spinEditSeendFnsAge.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spinEditSeendFnsAge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditSeendFnsAge.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSeendFnsAge.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEditSeendFnsAge.Properties.IsFloatValue = false;
            this.spinEditSeendFnsAge.Properties.Mask.EditMask = "N00";
            this.spinEditSeendFnsAge.Properties.MaxValue = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.spinEditSeendFnsAge.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEditSeendFnsAge.Size = new System.Drawing.Size(60,20);
            this.spinEditSeendFnsAge.TabIndex = 20;
            // 
            // label225
            // 
            this.label225.AutoSize = true;
            this.label225.Location = new System.Drawing.Point(6,41);
            this.label225.Name = "label225";
            this.label225.Size = new System.Drawing.Size(147,13);
            this.label225.TabIndex = 48;
            this.label225.Text = "Дата следующей отправки";
            // 
            // cbSendFNSTest
            // 
            this.cbSendFNSTest.AutoSize = true;
            this.cbSendFNSTest.Location = new System.Drawing.Point(9,96);
            this.cbSendFNSTest.Name = "cbSendFNSTest";
            this.cbSendFNSTest.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbSendFNSTest.Size = new System.Drawing.Size(181,17);
            this.cbSendFNSTest.TabIndex = 3;
            this.cbSendFNSTest.Text = "Включить тестовую отправку";
            this.cbSendFNSTest.UseVisualStyleBackColor = true;
            // 
            // dtSendFNSDateNext
            // 
            this.dtSendFNSDateNext.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.dtSendFNSDateNext.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSendFNSDateNext.Location = new System.Drawing.Point(172,11);
            this.dtSendFNSDateNext.Name = "dtSendFNSDateNext";
            this.dtSendFNSDateNext.Size = new System.Drawing.Size(145,21);
            this.dtSendFNSDateNext.TabIndex = 48;
            // 
            // lSendFNSDateNext
            // 
            this.lSendFNSDateNext.AutoSize = true;
            this.lSendFNSDateNext.Location = new System.Drawing.Point(6,17);
            this.lSendFNSDateNext.Name = "lSendFNSDateNext";
            this.lSendFNSDateNext.Size = new System.Drawing.Size(147,13);
            this.lSendFNSDateNext.TabIndex = 47;
            this.lSendFNSDateNext.Text = "Дата следующей отправки";
            // 
            // btSendFNSSave
            // 
            this.btSendFNSSave.Location = new System.Drawing.Point(214,146);
            this.btSendFNSSave.Name = "btSendFNSSave";
            this.btSendFNSSave.Size = new System.Drawing.Size(124,23);
            this.btSendFNSSave.TabIndex = 4;
            this.btSendFNSSave.Text = "Сохранить настройки";
            this.btSendFNSSave.Click += new System.EventHandler(this.btSendFNSSave_Click);
            // 
            // tbSendFNSNumber
            // 
            this.tbSendFNSNumber.Location = new System.Drawing.Point(109,119);
            this.tbSendFNSNumber.Name = "tbSendFNSNumber";
            this.tbSendFNSNumber.Size = new System.Drawing.Size(229,21);
            this.tbSendFNSNumber.TabIndex = 283;
            // 
            // lbSendFNSNumber
            // 
            this.lbSendFNSNumber.AutoSize = true;
            this.lbSendFNSNumber.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lbSendFNSNumber.Location = new System.Drawing.Point(9,122);
            this.lbSendFNSNumber.Name = "lbSendFNSNumber";
            this.lbSendFNSNumber.Size = new System.Drawing.Size(88,18);
            this.lbSendFNSNumber.TabIndex = 290;
            this.lbSendFNSNumber.Text = "Номер машины:";
            this.lbSendFNSNumber.UseCompatibleTextRendering = true;
            // 
            // tabPageSendGasu
            // 
            this.tabPageSendGasu.Controls.Add(this.gbSettingпgGasu);
            this.tabPageSendGasu.Location = new System.Drawing.Point(4,22);
            this.tabPageSendGasu.Name = "tabPageSendGasu";
            this.tabPageSendGasu.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSendGasu.Size = new System.Drawing.Size(782,630);
            this.tabPageSendGasu.TabIndex = 16;
            this.tabPageSendGasu.Text = "Передача показателей в ГАС Управление";
            this.tabPageSendGasu.UseVisualStyleBackColor = true;
            // 
            // gbSettingпgGasu
            // 
            this.gbSettingпgGasu.Controls.Add(this.dtSendNextDateGasu);
            this.gbSettingпgGasu.Controls.Add(this.lbSendNextDateGasu);
            this.gbSettingпgGasu.Controls.Add(this.btSendGasuSave);
            this.gbSettingпgGasu.Location = new System.Drawing.Point(6,6);
            this.gbSettingпgGasu.Name = "gbSettingпgGasu";
            this.gbSettingпgGasu.Size = new System.Drawing.Size(378,88);
            this.gbSettingпgGasu.TabIndex = 2;
            this.gbSettingпgGasu.TabStop = false;
            this.gbSettingпgGasu.Text = "Настройка";
            // 
            // dtSendNextDateGasu
            // 
            this.dtSendNextDateGasu.CustomFormat = "dd.MM.yyyy HH:mm:ss ";
            this.dtSendNextDateGasu.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSendNextDateGasu.Location = new System.Drawing.Point(172,11);
            this.dtSendNextDateGasu.Name = "dtSendNextDateGasu";
            this.dtSendNextDateGasu.Size = new System.Drawing.Size(145,21);
            this.dtSendNextDateGasu.TabIndex = 48;
            // 
            // lbSendNextDateGasu
            // 
            this.lbSendNextDateGasu.AutoSize = true;
            this.lbSendNextDateGasu.Location = new System.Drawing.Point(6,17);
            this.lbSendNextDateGasu.Name = "lbSendNextDateGasu";
            this.lbSendNextDateGasu.Size = new System.Drawing.Size(147,13);
            this.lbSendNextDateGasu.TabIndex = 47;
            this.lbSendNextDateGasu.Text = "Дата следующей отправки";
            // 
            // btSendGasuSave
            // 
            this.btSendGasuSave.Location = new System.Drawing.Point(248,51);
            this.btSendGasuSave.Name = "btSendGasuSave";
            this.btSendGasuSave.Size = new System.Drawing.Size(124,23);
            this.btSendGasuSave.TabIndex = 4;
            this.btSendGasuSave.Text = "Сохранить настройки";
            this.btSendGasuSave.Click += new System.EventHandler(this.btSendGasuSave_Click);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(636,518);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(36,26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0,0);
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Формируемые отчеты";
            this.gridColumn10.FieldName = "Name";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.lbAutorunError);
            this.panelControl2.Controls.Add(this.chbAutorun);
            this.panelControl2.Controls.Add(this.btnOptions);
            this.panelControl2.Controls.Add(this.btnStop);
            this.panelControl2.Controls.Add(this.btnClear);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0,668);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(790,36);
            this.panelControl2.TabIndex = 18;
            // 
            // lbAutorunError
            // 
            this.lbAutorunError.AutoSize = true;
            this.lbAutorunError.Location = new System.Drawing.Point(289,11);
            this.lbAutorunError.Name = "lbAutorunError";
            this.lbAutorunError.Size = new System.Drawing.Size(102,13);
            this.lbAutorunError.TabIndex = 142;
            this.lbAutorunError.TabStop = true;
            this.lbAutorunError.Text = "ошибка доступа...";
            this.lbAutorunError.Visible = false;
            this.lbAutorunError.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbAutorunError_LinkClicked);
            // 
            // chbAutorun
            // 
            this.chbAutorun.EditValue = true;
            this.chbAutorun.Location = new System.Drawing.Point(103,8);
            this.chbAutorun.Name = "chbAutorun";
            this.chbAutorun.Properties.Caption = "Запускать при старте системы";
            this.chbAutorun.Size = new System.Drawing.Size(185,19);
            this.chbAutorun.TabIndex = 141;
            this.chbAutorun.CheckedChanged += new System.EventHandler(this.chbAutorun_CheckedChanged);
            // 
            // panelControl3
            // 
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl3.Location = new System.Drawing.Point(0,0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(790,12);
            this.panelControl3.TabIndex = 19;

            // 
            // backgroundWorker1
            //
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // trayContextMenu
            // 
            this.trayContextMenu.Name = "trayContextMenu";
            this.trayContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.WorkerReportsProgress = true;
            this.backgroundWorker2.WorkerSupportsCancellation = true;
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker2_ProgressChanged);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // backgroundWorker3
            // 
            this.backgroundWorker3.WorkerReportsProgress = true;
            this.backgroundWorker3.WorkerSupportsCancellation = true;
            this.backgroundWorker3.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker3_DoWork);
            this.backgroundWorker3.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker3_ProgressChanged);
            this.backgroundWorker3.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker3_RunWorkerCompleted);
            // 
            // backgroundWorker4
            // 
            this.backgroundWorker4.WorkerReportsProgress = true;
            this.backgroundWorker4.WorkerSupportsCancellation = true;
            this.backgroundWorker4.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker4_DoWork);
            this.backgroundWorker4.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker4_ProgressChanged);
            this.backgroundWorker4.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker4_RunWorkerCompleted);

            // 
            // analyticalPanelBackgroundWorker
            // 
            this.analyticalPanelBackgroundWorker.WorkerReportsProgress = true;
            this.analyticalPanelBackgroundWorker.WorkerSupportsCancellation = true;

            // 
            // usmtByScheduleWorker
            // 
            this.usmtByScheduleWorker.WorkerReportsProgress = true;
            this.usmtByScheduleWorker.WorkerSupportsCancellation = true;
            this.usmtByScheduleWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.usmtByScheduleWorker_DoWork);
            this.usmtByScheduleWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.usmtByScheduleWorker_ProgressChanged);
            this.usmtByScheduleWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.usmtByScheduleWorker_RunWorkerCompleted);

            // 
            // checkBoxCheckUpBeforeAttraction
            // 
            this.checkBoxCheckUpBeforeAttraction.AutoSize = true;
            this.checkBoxCheckUpBeforeAttraction.Location = new System.Drawing.Point(6,39);
            this.checkBoxCheckUpBeforeAttraction.Name = "checkBoxCheckUpBeforeAttraction";
            this.checkBoxCheckUpBeforeAttraction.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxCheckUpBeforeAttraction.Size = new System.Drawing.Size(229,17);
            this.checkBoxCheckUpBeforeAttraction.TabIndex = 9;
            this.checkBoxCheckUpBeforeAttraction.Text = "За месяц до окончания ТО аттракциона";
            this.checkBoxCheckUpBeforeAttraction.UseVisualStyleBackColor = true;
            // 
            // checkBoxEndDateUseRightBefore
            // 
            this.checkBoxEndDateUseRightBefore.AutoSize = true;
            this.checkBoxEndDateUseRightBefore.Location = new System.Drawing.Point(6,82);
            this.checkBoxEndDateUseRightBefore.Name = "checkBoxEndDateUseRightBefore";
            this.checkBoxEndDateUseRightBefore.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxEndDateUseRightBefore.Size = new System.Drawing.Size(337,17);
            this.checkBoxEndDateUseRightBefore.TabIndex = 10;
            this.checkBoxEndDateUseRightBefore.Text = "За месяц до просрочки \"Дата окончания права пользования\"";
            this.checkBoxEndDateUseRightBefore.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 704);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Менеджер сервера Гостехнадзор Эксперт";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.logBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegisterLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl1.Properties)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.panelService.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbUSMT.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.gbBackup.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Progress2.Properties)).EndInit();
            this.gbGisGmp.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.gbSmev3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbInformation.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.gbEPGUMO.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbEpguSmev3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.gbPaymentForCharges.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.gbSlots.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.gbGisGmpChargeSender.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.gbMailRPGU.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.gbBackupsClear.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.gbNotificationsClean.ResumeLayout(false);
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.gbSmevLogsClean.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.panel15.PerformLayout();
            this.gbSendFNS.ResumeLayout(false);
            this.panelSendFNS.ResumeLayout(false);
            this.panelSendFNS.PerformLayout();
            this.gbGasu.ResumeLayout(false);
            this.panel16.ResumeLayout(false);
            this.panel16.PerformLayout();
            this.gbGEPS.ResumeLayout(false);
            this.panel17.ResumeLayout(false);
            this.panel17.PerformLayout();
            this.gbCheckAttr.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarTotal2Main.Properties)).EndInit();
        }
    }
}
