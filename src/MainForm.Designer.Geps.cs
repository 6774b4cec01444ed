/*
 * Sets fonts, positions, texts and tab order for the statistics and charge-send labels, then
 * builds the notification tab from group boxes of SMS, SMEV, fine, certificate and checkup
 * settings. Children are added to their containers before their own properties are set, and the
 * save and value-change handlers are wired here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout;
using IS.GTNExpert.DAL.AdministrativeViolation;
using IS.GTNExpert.DAL.Attraction;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.Exam;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Revision;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.UI.Common;
using IS.GTNExpert.Platform.SyncDB;
using System.Web.Security;
using DevExpress.Data;
using DevExpress.XtraSplashScreen;
using DAL = IS.GTNExpert.DAL;
using System.Net.NetworkInformation;
using HttpWeb = System.Net.HttpWebRequest;
using Encoding = System.Text.Encoding;
using IS.GTNExpert.DAL.Registration;
using DevExpress.XtraEditors.DXErrorProvider;
using IS.GTNExpert.UI.Registration;
using DevExpress.Utils;

namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        /// <summary>
        /// Each decimal built from int[] {n, 0, 0, 0} is the whole number n. So most spin editors
        /// allow 1 to 300000, the hour editor 1 to 23 and the minute editor 1 to 59.
        /// </summary>
        private void InitializeComponentPart8()
        {
            label7.Text = "За последние 3 дня";
            label7.UseCompatibleTextRendering = true;
            lSendThree.AutoSize = true;
            lSendThree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lSendThree.Location = new System.Drawing.Point(309, 259);
            lSendThree.Name = "lSendThree";
            lSendThree.Size = new System.Drawing.Size(11, 18);
            lSendThree.TabIndex = 317;
            lSendThree.Text = "0";
            lSendThree.UseCompatibleTextRendering = true;
            
            label190.AutoSize = true;
            label190.Font = new System.Drawing.Font("Tahoma", 8.25F);
            label190.Location = new System.Drawing.Point(217, 259);
            label190.Name = "label190";
            label190.Size = new System.Drawing.Size(67, 18);
            label190.TabIndex = 316;
            label190.Text = "Отправлено";
            label190.UseCompatibleTextRendering = true;
            
            lTotalAllThree.AutoSize = true;
            lTotalAllThree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lTotalAllThree.Location = new System.Drawing.Point(309, 241);
            lTotalAllThree.Name = "lTotalAllThree";
            lTotalAllThree.Size = new System.Drawing.Size(11, 18);
            lTotalAllThree.TabIndex = 315;
            lTotalAllThree.Text = "0";
            lTotalAllThree.UseCompatibleTextRendering = true;
            
            label197.AutoSize = true;
            label197.Font = new System.Drawing.Font("Tahoma", 8.25F);
            label197.Location = new System.Drawing.Point(217, 241);
            label197.Name = "label197";
            label197.Size = new System.Drawing.Size(37, 18);
            label197.TabIndex = 314;
            label197.Text = "Всего:";
            label197.UseCompatibleTextRendering = true;
            
            lNotSendThree.AutoSize = true;
            lNotSendThree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lNotSendThree.Location = new System.Drawing.Point(309, 277);
            lNotSendThree.Name = "lNotSendThree";
            lNotSendThree.Size = new System.Drawing.Size(11, 18);
            lNotSendThree.TabIndex = 313;
            lNotSendThree.Text = "0";
            lNotSendThree.UseCompatibleTextRendering = true;
            
            label199.AutoSize = true;
            label199.Font = new System.Drawing.Font("Tahoma", 8.25F);
            label199.Location = new System.Drawing.Point(217, 277);
            label199.Name = "label199";
            label199.Size = new System.Drawing.Size(86, 18);
            label199.TabIndex = 312;
            label199.Text = "Не отправлено:";
            label199.UseCompatibleTextRendering = true;
            
            label188.AutoSize = true;
            label188.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label188.Location = new System.Drawing.Point(17, 221);
            label188.Name = "label188";
            label188.Size = new System.Drawing.Size(141, 18);
            label188.TabIndex = 311;
            label188.Text = "За последнюю неделю";
            label188.UseCompatibleTextRendering = true;
            
            lSendWeek.AutoSize = true;
            lSendWeek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lSendWeek.Location = new System.Drawing.Point(109, 259);
            lSendWeek.Name = "lSendWeek";
            lSendWeek.Size = new System.Drawing.Size(11, 18);
            lSendWeek.TabIndex = 308;
            lSendWeek.Text = "0";
            lSendWeek.UseCompatibleTextRendering = true;
            
            label172.AutoSize = true;
            label172.Font = new System.Drawing.Font("Tahoma", 8.25F);
            label172.Location = new System.Drawing.Point(17, 259);
            label172.Name = "label172";
            label172.Size = new System.Drawing.Size(67, 18);
            label172.TabIndex = 307;
            label172.Text = "Отправлено";
            label172.UseCompatibleTextRendering = true;
            
            lTotalAllWeek.AutoSize = true;
            lTotalAllWeek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lTotalAllWeek.Location = new System.Drawing.Point(109, 241);
            lTotalAllWeek.Name = "lTotalAllWeek";
            lTotalAllWeek.Size = new System.Drawing.Size(11, 18);
            lTotalAllWeek.TabIndex = 306;
            lTotalAllWeek.Text = "0";
            lTotalAllWeek.UseCompatibleTextRendering = true;
            
            label178.AutoSize = true;
            label178.Font = new System.Drawing.Font("Tahoma", 8.25F);
            label178.Location = new System.Drawing.Point(17, 241);
            label178.Name = "label178";
            label178.Size = new System.Drawing.Size(37, 18);
            label178.TabIndex = 305;
            label178.Text = "Всего:";
            label178.UseCompatibleTextRendering = true;
            
            lNotSendWeek.AutoSize = true;
            lNotSendWeek.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lNotSendWeek.Location = new System.Drawing.Point(109, 277);
            lNotSendWeek.Name = "lNotSendWeek";
            lNotSendWeek.Size = new System.Drawing.Size(11, 18);
            lNotSendWeek.TabIndex = 304;
            lNotSendWeek.Text = "0";
            lNotSendWeek.UseCompatibleTextRendering = true;
            
            label182.AutoSize = true;
            label182.Font = new System.Drawing.Font("Tahoma", 8.25F);
            label182.Location = new System.Drawing.Point(17, 277);
            label182.Name = "label182";
            label182.Size = new System.Drawing.Size(86, 18);
            label182.TabIndex = 303;
            label182.Text = "Не отправлено:";
            label182.UseCompatibleTextRendering = true;
            
            label167.AutoSize = true;
            label167.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)11);
            label167.Location = new System.Drawing.Point(17, 179);
            label167.Name = "label167";
            label167.Size = new System.Drawing.Size(128, 18);
            label167.TabIndex = 302;
            label167.Text = "Статистика запросов";
            label167.UseCompatibleTextRendering = true;
            
            lblChargeSenderStartDateCopy.AutoSize = true;
            lblChargeSenderStartDateCopy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lblChargeSenderStartDateCopy.Location = new System.Drawing.Point(17, 31);
            lblChargeSenderStartDateCopy.Name = "lblChargeSenderStartDateCopy";
            lblChargeSenderStartDateCopy.Size = new System.Drawing.Size(112, 18);
            lblChargeSenderStartDateCopy.TabIndex = 300;
            lblChargeSenderStartDateCopy.Text = "Данные отсутствуют";
            lblChargeSenderStartDateCopy.UseCompatibleTextRendering = true;
            
            lblBeginDateChargeSendCopy.AutoSize = true;
            lblBeginDateChargeSendCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lblBeginDateChargeSendCopy.Location = new System.Drawing.Point(17, 13);
            lblBeginDateChargeSendCopy.Name = "lblBeginDateChargeSendCopy";
            lblBeginDateChargeSendCopy.Size = new System.Drawing.Size(229, 18);
            lblBeginDateChargeSendCopy.TabIndex = 299;
            lblBeginDateChargeSendCopy.Text = "Дата запуска доотправки начислений";
            lblBeginDateChargeSendCopy.UseCompatibleTextRendering = true;
            
            lblChargeSenderStatusCopy.AutoSize = true;
            lblChargeSenderStatusCopy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lblChargeSenderStatusCopy.Location = new System.Drawing.Point(113, 104);
            lblChargeSenderStatusCopy.Name = "lblChargeSenderStatusCopy";
            lblChargeSenderStatusCopy.Size = new System.Drawing.Size(112, 18);
            lblChargeSenderStatusCopy.TabIndex = 298;
            lblChargeSenderStatusCopy.Text = "Данные отсутствуют";
            lblChargeSenderStatusCopy.UseCompatibleTextRendering = true;
            
            lblStatusChargeSendCopy.AutoSize = true;
            lblStatusChargeSendCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            lblStatusChargeSendCopy.Location = new System.Drawing.Point(17, 104);
            lblStatusChargeSendCopy.Name = "lblStatusChargeSendCopy";
            lblStatusChargeSendCopy.Size = new System.Drawing.Size(93, 18);
            lblStatusChargeSendCopy.TabIndex = 297;
            lblStatusChargeSendCopy.Text = "Статус запроса";
            lblStatusChargeSendCopy.UseCompatibleTextRendering = true;
            
            lblChargeSenderLastDateCopy.AutoSize = true;
            lblChargeSenderLastDateCopy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            lblChargeSenderLastDateCopy.Location = new System.Drawing.Point(17, 76);
            lblChargeSenderLastDateCopy.Name = "lblChargeSenderLastDateCopy";
            lblChargeSenderLastDateCopy.Size = new System.Drawing.Size(112, 18);
            lblChargeSenderLastDateCopy.TabIndex = 296;
            lblChargeSenderLastDateCopy.Text = "Данные отсутствуют";
            lblChargeSenderLastDateCopy.UseCompatibleTextRendering = true;
            
            lblLastDateChargeSendCopy.AutoSize = true;
            lblLastDateChargeSendCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            lblLastDateChargeSendCopy.Location = new System.Drawing.Point(17, 58);
            lblLastDateChargeSendCopy.Name = "lblLastDateChargeSendCopy";
            lblLastDateChargeSendCopy.Size = new System.Drawing.Size(154, 18);
            lblLastDateChargeSendCopy.TabIndex = 295;
            lblLastDateChargeSendCopy.Text = "Дата последнего запроса";
            lblLastDateChargeSendCopy.UseCompatibleTextRendering = true;
            tabGEPS.AutoScroll = true;
            tabGEPS.Controls.Add(this.btnSaveGEPS);
            tabGEPS.Controls.Add(this.gbGEPSSms);
            tabGEPS.Controls.Add(this.gbGEPSSmev);
            tabGEPS.Controls.Add(this.gbGEPSAdmViolation);
            tabGEPS.Controls.Add(this.gbGEPSCertificate);
            tabGEPS.Controls.Add(this.gbGEPSCheckup);
            tabGEPS.Controls.Add(chbGEPSDaily);
            tabGEPS.Controls.Add(chbGEPSIsTesting);
            tabGEPS.Controls.Add(seGEPSDiscountPercent);
            tabGEPS.Controls.Add(label242);
            tabGEPS.Controls.Add(labelTotalErrorGEPS);
            tabGEPS.Controls.Add(seGEPSMinute);
            tabGEPS.Controls.Add(seGEPSHour);
            tabGEPS.Controls.Add(seGEPSPeriod);
            tabGEPS.Controls.Add(label240);
            tabGEPS.Controls.Add(lbGEPSMessageCountNotPaidPenalty);
            tabGEPS.Controls.Add(label246);
            tabGEPS.Controls.Add(lbGEPSMessageCountPaidPenalty);
            tabGEPS.Controls.Add(label248);
            tabGEPS.Controls.Add(lbGEPSMessageCountCertificateBeforeExpire);
            tabGEPS.Controls.Add(label250);
            tabGEPS.Controls.Add(lbGEPSMessageCountCheckup);
            tabGEPS.Controls.Add(label252);
            tabGEPS.Controls.Add(lbGEPSMessageCountCertificateExpired);
            tabGEPS.Controls.Add(label254);
            tabGEPS.Controls.Add(labelPersentTotalGEPS);
            tabGEPS.Controls.Add(label256);
            tabGEPS.Controls.Add(label257);
            tabGEPS.Controls.Add(labelTotalCountGEPS);
            tabGEPS.Controls.Add(label259);
            tabGEPS.Controls.Add(this.dateStaticGEPS);
            tabGEPS.Controls.Add(label261);
            tabGEPS.Controls.Add(label91);
            tabGEPS.Controls.Add(label262);
            tabGEPS.Controls.Add(statusGEPS);
            tabGEPS.Controls.Add(label264);
            tabGEPS.Controls.Add(label104);
            tabGEPS.Controls.Add(labelGEPSLastDate);
            tabGEPS.Controls.Add(label268);
            tabGEPS.Location = new System.Drawing.Point(4, 22);
            tabGEPS.Name = "tabGEPS";
            tabGEPS.Padding = new System.Windows.Forms.Padding(3);
            tabGEPS.Size = new System.Drawing.Size(768, 598);
            tabGEPS.TabIndex = 8;
            tabGEPS.Text = "Информирование";
            tabGEPS.UseVisualStyleBackColor = true;
            tabGEPS.Click += new System.EventHandler(this.tabGEPS_Click);
            // 
            // btnSaveGEPS
            // 
            this.btnSaveGEPS.Location = new System.Drawing.Point(618, 548);
            this.btnSaveGEPS.Name = "btnSaveGEPS";
            this.btnSaveGEPS.Size = new System.Drawing.Size(131, 23);
            this.btnSaveGEPS.TabIndex = 287;
            this.btnSaveGEPS.Text = "Сохранить изменения";
            this.btnSaveGEPS.Click += new System.EventHandler(this.btnSaveGEPS_Click);
            // 
            // gbGEPSSms
            // 
            this.gbGEPSSms.Controls.Add(this.chbUseSmsAdapter);
            this.gbGEPSSms.Controls.Add(label251);
            this.gbGEPSSms.Controls.Add(this.seSmsMaxMessagePerDay);
            this.gbGEPSSms.Controls.Add(chbSmsIsTesting);
            this.gbGEPSSms.Controls.Add(label253);
            this.gbGEPSSms.Controls.Add(this.seSmsMaxMessagePerPersonPerDay);
            this.gbGEPSSms.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGEPSSms.Location = new System.Drawing.Point(427, 417);
            this.gbGEPSSms.Name = "gbGEPSSms";
            this.gbGEPSSms.Size = new System.Drawing.Size(322, 123);
            this.gbGEPSSms.TabIndex = 324;
            this.gbGEPSSms.TabStop = false;
            this.gbGEPSSms.Text = "Параметры СМС";
            // 
            // chbUseSmsAdapter
            // 
            this.chbUseSmsAdapter.Location = new System.Drawing.Point(7, 19);
            this.chbUseSmsAdapter.Name = "chbUseSmsAdapter";
            this.chbUseSmsAdapter.Properties.Caption = "Включить информирование через СМС";
            this.chbUseSmsAdapter.Size = new System.Drawing.Size(235, 19);
            this.chbUseSmsAdapter.TabIndex = 288;
            // 
            // label251
            // 
            label251.AutoSize = true;
            label251.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label251.Location = new System.Drawing.Point(9, 67);
            label251.Name = "label251";
            label251.Size = new System.Drawing.Size(163, 18);
            label251.TabIndex = 294;
            label251.Text = "Макс. сообщений всего в день";
            label251.UseCompatibleTextRendering = true;
            // 
            // seSmsMaxMessagePerDay
            // 
            this.seSmsMaxMessagePerDay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSmsMaxMessagePerDay.Location = new System.Drawing.Point(223, 64);
            this.seSmsMaxMessagePerDay.Name = "seSmsMaxMessagePerDay";
            this.seSmsMaxMessagePerDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSmsMaxMessagePerDay.Properties.IsFloatValue = false;
            this.seSmsMaxMessagePerDay.Properties.Mask.EditMask = "N00";
            this.seSmsMaxMessagePerDay.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seSmsMaxMessagePerDay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSmsMaxMessagePerDay.Size = new System.Drawing.Size(88, 20);
            this.seSmsMaxMessagePerDay.TabIndex = 295;
            this.seSmsMaxMessagePerDay.EditValueChanged += new System.EventHandler(this.spinEdit2_EditValueChanged);
            // 
            // chbSmsIsTesting
            // 
            this.chbSmsIsTesting.Location = new System.Drawing.Point(7, 42);
            this.chbSmsIsTesting.Name = "chbSmsIsTesting";
            this.chbSmsIsTesting.Properties.Caption = "Режим тестирования СМС (не отправлять)";
            this.chbSmsIsTesting.Size = new System.Drawing.Size(241, 19);
            this.chbSmsIsTesting.TabIndex = 313;
            // 
            // label253
            // 
            label253.AutoSize = true;
            label253.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label253.Location = new System.Drawing.Point(9, 93);
            label253.Name = "label253";
            label253.Size = new System.Drawing.Size(176, 18);
            label253.TabIndex = 296;
            label253.Text = "Макс. сообщений по лицу в день";
            label253.UseCompatibleTextRendering = true;
            // 
            // seSmsMaxMessagePerPersonPerDay
            // 
            this.seSmsMaxMessagePerPersonPerDay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSmsMaxMessagePerPersonPerDay.Location = new System.Drawing.Point(223, 90);
            this.seSmsMaxMessagePerPersonPerDay.Name = "seSmsMaxMessagePerPersonPerDay";
            this.seSmsMaxMessagePerPersonPerDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seSmsMaxMessagePerPersonPerDay.Properties.IsFloatValue = false;
            this.seSmsMaxMessagePerPersonPerDay.Properties.Mask.EditMask = "N00";
            this.seSmsMaxMessagePerPersonPerDay.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seSmsMaxMessagePerPersonPerDay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSmsMaxMessagePerPersonPerDay.Size = new System.Drawing.Size(88, 20);
            this.seSmsMaxMessagePerPersonPerDay.TabIndex = 297;
            this.seSmsMaxMessagePerPersonPerDay.EditValueChanged += new System.EventHandler(this.spinEdit3_EditValueChanged);
            // 
            // gbGEPSSmev
            // 
            this.gbGEPSSmev.Controls.Add(this.chbUseGepsAdapter);
            this.gbGEPSSmev.Controls.Add(label226);
            this.gbGEPSSmev.Controls.Add(this.seGEPSMaxMessagePerDay);
            this.gbGEPSSmev.Controls.Add(label227);
            this.gbGEPSSmev.Controls.Add(this.seGEPSMaxMessagePerPersonPerDay);
            this.gbGEPSSmev.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGEPSSmev.Location = new System.Drawing.Point(427, 313);
            this.gbGEPSSmev.Name = "gbGEPSSmev";
            this.gbGEPSSmev.Size = new System.Drawing.Size(322, 93);
            this.gbGEPSSmev.TabIndex = 323;
            this.gbGEPSSmev.TabStop = false;
            this.gbGEPSSmev.Text = "Параметры СМЭВ";
            // 
            // chbUseGepsAdapter
            // 
            this.chbUseGepsAdapter.Location = new System.Drawing.Point(7, 20);
            this.chbUseGepsAdapter.Name = "chbUseGepsAdapter";
            this.chbUseGepsAdapter.Properties.Caption = "Включить информирование через СМЭВ";
            this.chbUseGepsAdapter.Size = new System.Drawing.Size(243, 19);
            this.chbUseGepsAdapter.TabIndex = 288;
            // 
            // label226
            // 
            label226.AutoSize = true;
            label226.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label226.Location = new System.Drawing.Point(9, 44);
            label226.Name = "label226";
            label226.Size = new System.Drawing.Size(163, 18);
            label226.TabIndex = 294;
            label226.Text = "Макс. сообщений всего в день";
            label226.UseCompatibleTextRendering = true;
            // 
            // seGEPSMaxMessagePerDay
            // 
            this.seGEPSMaxMessagePerDay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSMaxMessagePerDay.Location = new System.Drawing.Point(223, 41);
            this.seGEPSMaxMessagePerDay.Name = "seGEPSMaxMessagePerDay";
            this.seGEPSMaxMessagePerDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSMaxMessagePerDay.Properties.IsFloatValue = false;
            this.seGEPSMaxMessagePerDay.Properties.Mask.EditMask = "N00";
            this.seGEPSMaxMessagePerDay.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSMaxMessagePerDay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSMaxMessagePerDay.Size = new System.Drawing.Size(88, 20);
            this.seGEPSMaxMessagePerDay.TabIndex = 295;
            // 
            // label227
            // 
            label227.AutoSize = true;
            label227.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label227.Location = new System.Drawing.Point(9, 70);
            label227.Name = "label227";
            label227.Size = new System.Drawing.Size(176, 18);
            label227.TabIndex = 296;
            label227.Text = "Макс. сообщений по лицу в день";
            label227.UseCompatibleTextRendering = true;
            // 
            // seGEPSMaxMessagePerPersonPerDay
            // 
            this.seGEPSMaxMessagePerPersonPerDay.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSMaxMessagePerPersonPerDay.Location = new System.Drawing.Point(223, 67);
            this.seGEPSMaxMessagePerPersonPerDay.Name = "seGEPSMaxMessagePerPersonPerDay";
            this.seGEPSMaxMessagePerPersonPerDay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSMaxMessagePerPersonPerDay.Properties.IsFloatValue = false;
            this.seGEPSMaxMessagePerPersonPerDay.Properties.Mask.EditMask = "N00";
            this.seGEPSMaxMessagePerPersonPerDay.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSMaxMessagePerPersonPerDay.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSMaxMessagePerPersonPerDay.Size = new System.Drawing.Size(88, 20);
            this.seGEPSMaxMessagePerPersonPerDay.TabIndex = 297;
            // 
            // gbGEPSAdmViolation
            // 
            this.gbGEPSAdmViolation.Controls.Add(label292);
            this.gbGEPSAdmViolation.Controls.Add(label244);
            this.gbGEPSAdmViolation.Controls.Add(label245);
            this.gbGEPSAdmViolation.Controls.Add(this.seGEPSAdmViolationNotPaidCheckPeriodMonth);
            this.gbGEPSAdmViolation.Controls.Add(this.seGEPSAdmViolationPaidCheckPeriodMonth);
            this.gbGEPSAdmViolation.Controls.Add(this.chbGEPSSendAdmViolationNotPaid);
            this.gbGEPSAdmViolation.Controls.Add(this.chbGEPSSendAdmViolationPaid);
            this.gbGEPSAdmViolation.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGEPSAdmViolation.Location = new System.Drawing.Point(6, 525);
            this.gbGEPSAdmViolation.Name = "gbGEPSAdmViolation";
            this.gbGEPSAdmViolation.Size = new System.Drawing.Size(407, 122);
            this.gbGEPSAdmViolation.TabIndex = 315;
            this.gbGEPSAdmViolation.TabStop = false;
            this.gbGEPSAdmViolation.Text = "Информирование о штрафах";
            // 
            // label292
            // 
            label292.AutoSize = true;
            label292.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            label292.Location = new System.Drawing.Point(3, 62);
            label292.Name = "label292";
            label292.Size = new System.Drawing.Size(132, 13);
            label292.TabIndex = 314;
            label292.Text = "Передавать сообщения:";
            // 
            // label244
            // 
            label244.AutoSize = true;
            label244.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label244.Location = new System.Drawing.Point(6, 18);
            label244.Name = "label244";
            label244.Size = new System.Drawing.Size(269, 18);
            label244.TabIndex = 308;
            label244.Text = "За сколько мес. проверять неоплаченные штрафы";
            label244.UseCompatibleTextRendering = true;
            // 
            // label245
            // 
            label245.AutoSize = true;
            label245.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label245.Location = new System.Drawing.Point(6, 44);
            label245.Name = "label245";
            label245.Size = new System.Drawing.Size(250, 18);
            label245.TabIndex = 309;
            label245.Text = "За сколько мес. проверять оплату по штрафам";
            label245.UseCompatibleTextRendering = true;
            // 
            // seGEPSAdmViolationNotPaidCheckPeriodMonth
            // 
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Location = new System.Drawing.Point(310, 16);
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Name = "seGEPSAdmViolationNotPaidCheckPeriodMonth";
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Properties.IsFloatValue = false;
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Properties.Mask.EditMask = "N00";
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.Size = new System.Drawing.Size(88, 20);
            this.seGEPSAdmViolationNotPaidCheckPeriodMonth.TabIndex = 312;
            // 
            // seGEPSAdmViolationPaidCheckPeriodMonth
            // 
            this.seGEPSAdmViolationPaidCheckPeriodMonth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Location = new System.Drawing.Point(310, 42);
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Name = "seGEPSAdmViolationPaidCheckPeriodMonth";
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Properties.IsFloatValue = false;
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Properties.Mask.EditMask = "N00";
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSAdmViolationPaidCheckPeriodMonth.Size = new System.Drawing.Size(88, 20);
            this.seGEPSAdmViolationPaidCheckPeriodMonth.TabIndex = 311;
            // 
            // chbGEPSSendAdmViolationNotPaid
            // 
            this.chbGEPSSendAdmViolationNotPaid.Location = new System.Drawing.Point(4, 78);
            this.chbGEPSSendAdmViolationNotPaid.Name = "chbGEPSSendAdmViolationNotPaid";
            this.chbGEPSSendAdmViolationNotPaid.Properties.Caption = "О выставлении штрафа";
            this.chbGEPSSendAdmViolationNotPaid.Size = new System.Drawing.Size(272, 19);
            this.chbGEPSSendAdmViolationNotPaid.TabIndex = 288;
            // 
            // chbGEPSSendAdmViolationPaid
            // 
            this.chbGEPSSendAdmViolationPaid.Location = new System.Drawing.Point(4, 96);
            this.chbGEPSSendAdmViolationPaid.Name = "chbGEPSSendAdmViolationPaid";
            this.chbGEPSSendAdmViolationPaid.Properties.Caption = "Об оплате штрафа";
            this.chbGEPSSendAdmViolationPaid.Size = new System.Drawing.Size(272, 19);
            this.chbGEPSSendAdmViolationPaid.TabIndex = 288;
            // 
            // gbGEPSCertificate
            // 
            this.gbGEPSCertificate.Controls.Add(this.chbGEPSSendCertificateByDays2);
            this.gbGEPSCertificate.Controls.Add(this.seGEPSSendCertificateByDays2);
            this.gbGEPSCertificate.Controls.Add(this.seGEPSSendCertificateByDays1);
            this.gbGEPSCertificate.Controls.Add(this.lbGEPSSendCertificateByDays2);
            this.gbGEPSCertificate.Controls.Add(this.lbGEPSSendCertificateByDays1);
            this.gbGEPSCertificate.Controls.Add(this.chbGEPSSendCertificateByDays1);
            this.gbGEPSCertificate.Controls.Add(this.chbGEPSSendCertificateExpired);
            this.gbGEPSCertificate.Controls.Add(this.chbGEPSSendCertificateBeforeExpire);
            this.gbGEPSCertificate.Controls.Add(this.seGEPSCertificateChangePrice);
            this.gbGEPSCertificate.Controls.Add(label241);
            this.gbGEPSCertificate.Controls.Add(this.seGEPSCertificateNotifyPeriodMonth);
            this.gbGEPSCertificate.Controls.Add(label236);
            this.gbGEPSCertificate.Controls.Add(this.seGEPSCertificateCheckPeriodMonth);
            this.gbGEPSCertificate.Controls.Add(label230);
            this.gbGEPSCertificate.Controls.Add(label291);
            this.gbGEPSCertificate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGEPSCertificate.Location = new System.Drawing.Point(6, 310);
            this.gbGEPSCertificate.Name = "gbGEPSCertificate";
            this.gbGEPSCertificate.Size = new System.Drawing.Size(407, 209);
            this.gbGEPSCertificate.TabIndex = 315;
            this.gbGEPSCertificate.TabStop = false;
            this.gbGEPSCertificate.Text = "Информирование об УТМ";
            // 
            // chbGEPSSendCertificateByDays2
            // 
            this.chbGEPSSendCertificateByDays2.Location = new System.Drawing.Point(7, 177);
            this.chbGEPSSendCertificateByDays2.Name = "chbGEPSSendCertificateByDays2";
            this.chbGEPSSendCertificateByDays2.Properties.Caption = "О истечении срока УТМ предупреждение 2 за ";
            this.chbGEPSSendCertificateByDays2.Size = new System.Drawing.Size(260, 19);
            this.chbGEPSSendCertificateByDays2.TabIndex = 357;
            // 
            // seGEPSSendCertificateByDays2
            // 
            this.seGEPSSendCertificateByDays2.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCertificateByDays2.Location = new System.Drawing.Point(270, 176);
            this.seGEPSSendCertificateByDays2.Name = "seGEPSSendCertificateByDays2";
            this.seGEPSSendCertificateByDays2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSSendCertificateByDays2.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSSendCertificateByDays2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCertificateByDays2.Size = new System.Drawing.Size(88, 20);
            this.seGEPSSendCertificateByDays2.TabIndex = 355;
            // 
            // seGEPSSendCertificateByDays1
            // 
            this.seGEPSSendCertificateByDays1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCertificateByDays1.Location = new System.Drawing.Point(270, 153);
            this.seGEPSSendCertificateByDays1.Name = "seGEPSSendCertificateByDays1";
            this.seGEPSSendCertificateByDays1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSSendCertificateByDays1.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSSendCertificateByDays1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCertificateByDays1.Size = new System.Drawing.Size(88, 20);
            this.seGEPSSendCertificateByDays1.TabIndex = 356;
            // 
            // lbGEPSSendCertificateByDays2
            // 
            this.lbGEPSSendCertificateByDays2.AutoSize = true;
            this.lbGEPSSendCertificateByDays2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbGEPSSendCertificateByDays2.Location = new System.Drawing.Point(364, 178);
            this.lbGEPSSendCertificateByDays2.Name = "lbGEPSSendCertificateByDays2";
            this.lbGEPSSendCertificateByDays2.Size = new System.Drawing.Size(20, 18);
            this.lbGEPSSendCertificateByDays2.TabIndex = 353;
            this.lbGEPSSendCertificateByDays2.Text = "дн.";
            this.lbGEPSSendCertificateByDays2.UseCompatibleTextRendering = true;
            // 
            // lbGEPSSendCertificateByDays1
            // 
            this.lbGEPSSendCertificateByDays1.AutoSize = true;
            this.lbGEPSSendCertificateByDays1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbGEPSSendCertificateByDays1.Location = new System.Drawing.Point(364, 156);
            this.lbGEPSSendCertificateByDays1.Name = "lbGEPSSendCertificateByDays1";
            this.lbGEPSSendCertificateByDays1.Size = new System.Drawing.Size(20, 18);
            this.lbGEPSSendCertificateByDays1.TabIndex = 354;
            this.lbGEPSSendCertificateByDays1.Text = "дн.";
            this.lbGEPSSendCertificateByDays1.UseCompatibleTextRendering = true;
            // 
            // chbGEPSSendCertificateByDays1
            // 
            this.chbGEPSSendCertificateByDays1.Location = new System.Drawing.Point(7, 153);
            this.chbGEPSSendCertificateByDays1.Name = "chbGEPSSendCertificateByDays1";
            this.chbGEPSSendCertificateByDays1.Properties.Caption = "О истечении срока УТМ предупреждение 1 за ";
            this.chbGEPSSendCertificateByDays1.Size = new System.Drawing.Size(264, 19);
            this.chbGEPSSendCertificateByDays1.TabIndex = 352;
            // 
            // chbGEPSSendCertificateExpired
            // 
            this.chbGEPSSendCertificateExpired.Location = new System.Drawing.Point(7, 135);
            this.chbGEPSSendCertificateExpired.Name = "chbGEPSSendCertificateExpired";
            this.chbGEPSSendCertificateExpired.Properties.Caption = "О просроченной замене УТМ";
            this.chbGEPSSendCertificateExpired.Size = new System.Drawing.Size(272, 19);
            this.chbGEPSSendCertificateExpired.TabIndex = 321;
            // 
            // chbGEPSSendCertificateBeforeExpire
            // 
            this.chbGEPSSendCertificateBeforeExpire.Location = new System.Drawing.Point(7, 117);
            this.chbGEPSSendCertificateBeforeExpire.Name = "chbGEPSSendCertificateBeforeExpire";
            this.chbGEPSSendCertificateBeforeExpire.Properties.Caption = "О скором истечении срока действия УТМ";
            this.chbGEPSSendCertificateBeforeExpire.Size = new System.Drawing.Size(240, 19);
            this.chbGEPSSendCertificateBeforeExpire.TabIndex = 322;
            // 
            // seGEPSCertificateChangePrice
            // 
            this.seGEPSCertificateChangePrice.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCertificateChangePrice.Location = new System.Drawing.Point(313, 74);
            this.seGEPSCertificateChangePrice.Name = "seGEPSCertificateChangePrice";
            this.seGEPSCertificateChangePrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSCertificateChangePrice.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSCertificateChangePrice.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCertificateChangePrice.Size = new System.Drawing.Size(88, 20);
            this.seGEPSCertificateChangePrice.TabIndex = 320;
            this.seGEPSCertificateChangePrice.Visible = false;
            // 
            // label241
            // 
            label241.AutoSize = true;
            label241.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label241.Location = new System.Drawing.Point(9, 76);
            label241.Name = "label241";
            label241.Size = new System.Drawing.Size(247, 18);
            label241.TabIndex = 319;
            label241.Text = "Стоимость услуги Замена удостоверения, руб.";
            label241.UseCompatibleTextRendering = true;
            label241.Visible = false;
            // 
            // seGEPSCertificateNotifyPeriodMonth
            // 
            this.seGEPSCertificateNotifyPeriodMonth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCertificateNotifyPeriodMonth.Location = new System.Drawing.Point(313, 48);
            this.seGEPSCertificateNotifyPeriodMonth.Name = "seGEPSCertificateNotifyPeriodMonth";
            this.seGEPSCertificateNotifyPeriodMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSCertificateNotifyPeriodMonth.Properties.IsFloatValue = false;
            this.seGEPSCertificateNotifyPeriodMonth.Properties.Mask.EditMask = "N00";
            this.seGEPSCertificateNotifyPeriodMonth.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSCertificateNotifyPeriodMonth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCertificateNotifyPeriodMonth.Size = new System.Drawing.Size(88, 20);
            this.seGEPSCertificateNotifyPeriodMonth.TabIndex = 318;
            // 
            // label236
            // 
            label236.AutoSize = true;
            label236.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label236.Location = new System.Drawing.Point(9, 50);
            label236.Name = "label236";
            label236.Size = new System.Drawing.Size(263, 18);
            label236.TabIndex = 317;
            label236.Text = "За сколько мес. предупреждать о просрочке УТМ";
            label236.UseCompatibleTextRendering = true;
            // 
            // seGEPSCertificateCheckPeriodMonth
            // 
            this.seGEPSCertificateCheckPeriodMonth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCertificateCheckPeriodMonth.Location = new System.Drawing.Point(313, 23);
            this.seGEPSCertificateCheckPeriodMonth.Name = "seGEPSCertificateCheckPeriodMonth";
            this.seGEPSCertificateCheckPeriodMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSCertificateCheckPeriodMonth.Properties.IsFloatValue = false;
            this.seGEPSCertificateCheckPeriodMonth.Properties.Mask.EditMask = "N00";
            this.seGEPSCertificateCheckPeriodMonth.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSCertificateCheckPeriodMonth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCertificateCheckPeriodMonth.Size = new System.Drawing.Size(88, 20);
            this.seGEPSCertificateCheckPeriodMonth.TabIndex = 316;
            // 
            // label230
            // 
            label230.AutoSize = true;
            label230.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label230.Location = new System.Drawing.Point(9, 26);
            label230.Name = "label230";
            label230.Size = new System.Drawing.Size(263, 18);
            label230.TabIndex = 315;
            label230.Text = "За сколько месяцев проверять УТМ на просрочку";
            label230.UseCompatibleTextRendering = true;
            // 
            // label291
            // 
            label291.AutoSize = true;
            label291.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            label291.Location = new System.Drawing.Point(6, 101);
            label291.Name = "label291";
            label291.Size = new System.Drawing.Size(132, 13);
            label291.TabIndex = 314;
            label291.Text = "Передавать сообщения:";
            // 
            // gbGEPSCheckup
            // 
            this.gbGEPSCheckup.Controls.Add(this.chbGEPSSendCheckupByDays2);
            this.gbGEPSCheckup.Controls.Add(this.seGEPSSendCheckupByDays2);
            this.gbGEPSCheckup.Controls.Add(this.seGEPSSendCheckupByDays1);
            this.gbGEPSCheckup.Controls.Add(this.lbGEPSSendCheckupByDays2);
            this.gbGEPSCheckup.Controls.Add(this.lbGEPSSendCheckupByDays1);
            this.gbGEPSCheckup.Controls.Add(this.chbGEPSSendCheckupByDays1);
            this.gbGEPSCheckup.Controls.Add(this.chbGEPSSendCheckupExpired);
            this.gbGEPSCheckup.Controls.Add(this.chbGEPSSendCheckup);
            this.gbGEPSCheckup.Controls.Add(label101);
            this.gbGEPSCheckup.Controls.Add(this.seGEPSCheckupPrice);
            this.gbGEPSCheckup.Controls.Add(label239);
            this.gbGEPSCheckup.Controls.Add(this.seGEPSGrzCountInCheckup);
            this.gbGEPSCheckup.Controls.Add(label237);
            this.gbGEPSCheckup.Controls.Add(this.seGEPSCheckupCheckPeriodMonth);
            this.gbGEPSCheckup.Controls.Add(this.lbGEPSCheckupCheckPeriodMonth);
            this.gbGEPSCheckup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbGEPSCheckup.Location = new System.Drawing.Point(6, 100);
            this.gbGEPSCheckup.Name = "gbGEPSCheckup";
            this.gbGEPSCheckup.Size = new System.Drawing.Size(407, 204);
            this.gbGEPSCheckup.TabIndex = 314;
            this.gbGEPSCheckup.TabStop = false;
            this.gbGEPSCheckup.Text = "Информирование о техосмотре";
            // 
            // chbGEPSSendCheckupByDays2
            // 
            this.chbGEPSSendCheckupByDays2.Location = new System.Drawing.Point(7, 177);
            this.chbGEPSSendCheckupByDays2.Name = "chbGEPSSendCheckupByDays2";
            this.chbGEPSSendCheckupByDays2.Properties.Caption = "О техосмотре предупреждение 2 за";
            this.chbGEPSSendCheckupByDays2.Size = new System.Drawing.Size(206, 19);
            this.chbGEPSSendCheckupByDays2.TabIndex = 351;
            // 
            // seGEPSSendCheckupByDays2
            // 
            this.seGEPSSendCheckupByDays2.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCheckupByDays2.Location = new System.Drawing.Point(219, 176);
            this.seGEPSSendCheckupByDays2.Name = "seGEPSSendCheckupByDays2";
            this.seGEPSSendCheckupByDays2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSSendCheckupByDays2.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSSendCheckupByDays2.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCheckupByDays2.Size = new System.Drawing.Size(88, 20);
            this.seGEPSSendCheckupByDays2.TabIndex = 349;
            // 
            // seGEPSSendCheckupByDays1
            // 
            this.seGEPSSendCheckupByDays1.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCheckupByDays1.Location = new System.Drawing.Point(219, 153);
            this.seGEPSSendCheckupByDays1.Name = "seGEPSSendCheckupByDays1";
            this.seGEPSSendCheckupByDays1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSSendCheckupByDays1.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSSendCheckupByDays1.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSSendCheckupByDays1.Size = new System.Drawing.Size(88, 20);
            this.seGEPSSendCheckupByDays1.TabIndex = 350;
            // 
            // lbGEPSSendCheckupByDays2
            // 
            this.lbGEPSSendCheckupByDays2.AutoSize = true;
            this.lbGEPSSendCheckupByDays2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbGEPSSendCheckupByDays2.Location = new System.Drawing.Point(313, 178);
            this.lbGEPSSendCheckupByDays2.Name = "lbGEPSSendCheckupByDays2";
            this.lbGEPSSendCheckupByDays2.Size = new System.Drawing.Size(20, 18);
            this.lbGEPSSendCheckupByDays2.TabIndex = 347;
            this.lbGEPSSendCheckupByDays2.Text = "дн.";
            this.lbGEPSSendCheckupByDays2.UseCompatibleTextRendering = true;
            // 
            // lbGEPSSendCheckupByDays1
            // 
            this.lbGEPSSendCheckupByDays1.AutoSize = true;
            this.lbGEPSSendCheckupByDays1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbGEPSSendCheckupByDays1.Location = new System.Drawing.Point(313, 156);
            this.lbGEPSSendCheckupByDays1.Name = "lbGEPSSendCheckupByDays1";
            this.lbGEPSSendCheckupByDays1.Size = new System.Drawing.Size(20, 18);
            this.lbGEPSSendCheckupByDays1.TabIndex = 348;
            this.lbGEPSSendCheckupByDays1.Text = "дн.";
            this.lbGEPSSendCheckupByDays1.UseCompatibleTextRendering = true;
            // 
            // chbGEPSSendCheckupByDays1
            // 
            this.chbGEPSSendCheckupByDays1.Location = new System.Drawing.Point(7, 153);
            this.chbGEPSSendCheckupByDays1.Name = "chbGEPSSendCheckupByDays1";
            this.chbGEPSSendCheckupByDays1.Properties.Caption = "О техосмотре предупреждение 1 за ";
            this.chbGEPSSendCheckupByDays1.Size = new System.Drawing.Size(206, 19);
            this.chbGEPSSendCheckupByDays1.TabIndex = 346;
            // 
            // chbGEPSSendCheckupExpired
            // 
            this.chbGEPSSendCheckupExpired.Location = new System.Drawing.Point(7, 135);
            this.chbGEPSSendCheckupExpired.Name = "chbGEPSSendCheckupExpired";
            this.chbGEPSSendCheckupExpired.Properties.Caption = "О просроченном техосмотре";
            this.chbGEPSSendCheckupExpired.Size = new System.Drawing.Size(178, 19);
            this.chbGEPSSendCheckupExpired.TabIndex = 312;
            // 
            // chbGEPSSendCheckup
            // 
            this.chbGEPSSendCheckup.Location = new System.Drawing.Point(7, 117);
            this.chbGEPSSendCheckup.Name = "chbGEPSSendCheckup";
            this.chbGEPSSendCheckup.Properties.Caption = "О техосмотре";
            this.chbGEPSSendCheckup.Size = new System.Drawing.Size(98, 19);
            this.chbGEPSSendCheckup.TabIndex = 313;
            // 
            // label101
            // 
            label101.AutoSize = true;
            label101.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
            label101.Location = new System.Drawing.Point(6, 101);
            label101.Name = "label101";
            label101.Size = new System.Drawing.Size(132, 13);
            label101.TabIndex = 314;
            label101.Text = "Передавать сообщения:";
            // 
            // seGEPSCheckupPrice
            // 
            this.seGEPSCheckupPrice.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCheckupPrice.Location = new System.Drawing.Point(310, 72);
            this.seGEPSCheckupPrice.Name = "seGEPSCheckupPrice";
            this.seGEPSCheckupPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSCheckupPrice.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSCheckupPrice.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCheckupPrice.Size = new System.Drawing.Size(88, 20);
            this.seGEPSCheckupPrice.TabIndex = 310;
            this.seGEPSCheckupPrice.Visible = false;
            // 
            // label239
            // 
            label239.AutoSize = true;
            label239.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label239.Location = new System.Drawing.Point(6, 75);
            label239.Name = "label239";
            label239.Size = new System.Drawing.Size(209, 18);
            label239.TabIndex = 308;
            label239.Text = "Стоимость услуги Проведение ТО, руб.";
            label239.UseCompatibleTextRendering = true;
            label239.Visible = false;
            // 
            // seGEPSGrzCountInCheckup
            // 
            this.seGEPSGrzCountInCheckup.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSGrzCountInCheckup.Location = new System.Drawing.Point(310, 46);
            this.seGEPSGrzCountInCheckup.Name = "seGEPSGrzCountInCheckup";
            this.seGEPSGrzCountInCheckup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSGrzCountInCheckup.Properties.IsFloatValue = false;
            this.seGEPSGrzCountInCheckup.Properties.Mask.EditMask = "N00";
            this.seGEPSGrzCountInCheckup.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSGrzCountInCheckup.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSGrzCountInCheckup.Size = new System.Drawing.Size(88, 20);
            this.seGEPSGrzCountInCheckup.TabIndex = 311;
            // 
            // label237
            // 
            label237.AutoSize = true;
            label237.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label237.Location = new System.Drawing.Point(6, 49);
            label237.Name = "label237";
            label237.Size = new System.Drawing.Size(250, 18);
            label237.TabIndex = 309;
            label237.Text = "Число ГРЗ для отображения в сообщении о ТО";
            label237.UseCompatibleTextRendering = true;
            // 
            // seGEPSCheckupCheckPeriodMonth
            // 
            this.seGEPSCheckupCheckPeriodMonth.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCheckupCheckPeriodMonth.Location = new System.Drawing.Point(310, 20);
            this.seGEPSCheckupCheckPeriodMonth.Name = "seGEPSCheckupCheckPeriodMonth";
            this.seGEPSCheckupCheckPeriodMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSCheckupCheckPeriodMonth.Properties.IsFloatValue = false;
            this.seGEPSCheckupCheckPeriodMonth.Properties.Mask.EditMask = "N00";
            this.seGEPSCheckupCheckPeriodMonth.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSCheckupCheckPeriodMonth.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSCheckupCheckPeriodMonth.Size = new System.Drawing.Size(88, 20);
            this.seGEPSCheckupCheckPeriodMonth.TabIndex = 307;
            // 
            // lbGEPSCheckupCheckPeriodMonth
            // 
            this.lbGEPSCheckupCheckPeriodMonth.AutoSize = true;
            this.lbGEPSCheckupCheckPeriodMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbGEPSCheckupCheckPeriodMonth.Location = new System.Drawing.Point(6, 23);
            this.lbGEPSCheckupCheckPeriodMonth.Name = "lbGEPSCheckupCheckPeriodMonth";
            this.lbGEPSCheckupCheckPeriodMonth.Size = new System.Drawing.Size(256, 18);
            this.lbGEPSCheckupCheckPeriodMonth.TabIndex = 306;
            this.lbGEPSCheckupCheckPeriodMonth.Text = "За сколько месяцев проверять ТО на просрочку";
            this.lbGEPSCheckupCheckPeriodMonth.UseCompatibleTextRendering = true;
            // 
            // chbGEPSDaily
            // 
            this.chbGEPSDaily.Location = new System.Drawing.Point(4, 52);
            this.chbGEPSDaily.Name = "chbGEPSDaily";
            this.chbGEPSDaily.Properties.Caption = "Ежедневно в ";
            this.chbGEPSDaily.Size = new System.Drawing.Size(93, 19);
            this.chbGEPSDaily.TabIndex = 310;
            // 
            // chbGEPSIsTesting
            // 
            this.chbGEPSIsTesting.Location = new System.Drawing.Point(4, 30);
            this.chbGEPSIsTesting.Name = "chbGEPSIsTesting";
            this.chbGEPSIsTesting.Properties.Caption = "Режим тестирования уведомлений (не отправлять)";
            this.chbGEPSIsTesting.Size = new System.Drawing.Size(288, 19);
            this.chbGEPSIsTesting.TabIndex = 310;
            // 
            // seGEPSDiscountPercent
            // 
            this.seGEPSDiscountPercent.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSDiscountPercent.Location = new System.Drawing.Point(333, 79);
            this.seGEPSDiscountPercent.Name = "seGEPSDiscountPercent";
            this.seGEPSDiscountPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSDiscountPercent.Properties.IsFloatValue = false;
            this.seGEPSDiscountPercent.Properties.Mask.EditMask = "N00";
            this.seGEPSDiscountPercent.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSDiscountPercent.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSDiscountPercent.Size = new System.Drawing.Size(88, 20);
            this.seGEPSDiscountPercent.TabIndex = 305;
            // 
            // label242
            // 
            label242.AutoSize = true;
            label242.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label242.Location = new System.Drawing.Point(6, 77);
            label242.Name = "label242";
            label242.Size = new System.Drawing.Size(217, 18);
            label242.TabIndex = 304;
            label242.Text = "Процент скидки на ЕПГУ для сообщений";
            label242.UseCompatibleTextRendering = true;
            // 
            // labelTotalErrorGEPS
            // 
            this.labelTotalErrorGEPS.AutoSize = true;
            this.labelTotalErrorGEPS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTotalErrorGEPS.Location = new System.Drawing.Point(527, 155);
            this.labelTotalErrorGEPS.Name = "labelTotalErrorGEPS";
            this.labelTotalErrorGEPS.Size = new System.Drawing.Size(11, 18);
            this.labelTotalErrorGEPS.TabIndex = 262;
            this.labelTotalErrorGEPS.Text = "0";
            this.labelTotalErrorGEPS.UseCompatibleTextRendering = true;
            // 
            // seGEPSMinute
            // 
            this.seGEPSMinute.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seGEPSMinute.Location = new System.Drawing.Point(149, 52);
            this.seGEPSMinute.Name = "seGEPSMinute";
            this.seGEPSMinute.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSMinute.Properties.IsFloatValue = false;
            this.seGEPSMinute.Properties.Mask.EditMask = "00";
            this.seGEPSMinute.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seGEPSMinute.Properties.MaxValue = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.seGEPSMinute.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSMinute.Size = new System.Drawing.Size(42, 20);
            this.seGEPSMinute.TabIndex = 280;
            // 
            // seGEPSHour
            // 
            this.seGEPSHour.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.seGEPSHour.Location = new System.Drawing.Point(98, 52);
            this.seGEPSHour.Name = "seGEPSHour";
            this.seGEPSHour.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSHour.Properties.IsFloatValue = false;
            this.seGEPSHour.Properties.Mask.EditMask = "00";
            this.seGEPSHour.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.seGEPSHour.Properties.MaxValue = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.seGEPSHour.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSHour.Size = new System.Drawing.Size(45, 20);
            this.seGEPSHour.TabIndex = 280;
            // 
            // seGEPSPeriod
            // 
            this.seGEPSPeriod.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSPeriod.Location = new System.Drawing.Point(333, 54);
            this.seGEPSPeriod.Name = "seGEPSPeriod";
            this.seGEPSPeriod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.seGEPSPeriod.Properties.IsFloatValue = false;
            this.seGEPSPeriod.Properties.Mask.EditMask = "N00";
            this.seGEPSPeriod.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
            this.seGEPSPeriod.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seGEPSPeriod.Size = new System.Drawing.Size(88, 20);
            this.seGEPSPeriod.TabIndex = 280;
            // 
            // label240
            // 
            label240.AutoSize = true;
            label240.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            label240.Location = new System.Drawing.Point(6, 13);
            label240.Name = "label240";
            label240.Size = new System.Drawing.Size(225, 18);
            label240.TabIndex = 279;
            label240.Text = "Настройка работы информирования:";
            label240.UseCompatibleTextRendering = true;
            // 
            // lbGEPSMessageCountNotPaidPenalty
            // 
            this.lbGEPSMessageCountNotPaidPenalty.AutoSize = true;
            this.lbGEPSMessageCountNotPaidPenalty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lbGEPSMessageCountNotPaidPenalty.Location = new System.Drawing.Point(656, 274);
            this.lbGEPSMessageCountNotPaidPenalty.Name = "lbGEPSMessageCountNotPaidPenalty";
        }
    }
}
