namespace IxvoDex
{
    partial class MainForm
    {
        private void InitializeComponentPart7()
        {
            this.periodQueryErrorSMEV3se.Properties.MaxValue = new decimal(new int[] {300000,0,0,0});
            this.periodQueryErrorSMEV3se.Properties.MinValue = new decimal(new int[] {1,0,0,0});
            this.periodQueryErrorSMEV3se.Size = new System.Drawing.Size(88, 20);
            this.periodQueryErrorSMEV3se.TabIndex = 236;
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(204)));
            this.label93.Location = new System.Drawing.Point(7, 219);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(281, 18);
            this.label93.TabIndex = 235;
            this.label93.Text = "Период запросов при получении ошибки (сек)";
            this.label93.UseCompatibleTextRendering = true;
            // 
            // periodQueryEmptySMEV3se
            // 
            this.periodQueryEmptySMEV3se.EditValue = new decimal(new int[] {1,0,0,0});
            this.periodQueryEmptySMEV3se.Location = new System.Drawing.Point(333, 168);
            this.periodQueryEmptySMEV3se.Name = "periodQueryEmptySMEV3se";
            this.periodQueryEmptySMEV3se.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.periodQueryEmptySMEV3se.Properties.MaxValue = new decimal(new int[] {300000,0,0,0});
            this.periodQueryEmptySMEV3se.Properties.MinValue = new decimal(new int[] {1,0,0,0});
            this.periodQueryEmptySMEV3se.Size = new System.Drawing.Size(88, 20);
            this.periodQueryEmptySMEV3se.TabIndex = 234;
            // 
            // periodQuerySMEV3se
            // 
            this.periodQuerySMEV3se.EditValue = new decimal(new int[] {1,0,0,0});
            this.periodQuerySMEV3se.Location = new System.Drawing.Point(333, 123);
            this.periodQuerySMEV3se.Name = "periodQuerySMEV3se";
            this.periodQuerySMEV3se.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.periodQuerySMEV3se.Properties.MaxValue = new decimal(new int[] {300000,0,0,0});
            this.periodQuerySMEV3se.Properties.MinValue = new decimal(new int[] {1,0,0,0});
            this.periodQuerySMEV3se.Size = new System.Drawing.Size(88, 20);
            this.periodQuerySMEV3se.TabIndex = 233;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(11)));
            this.label90.Location = new System.Drawing.Point(7, 105);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(211, 18);
            this.label90.TabIndex = 232;
            this.label90.Text = "Настройка сервиса работы СМЭВ3:";
            this.label90.UseCompatibleTextRendering = true;
            // 
            // lForecastCountQueriesSMEV3
            // 
            this.lForecastCountQueriesSMEV3.AutoSize = true;
            this.lForecastCountQueriesSMEV3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(11)));
            this.lForecastCountQueriesSMEV3.Location = new System.Drawing.Point(707, 15);
            this.lForecastCountQueriesSMEV3.Name = "lForecastCountQueriesSMEV3";
            this.lForecastCountQueriesSMEV3.Size = new System.Drawing.Size(11, 18);
            this.lForecastCountQueriesSMEV3.TabIndex = 231;
            this.lForecastCountQueriesSMEV3.Text = "0";
            this.lForecastCountQueriesSMEV3.UseCompatibleTextRendering = true;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(11)));
            this.label119.Location = new System.Drawing.Point(431, 15);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(278, 18);
            this.label119.TabIndex = 230;
            this.label119.Text = "Приблизительно количество запросов в день:";
            this.label119.UseCompatibleTextRendering = true;
            // 
            // rosaccDecQuerySmev3
            // 
            this.rosaccDecQuerySmev3.AutoSize = true;
            this.rosaccDecQuerySmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rosaccDecQuerySmev3.Location = new System.Drawing.Point(722, 307);
            this.rosaccDecQuerySmev3.Name = "rosaccDecQuerySmev3";
            this.rosaccDecQuerySmev3.Size = new System.Drawing.Size(11, 18);
            this.rosaccDecQuerySmev3.TabIndex = 229;
            this.rosaccDecQuerySmev3.Text = "0";
            this.rosaccDecQuerySmev3.UseCompatibleTextRendering = true;
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label117.Location = new System.Drawing.Point(451, 307);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(232, 18);
            this.label117.TabIndex = 228;
            this.label117.Text = "Запросов РОСАККРЕДИТАЦИЯ/Декларация:";
            this.label117.UseCompatibleTextRendering = true;
            // 
            // rosobrQuerySmev3
            // 
            this.rosobrQuerySmev3.AutoSize = true;
            this.rosobrQuerySmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rosobrQuerySmev3.Location = new System.Drawing.Point(620, 271);
            this.rosobrQuerySmev3.Name = "rosobrQuerySmev3";
            this.rosobrQuerySmev3.Size = new System.Drawing.Size(11, 18);
            this.rosobrQuerySmev3.TabIndex = 227;
            this.rosobrQuerySmev3.Text = "0";
            this.rosobrQuerySmev3.UseCompatibleTextRendering = true;
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label111.Location = new System.Drawing.Point(451, 271);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(144, 18);
            this.label111.TabIndex = 226;
            this.label111.Text = "Запросов РОСОБРНАДЗОР:";
            this.label111.UseCompatibleTextRendering = true;
            // 
            // rosaccSerQuerySmev3
            // 
            this.rosaccSerQuerySmev3.AutoSize = true;
            this.rosaccSerQuerySmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.rosaccSerQuerySmev3.Location = new System.Drawing.Point(722, 289);
            this.rosaccSerQuerySmev3.Name = "rosaccSerQuerySmev3";
            this.rosaccSerQuerySmev3.Size = new System.Drawing.Size(11, 18);
            this.rosaccSerQuerySmev3.TabIndex = 225;
            this.rosaccSerQuerySmev3.Text = "0";
            this.rosaccSerQuerySmev3.UseCompatibleTextRendering = true;
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label113.Location = new System.Drawing.Point(451, 289);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(232, 18);
            this.label113.TabIndex = 224;
            this.label113.Text = "Запросов РОСАККРЕДИТАЦИЯ/Сертификат:";
            this.label113.UseCompatibleTextRendering = true;
            // 
            // fnsIpQuerySmev3
            // 
            this.fnsIpQuerySmev3.AutoSize = true;
            this.fnsIpQuerySmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.fnsIpQuerySmev3.Location = new System.Drawing.Point(581, 235);
            this.fnsIpQuerySmev3.Name = "fnsIpQuerySmev3";
            this.fnsIpQuerySmev3.Size = new System.Drawing.Size(11, 18);
            this.fnsIpQuerySmev3.TabIndex = 223;
            this.fnsIpQuerySmev3.Text = "0";
            this.fnsIpQuerySmev3.UseCompatibleTextRendering = true;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label125.Location = new System.Drawing.Point(451, 235);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(102, 18);
            this.label125.TabIndex = 222;
            this.label125.Text = "Запросов ФНС ИП:";
            this.label125.UseCompatibleTextRendering = true;
            // 
            // fnsUlQuerySmev3
            // 
            this.fnsUlQuerySmev3.AutoSize = true;
            this.fnsUlQuerySmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.fnsUlQuerySmev3.Location = new System.Drawing.Point(581, 217);
            this.fnsUlQuerySmev3.Name = "fnsUlQuerySmev3";
            this.fnsUlQuerySmev3.Size = new System.Drawing.Size(11, 18);
            this.fnsUlQuerySmev3.TabIndex = 221;
            this.fnsUlQuerySmev3.Text = "0";
            this.fnsUlQuerySmev3.UseCompatibleTextRendering = true;
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label123.Location = new System.Drawing.Point(451, 217);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(105, 18);
            this.label123.TabIndex = 220;
            this.label123.Text = "Запросов ФНС ЮЛ:";
            this.label123.UseCompatibleTextRendering = true;
            // 
            // mvdQuerySmev3
            // 
            this.mvdQuerySmev3.AutoSize = true;
            this.mvdQuerySmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.mvdQuerySmev3.Location = new System.Drawing.Point(581, 253);
            this.mvdQuerySmev3.Name = "mvdQuerySmev3";
            this.mvdQuerySmev3.Size = new System.Drawing.Size(11, 18);
            this.mvdQuerySmev3.TabIndex = 213;
            this.mvdQuerySmev3.Text = "0";
            this.mvdQuerySmev3.UseCompatibleTextRendering = true;
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label120.Location = new System.Drawing.Point(451, 253);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(83, 18);
            this.label120.TabIndex = 208;
            this.label120.Text = "Запросов МВД:";
            this.label120.UseCompatibleTextRendering = true;
            // 
            // labelPersentTotalSmev3
            // 
            this.labelPersentTotalSmev3.AutoSize = true;
            this.labelPersentTotalSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelPersentTotalSmev3.Location = new System.Drawing.Point(591, 185);
            this.labelPersentTotalSmev3.Name = "labelPersentTotalSmev3";
            this.labelPersentTotalSmev3.Size = new System.Drawing.Size(25, 18);
            this.labelPersentTotalSmev3.TabIndex = 206;
            this.labelPersentTotalSmev3.Text = "0%";
            this.labelPersentTotalSmev3.UseCompatibleTextRendering = true;
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label107.Location = new System.Drawing.Point(451, 185);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(143, 18);
            this.label107.TabIndex = 205;
            this.label107.Text = "% успешных запросов:";
            this.label107.UseCompatibleTextRendering = true;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label109.Location = new System.Drawing.Point(451, 167);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(80, 18);
            this.label109.TabIndex = 203;
            this.label109.Text = "Всего ошибок:";
            this.label109.UseCompatibleTextRendering = true;
            // 
            // labelTotalCountSmev3
            // 
            this.labelTotalCountSmev3.AutoSize = true;
            this.labelTotalCountSmev3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTotalCountSmev3.Location = new System.Drawing.Point(551, 151);
            this.labelTotalCountSmev3.Name = "labelTotalCountSmev3";
            this.labelTotalCountSmev3.Size = new System.Drawing.Size(11, 18);
            this.labelTotalCountSmev3.TabIndex = 202;
            this.labelTotalCountSmev3.Text = "0";
            this.labelTotalCountSmev3.UseCompatibleTextRendering = true;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label105.Location = new System.Drawing.Point(451, 151);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(88, 18);
            this.label105.TabIndex = 201;
            this.label105.Text = "Всего запросов:";
            this.label105.UseCompatibleTextRendering = true;
            // 
            // dateStaticSMEV3
            // 
            this.dateStaticSMEV3.AutoSize = true;
            this.dateStaticSMEV3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateStaticSMEV3.Location = new System.Drawing.Point(621, 123);
            this.dateStaticSMEV3.Name = "dateStaticSMEV3";
            this.dateStaticSMEV3.Size = new System.Drawing.Size(112, 18);
            this.dateStaticSMEV3.TabIndex = 200;
            this.dateStaticSMEV3.Text = "Данные отсутствуют";
            this.dateStaticSMEV3.UseCompatibleTextRendering = true;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label102.Location = new System.Drawing.Point(451, 123);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(167, 18);
            this.label102.TabIndex = 199;
            this.label102.Text = "Дата начала сбора статистики:";
            this.label102.UseCompatibleTextRendering = true;
            // 
            // label99
            // 
            this.label99.AutoSize = true;
            this.label99.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label99.Location = new System.Drawing.Point(451, 105);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(128, 18);
            this.label99.TabIndex = 198;
            this.label99.Text = "Статистика запросов";
            this.label99.UseCompatibleTextRendering = true;
            // 
            // statusSMEV3
            // 
            this.statusSMEV3.AutoSize = true;
            this.statusSMEV3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusSMEV3.Location = new System.Drawing.Point(103, 61);
            this.statusSMEV3.Name = "statusSMEV3";
            this.statusSMEV3.Size = new System.Drawing.Size(112, 18);
            this.statusSMEV3.TabIndex = 197;
            this.statusSMEV3.Text = "Данные отсутствуют";
            this.statusSMEV3.UseCompatibleTextRendering = true;
            // 
            // label96
            // 
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label96.Location = new System.Drawing.Point(7, 61);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(93, 18);
            this.label96.TabIndex = 196;
            this.label96.Text = "Статус запроса";
            this.label96.UseCompatibleTextRendering = true;
            // 
            // label95
            // 
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label95.Location = new System.Drawing.Point(7, 170);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(324, 18);
            this.label95.TabIndex = 194;
            this.label95.Text = "Период запросов при получении пустого пакета (сек)";
            this.label95.UseCompatibleTextRendering = true;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label92.Location = new System.Drawing.Point(7, 125);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(274, 18);
            this.label92.TabIndex = 192;
            this.label92.Text = "Период запросов при получении ответа (сек)";
            this.label92.UseCompatibleTextRendering = true;
            // 
            // labelSMEV3LastDate
            // 
            this.labelSMEV3LastDate.AutoSize = true;
            this.labelSMEV3LastDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelSMEV3LastDate.Location = new System.Drawing.Point(7, 33);
            this.labelSMEV3LastDate.Name = "labelSMEV3LastDate";
            this.labelSMEV3LastDate.Size = new System.Drawing.Size(112, 18);
            this.labelSMEV3LastDate.TabIndex = 191;
            this.labelSMEV3LastDate.Text = "Данные отсутствуют";
            this.labelSMEV3LastDate.UseCompatibleTextRendering = true;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label89.Location = new System.Drawing.Point(7, 15);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(154, 18);
            this.label89.TabIndex = 190;
            this.label89.Text = "Дата последнего запроса";
            this.label89.UseCompatibleTextRendering = true;
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.btnSaveEPGU);
            this.tabPage13.Controls.Add(this.label103);
            this.tabPage13.Controls.Add(this.periodQueryEPGUse);
            this.tabPage13.Controls.Add(this.label110);
            this.tabPage13.Controls.Add(this.label112);
            this.tabPage13.Controls.Add(this.lForecastCountQueriesEPGU);
            this.tabPage13.Controls.Add(this.label115);
            this.tabPage13.Controls.Add(this.EPGUOneProcedura);
            this.tabPage13.Controls.Add(this.label130);
            this.tabPage13.Controls.Add(this.simpleButton4);
            this.tabPage13.Controls.Add(this.labelPersentTotalEPGU);
            this.tabPage13.Controls.Add(this.label134);
            this.tabPage13.Controls.Add(this.labelTotalErrorEPGU);
            this.tabPage13.Controls.Add(this.label136);
            this.tabPage13.Controls.Add(this.labelTotalCountEPGU);
            this.tabPage13.Controls.Add(this.label138);
            this.tabPage13.Controls.Add(this.dateStaticEPGU);
            this.tabPage13.Controls.Add(this.label140);
            this.tabPage13.Controls.Add(this.label141);
            this.tabPage13.Controls.Add(this.statusEPGU);
            this.tabPage13.Controls.Add(this.label143);
            this.tabPage13.Controls.Add(this.labelEPGULastDate);
            this.tabPage13.Controls.Add(this.label147);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage13.Size = new System.Drawing.Size(768, 598);
            this.tabPage13.TabIndex = 3;
            this.tabPage13.Text = "ЕПГУ";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // btnSaveEPGU
            // 
            this.btnSaveEPGU.Location = new System.Drawing.Point(18, 207);
            this.btnSaveEPGU.Name = "btnSaveEPGU";
            this.btnSaveEPGU.Size = new System.Drawing.Size(131, 23);
            this.btnSaveEPGU.TabIndex = 279;
            this.btnSaveEPGU.Text = "Сохранить изменения";
            this.btnSaveEPGU.Click += new System.EventHandler(this.btnSaveEPGU_Click);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Tahoma", 7F);
            this.label103.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label103.Location = new System.Drawing.Point(16, 174);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(180, 12);
            this.label103.TabIndex = 278;
            this.label103.Text = "Рекомендуемое значение 300 секунд";
            // 
            // periodQueryEPGUse
            // 
            this.periodQueryEPGUse.EditValue = new decimal(new int[] {1,0,0,0});
            this.periodQueryEPGUse.Location = new System.Drawing.Point(226, 154);
            this.periodQueryEPGUse.Name = "periodQueryEPGUse";
            this.periodQueryEPGUse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.periodQueryEPGUse.Properties.MaxValue = new decimal(new int[] {300000,0,0,0});
            this.periodQueryEPGUse.Properties.MinValue = new decimal(new int[] {1,0,0,0});
            this.periodQueryEPGUse.Size = new System.Drawing.Size(88, 20);
            this.periodQueryEPGUse.TabIndex = 275;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label110.Location = new System.Drawing.Point(17, 156);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(139, 18);
            this.label110.TabIndex = 274;
            this.label110.Text = "Период запросов (сек)";
            this.label110.UseCompatibleTextRendering = true;
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label112.Location = new System.Drawing.Point(17, 138);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(201, 18);
            this.label112.TabIndex = 271;
            this.label112.Text = "Настройка сервиса работы ЕПГУ:";
            this.label112.UseCompatibleTextRendering = true;
            // 
            // lForecastCountQueriesEPGU
            // 
            this.lForecastCountQueriesEPGU.AutoSize = true;
            this.lForecastCountQueriesEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.lForecastCountQueriesEPGU.Location = new System.Drawing.Point(717, 14);
            this.lForecastCountQueriesEPGU.Name = "lForecastCountQueriesEPGU";
            this.lForecastCountQueriesEPGU.Size = new System.Drawing.Size(11, 18);
            this.lForecastCountQueriesEPGU.TabIndex = 270;
            this.lForecastCountQueriesEPGU.Text = "0";
            this.lForecastCountQueriesEPGU.UseCompatibleTextRendering = true;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label115.Location = new System.Drawing.Point(441, 14);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(278, 18);
            this.label115.TabIndex = 269;
            this.label115.Text = "Приблизительно количество запросов в день:";
            this.label115.UseCompatibleTextRendering = true;
            // 
            // EPGUOneProcedura
            // 
            this.EPGUOneProcedura.AutoSize = true;
            this.EPGUOneProcedura.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.EPGUOneProcedura.Location = new System.Drawing.Point(615, 265);
            this.EPGUOneProcedura.Name = "EPGUOneProcedura";
            this.EPGUOneProcedura.Size = new System.Drawing.Size(11, 18);
            this.EPGUOneProcedura.TabIndex = 260;
            this.EPGUOneProcedura.Text = "0";
            this.EPGUOneProcedura.UseCompatibleTextRendering = true;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label130.Location = new System.Drawing.Point(461, 265);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(145, 18);
            this.label130.TabIndex = 259;
            this.label130.Text = "Всего принятых заявлений";
            this.label130.UseCompatibleTextRendering = true;
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new System.Drawing.Point(461, 297);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(131, 23);
            this.simpleButton4.TabIndex = 258;
            this.simpleButton4.Text = "Сбросить статистику";
            this.simpleButton4.Click += new System.EventHandler(this.simpleButton4_Click);
            // 
            // labelPersentTotalEPGU
            // 
            this.labelPersentTotalEPGU.AutoSize = true;
            this.labelPersentTotalEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelPersentTotalEPGU.Location = new System.Drawing.Point(601, 218);
            this.labelPersentTotalEPGU.Name = "labelPersentTotalEPGU";
            this.labelPersentTotalEPGU.Size = new System.Drawing.Size(25, 18);
            this.labelPersentTotalEPGU.TabIndex = 255;
            this.labelPersentTotalEPGU.Text = "0%";
            this.labelPersentTotalEPGU.UseCompatibleTextRendering = true;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label134.Location = new System.Drawing.Point(461, 218);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(143, 18);
            this.label134.TabIndex = 254;
            this.label134.Text = "% успешных запросов:";
            this.label134.UseCompatibleTextRendering = true;
            // 
            // labelTotalErrorEPGU
            // 
            this.labelTotalErrorEPGU.AutoSize = true;
            this.labelTotalErrorEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTotalErrorEPGU.Location = new System.Drawing.Point(561, 202);
            this.labelTotalErrorEPGU.Name = "labelTotalErrorEPGU";
            this.labelTotalErrorEPGU.Size = new System.Drawing.Size(11, 18);
            this.labelTotalErrorEPGU.TabIndex = 253;
            this.labelTotalErrorEPGU.Text = "0";
            this.labelTotalErrorEPGU.UseCompatibleTextRendering = true;
            // 
            // label136
            // 
            this.label136.AutoSize = true;
            this.label136.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label136.Location = new System.Drawing.Point(461, 200);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(80, 18);
            this.label136.TabIndex = 252;
            this.label136.Text = "Всего ошибок:";
            this.label136.UseCompatibleTextRendering = true;
            // 
            // labelTotalCountEPGU
            // 
            this.labelTotalCountEPGU.AutoSize = true;
            this.labelTotalCountEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelTotalCountEPGU.Location = new System.Drawing.Point(561, 184);
            this.labelTotalCountEPGU.Name = "labelTotalCountEPGU";
            this.labelTotalCountEPGU.Size = new System.Drawing.Size(11, 18);
            this.labelTotalCountEPGU.TabIndex = 251;
            this.labelTotalCountEPGU.Text = "0";
            this.labelTotalCountEPGU.UseCompatibleTextRendering = true;
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label138.Location = new System.Drawing.Point(461, 184);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(88, 18);
            this.label138.TabIndex = 250;
            this.label138.Text = "Всего запросов:";
            this.label138.UseCompatibleTextRendering = true;
            // 
            // dateStaticEPGU
            // 
            this.dateStaticEPGU.AutoSize = true;
            this.dateStaticEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.dateStaticEPGU.Location = new System.Drawing.Point(631, 156);
            this.dateStaticEPGU.Name = "dateStaticEPGU";
            this.dateStaticEPGU.Size = new System.Drawing.Size(112, 18);
            this.dateStaticEPGU.TabIndex = 249;
            this.dateStaticEPGU.Text = "Данные отсутствуют";
            this.dateStaticEPGU.UseCompatibleTextRendering = true;
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label140.Location = new System.Drawing.Point(461, 156);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(167, 18);
            this.label140.TabIndex = 248;
            this.label140.Text = "Дата начала сбора статистики:";
            this.label140.UseCompatibleTextRendering = true;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.label141.Location = new System.Drawing.Point(461, 138);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(128, 18);
            this.label141.TabIndex = 247;
            this.label141.Text = "Статистика запросов";
            this.label141.UseCompatibleTextRendering = true;
            // 
            // statusEPGU
            // 
            this.statusEPGU.AutoSize = true;
            this.statusEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.statusEPGU.Location = new System.Drawing.Point(113, 60);
            this.statusEPGU.Name = "statusEPGU";
            this.statusEPGU.Size = new System.Drawing.Size(112, 18);
            this.statusEPGU.TabIndex = 246;
            this.statusEPGU.Text = "Данные отсутствуют";
            this.statusEPGU.UseCompatibleTextRendering = true;
            // 
            // label143
            // 
            this.label143.AutoSize = true;
            this.label143.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label143.Location = new System.Drawing.Point(17, 60);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(93, 18);
            this.label143.TabIndex = 245;
            this.label143.Text = "Статус запроса";
            this.label143.UseCompatibleTextRendering = true;
            // 
            // labelEPGULastDate
            // 
            this.labelEPGULastDate.AutoSize = true;
            this.labelEPGULastDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelEPGULastDate.Location = new System.Drawing.Point(17, 32);
            this.labelEPGULastDate.Name = "labelEPGULastDate";
            this.labelEPGULastDate.Size = new System.Drawing.Size(112, 18);
            this.labelEPGULastDate.TabIndex = 242;
            this.labelEPGULastDate.Text = "Данные отсутствуют";
            this.labelEPGULastDate.UseCompatibleTextRendering = true;
            // 
            // label147
            // 
            this.label147.AutoSize = true;
            this.label147.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label147.Location = new System.Drawing.Point(17, 14);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(154, 18);
            this.label147.TabIndex = 241;
            this.label147.Text = "Дата последнего запроса";
            this.label147.UseCompatibleTextRendering = true;
            // 
            // tabPage14
            // 
            this.tabPage14.Controls.Add(this.linklabelSmev3EPGUSost);
            this.tabPage14.Controls.Add(this.labelSmev3EPGUSost);
            this.tabPage14.Controls.Add(this.label132);
            this.tabPage14.Controls.Add(this.labelSmev3EPGUNextRequest);
            this.tabPage14.Controls.Add(this.label129);
            this.tabPage14.Controls.Add(this.periodQueryErrorSMEV3EPGU);
            this.tabPage14.Controls.Add(this.label127);
            this.tabPage14.Controls.Add(this.periodQueryEmptySMEV3EPGU);
            this.tabPage14.Controls.Add(this.label121);
            this.tabPage14.Controls.Add(this.periodQuerySMEV3EPGU);
            this.tabPage14.Controls.Add(this.label114);
            this.tabPage14.Controls.Add(this.labelSmev3EPGUErrors);
            this.tabPage14.Controls.Add(this.label126);
            this.tabPage14.Controls.Add(this.labelSmev3EPGUCanceledStatements);
            this.tabPage14.Controls.Add(this.label122);
            this.tabPage14.Controls.Add(this.labelSmev3EPGUCreatedStatements);
            this.tabPage14.Controls.Add(this.label108);
            this.tabPage14.Controls.Add(this.labelSmev3EPGURequests);
            this.tabPage14.Controls.Add(this.label116);
            this.tabPage14.Location = new System.Drawing.Point(4, 22);
            this.tabPage14.Name = "tabPage14";
            this.tabPage14.Size = new System.Drawing.Size(768, 598);
            this.tabPage14.TabIndex = 4;
            this.tabPage14.Text = "Статистика работы ЕПГУ";
            this.tabPage14.UseVisualStyleBackColor = true;
            this.tabPage14.Visible = false;
            // 
            // linklabelSmev3EPGUSost
            // 
            this.linklabelSmev3EPGUSost.AutoSize = true;
            this.linklabelSmev3EPGUSost.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.linklabelSmev3EPGUSost.Location = new System.Drawing.Point(144, 104);
            this.linklabelSmev3EPGUSost.Name = "linklabelSmev3EPGUSost";
            this.linklabelSmev3EPGUSost.Size = new System.Drawing.Size(19, 13);
            this.linklabelSmev3EPGUSost.TabIndex = 269;
            this.linklabelSmev3EPGUSost.TabStop = true;
            this.linklabelSmev3EPGUSost.Text = "...";
            this.linklabelSmev3EPGUSost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklabelSmev3EPGUSost_LinkClicked);
            // 
            // labelSmev3EPGUSost
            // 
            this.labelSmev3EPGUSost.AutoSize = true;
            this.labelSmev3EPGUSost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSmev3EPGUSost.Location = new System.Drawing.Point(169, 104);
            this.labelSmev3EPGUSost.Name = "labelSmev3EPGUSost";
            this.labelSmev3EPGUSost.Size = new System.Drawing.Size(9, 18);
            this.labelSmev3EPGUSost.TabIndex = 268;
            this.labelSmev3EPGUSost.Text = "-";
            this.labelSmev3EPGUSost.UseCompatibleTextRendering = true;
            this.labelSmev3EPGUSost.Visible = false;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label132.Location = new System.Drawing.Point(17, 104);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(126, 18);
            this.label132.TabIndex = 267;
            this.label132.Text = "Последняя активность:";
            this.label132.UseCompatibleTextRendering = true;
            // 
            // labelSmev3EPGUNextRequest
            // 
            this.labelSmev3EPGUNextRequest.AutoSize = true;
            this.labelSmev3EPGUNextRequest.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSmev3EPGUNextRequest.Location = new System.Drawing.Point(147, 86);
            this.labelSmev3EPGUNextRequest.Name = "labelSmev3EPGUNextRequest";
            this.labelSmev3EPGUNextRequest.Size = new System.Drawing.Size(9, 18);
            this.labelSmev3EPGUNextRequest.TabIndex = 266;
            this.labelSmev3EPGUNextRequest.Text = "-";
            this.labelSmev3EPGUNextRequest.UseCompatibleTextRendering = true;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label129.Location = new System.Drawing.Point(17, 86);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(63, 18);
            this.label129.TabIndex = 265;
            this.label129.Text = "Состояние:";
            this.label129.UseCompatibleTextRendering = true;
            // 
            // periodQueryErrorSMEV3EPGU
            // 
            this.periodQueryErrorSMEV3EPGU.AutoSize = true;
            this.periodQueryErrorSMEV3EPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.periodQueryErrorSMEV3EPGU.Location = new System.Drawing.Point(310, 48);
            this.periodQueryErrorSMEV3EPGU.Name = "periodQueryErrorSMEV3EPGU";
            this.periodQueryErrorSMEV3EPGU.Size = new System.Drawing.Size(11, 18);
            this.periodQueryErrorSMEV3EPGU.TabIndex = 264;
            this.periodQueryErrorSMEV3EPGU.Text = "0";
            this.periodQueryErrorSMEV3EPGU.UseCompatibleTextRendering = true;
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label127.Location = new System.Drawing.Point(17, 48);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(252, 18);
            this.label127.TabIndex = 263;
            this.label127.Text = "Период запросов при получении ошибки (сек):";
            this.label127.UseCompatibleTextRendering = true;
            // 
            // periodQueryEmptySMEV3EPGU
            // 
            this.periodQueryEmptySMEV3EPGU.AutoSize = true;
            this.periodQueryEmptySMEV3EPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.periodQueryEmptySMEV3EPGU.Location = new System.Drawing.Point(310, 29);
            this.periodQueryEmptySMEV3EPGU.Name = "periodQueryEmptySMEV3EPGU";
            this.periodQueryEmptySMEV3EPGU.Size = new System.Drawing.Size(11, 18);
            this.periodQueryEmptySMEV3EPGU.TabIndex = 262;
            this.periodQueryEmptySMEV3EPGU.Text = "0";
            this.periodQueryEmptySMEV3EPGU.UseCompatibleTextRendering = true;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label121.Location = new System.Drawing.Point(17, 29);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(290, 18);
            this.label121.TabIndex = 261;
            this.label121.Text = "Период запросов при получении пустого пакета (сек):";
            this.label121.UseCompatibleTextRendering = true;
            // 
            // periodQuerySMEV3EPGU
            // 
            this.periodQuerySMEV3EPGU.AutoSize = true;
            this.periodQuerySMEV3EPGU.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.periodQuerySMEV3EPGU.Location = new System.Drawing.Point(310, 10);
            this.periodQuerySMEV3EPGU.Name = "periodQuerySMEV3EPGU";
            this.periodQuerySMEV3EPGU.Size = new System.Drawing.Size(11, 18);
            this.periodQuerySMEV3EPGU.TabIndex = 260;
            this.periodQuerySMEV3EPGU.Text = "0";
            this.periodQuerySMEV3EPGU.UseCompatibleTextRendering = true;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label114.Location = new System.Drawing.Point(17, 10);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(247, 18);
            this.label114.TabIndex = 259;
            this.label114.Text = "Период запросов при получении ответа (сек):";
            this.label114.UseCompatibleTextRendering = true;
            // 
            // labelSmev3EPGUErrors
            // 
            this.labelSmev3EPGUErrors.AutoSize = true;
            this.labelSmev3EPGUErrors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSmev3EPGUErrors.Location = new System.Drawing.Point(147, 203);
            this.labelSmev3EPGUErrors.Name = "labelSmev3EPGUErrors";
            this.labelSmev3EPGUErrors.Size = new System.Drawing.Size(11, 18);
            this.labelSmev3EPGUErrors.TabIndex = 258;
            this.labelSmev3EPGUErrors.Text = "0";
            this.labelSmev3EPGUErrors.UseCompatibleTextRendering = true;
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label126.Location = new System.Drawing.Point(17, 203);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(49, 18);
            this.label126.TabIndex = 257;
            this.label126.Text = "Ошибок:";
            this.label126.UseCompatibleTextRendering = true;
            // 
            // labelSmev3EPGUCanceledStatements
            // 
            this.labelSmev3EPGUCanceledStatements.AutoSize = true;
            this.labelSmev3EPGUCanceledStatements.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSmev3EPGUCanceledStatements.Location = new System.Drawing.Point(147, 185);
            this.labelSmev3EPGUCanceledStatements.Name = "labelSmev3EPGUCanceledStatements";
            this.labelSmev3EPGUCanceledStatements.Size = new System.Drawing.Size(11, 18);
            this.labelSmev3EPGUCanceledStatements.TabIndex = 256;
            this.labelSmev3EPGUCanceledStatements.Text = "0";
            this.labelSmev3EPGUCanceledStatements.UseCompatibleTextRendering = true;
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label122.Location = new System.Drawing.Point(17, 185);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(118, 18);
            this.label122.TabIndex = 255;
            this.label122.Text = "Отменено заявлений:";
            this.label122.UseCompatibleTextRendering = true;
            // 
            // labelSmev3EPGUCreatedStatements
            // 
            this.labelSmev3EPGUCreatedStatements.AutoSize = true;
            this.labelSmev3EPGUCreatedStatements.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSmev3EPGUCreatedStatements.Location = new System.Drawing.Point(147, 167);
            this.labelSmev3EPGUCreatedStatements.Name = "labelSmev3EPGUCreatedStatements";
            this.labelSmev3EPGUCreatedStatements.Size = new System.Drawing.Size(11, 18);
            this.labelSmev3EPGUCreatedStatements.TabIndex = 253;
            this.labelSmev3EPGUCreatedStatements.Text = "0";
            this.labelSmev3EPGUCreatedStatements.UseCompatibleTextRendering = true;
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label108.Location = new System.Drawing.Point(17, 167);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(109, 18);
            this.label108.TabIndex = 252;
            this.label108.Text = "Создано заявлений:";
            this.label108.UseCompatibleTextRendering = true;
            // 
            // labelSmev3EPGURequests
            // 
            this.labelSmev3EPGURequests.AutoSize = true;
            this.labelSmev3EPGURequests.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelSmev3EPGURequests.Location = new System.Drawing.Point(147, 149);
            this.labelSmev3EPGURequests.Name = "labelSmev3EPGURequests";
            this.labelSmev3EPGURequests.Size = new System.Drawing.Size(11, 18);
            this.labelSmev3EPGURequests.TabIndex = 251;
            this.labelSmev3EPGURequests.Text = "0";
            this.labelSmev3EPGURequests.UseCompatibleTextRendering = true;
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label116.Location = new System.Drawing.Point(17, 149);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(121, 18);
            this.label116.TabIndex = 250;
            this.label116.Text = "Запросов корректных:";
            this.label116.UseCompatibleTextRendering = true;
            // 
            // tabPageGisGmpCharges
            // 
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeSenderStartDate);
            this.tabPageGisGmpCharges.Controls.Add(this.lblBeginDateChargeSend);
            this.tabPageGisGmpCharges.Controls.Add(this.lblStatiscticChargeSender);
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeSenderStatus);
            this.tabPageGisGmpCharges.Controls.Add(this.lblStatusChargeSend);
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeSenderLastDate);
            this.tabPageGisGmpCharges.Controls.Add(this.lblLastDateChargeSend);
            this.tabPageGisGmpCharges.Controls.Add(this.lblNotice);
            this.tabPageGisGmpCharges.Controls.Add(this.lblErorrChargeVal);
            this.tabPageGisGmpCharges.Controls.Add(this.lblErorrCharge);
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeCount);
            this.tabPageGisGmpCharges.Controls.Add(this.lblTotalCount);
            this.tabPageGisGmpCharges.Controls.Add(this.lblErorrChargeFromEPGUVal);
            this.tabPageGisGmpCharges.Controls.Add(this.lblErorrChargeFromEPGU);
            this.tabPageGisGmpCharges.Controls.Add(this.lblTotalErrorVal);
            this.tabPageGisGmpCharges.Controls.Add(this.lblTotalError);
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeCountVal);
            this.tabPageGisGmpCharges.Controls.Add(this.label173);
            this.tabPageGisGmpCharges.Controls.Add(this.lblTotalCountVal);
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeFromEPGUCountVal);
            this.tabPageGisGmpCharges.Controls.Add(this.lblChargeFromEPGUCount);
            this.tabPageGisGmpCharges.Location = new System.Drawing.Point(4, 22);
            this.tabPageGisGmpCharges.Name = "tabPageGisGmpCharges";
            this.tabPageGisGmpCharges.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGisGmpCharges.Size = new System.Drawing.Size(768, 598);
            this.tabPageGisGmpCharges.TabIndex = 6;
            this.tabPageGisGmpCharges.Text = "Отправка начислений";
            this.tabPageGisGmpCharges.UseVisualStyleBackColor = true;
            // 
            // lblChargeSenderStartDate
            // 
            this.lblChargeSenderStartDate.AutoSize = true;
            this.lblChargeSenderStartDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChargeSenderStartDate.Location = new System.Drawing.Point(26, 50);
            this.lblChargeSenderStartDate.Name = "lblChargeSenderStartDate";
            this.lblChargeSenderStartDate.Size = new System.Drawing.Size(112, 18);
            this.lblChargeSenderStartDate.TabIndex = 294;
            this.lblChargeSenderStartDate.Text = "Данные отсутствуют";
            this.lblChargeSenderStartDate.UseCompatibleTextRendering = true;
            // 
            // lblBeginDateChargeSend
            // 
            this.lblBeginDateChargeSend.AutoSize = true;
            this.lblBeginDateChargeSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBeginDateChargeSend.Location = new System.Drawing.Point(26, 32);
            this.lblBeginDateChargeSend.Name = "lblBeginDateChargeSend";
            this.lblBeginDateChargeSend.Size = new System.Drawing.Size(214, 18);
            this.lblBeginDateChargeSend.TabIndex = 293;
            this.lblBeginDateChargeSend.Text = "Дата запуска отправки начислений";
            this.lblBeginDateChargeSend.UseCompatibleTextRendering = true;
            // 
            // lblStatiscticChargeSender
            // 
            this.lblStatiscticChargeSender.AutoSize = true;
            this.lblStatiscticChargeSender.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(11)));
            this.lblStatiscticChargeSender.Location = new System.Drawing.Point(26, 161);
            this.lblStatiscticChargeSender.Name = "lblStatiscticChargeSender";
            this.lblStatiscticChargeSender.Size = new System.Drawing.Size(128, 18);
            this.lblStatiscticChargeSender.TabIndex = 292;
            this.lblStatiscticChargeSender.Text = "Статистика запросов";
            this.lblStatiscticChargeSender.UseCompatibleTextRendering = true;
            // 
            // lblChargeSenderStatus
            // 
            this.lblChargeSenderStatus.AutoSize = true;
            this.lblChargeSenderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChargeSenderStatus.Location = new System.Drawing.Point(122, 123);
            this.lblChargeSenderStatus.Name = "lblChargeSenderStatus";
            this.lblChargeSenderStatus.Size = new System.Drawing.Size(112, 18);
            this.lblChargeSenderStatus.TabIndex = 291;
            this.lblChargeSenderStatus.Text = "Данные отсутствуют";
            this.lblChargeSenderStatus.UseCompatibleTextRendering = true;
            // 
            // lblStatusChargeSend
            // 
            this.lblStatusChargeSend.AutoSize = true;
            this.lblStatusChargeSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblStatusChargeSend.Location = new System.Drawing.Point(26, 123);
            this.lblStatusChargeSend.Name = "lblStatusChargeSend";
            this.lblStatusChargeSend.Size = new System.Drawing.Size(93, 18);
            this.lblStatusChargeSend.TabIndex = 290;
            this.lblStatusChargeSend.Text = "Статус запроса";
            this.lblStatusChargeSend.UseCompatibleTextRendering = true;
            // 
            // lblChargeSenderLastDate
            // 
            this.lblChargeSenderLastDate.AutoSize = true;
            this.lblChargeSenderLastDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChargeSenderLastDate.Location = new System.Drawing.Point(26, 95);
            this.lblChargeSenderLastDate.Name = "lblChargeSenderLastDate";
            this.lblChargeSenderLastDate.Size = new System.Drawing.Size(112, 18);
            this.lblChargeSenderLastDate.TabIndex = 289;
            this.lblChargeSenderLastDate.Text = "Данные отсутствуют";
            this.lblChargeSenderLastDate.UseCompatibleTextRendering = true;
            // 
            // lblLastDateChargeSend
            // 
            this.lblLastDateChargeSend.AutoSize = true;
            this.lblLastDateChargeSend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLastDateChargeSend.Location = new System.Drawing.Point(26, 77);
            this.lblLastDateChargeSend.Name = "lblLastDateChargeSend";
            this.lblLastDateChargeSend.Size = new System.Drawing.Size(154, 18);
            this.lblLastDateChargeSend.TabIndex = 288;
            this.lblLastDateChargeSend.Text = "Дата последнего запроса";
            this.lblLastDateChargeSend.UseCompatibleTextRendering = true;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNotice.Location = new System.Drawing.Point(26, 334);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(492, 18);
            this.lblNotice.TabIndex = 287;
            this.lblNotice.Text = "*Начисления без ответов ГИС ГМП, которые были отправлены в течение последней неде" +
    "ли.";
            this.lblNotice.UseCompatibleTextRendering = true;
            // 
            // lblErorrChargeVal
            // 
            this.lblErorrChargeVal.AutoSize = true;
            this.lblErorrChargeVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErorrChargeVal.Location = new System.Drawing.Point(269, 291);
            this.lblErorrChargeVal.Name = "lblErorrChargeVal";
            this.lblErorrChargeVal.Size = new System.Drawing.Size(11, 18);
            this.lblErorrChargeVal.TabIndex = 286;
            this.lblErorrChargeVal.Text = "0";
            this.lblErorrChargeVal.UseCompatibleTextRendering = true;
            // 
            // lblErorrCharge
            // 
            this.lblErorrCharge.AutoSize = true;
            this.lblErorrCharge.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblErorrCharge.Location = new System.Drawing.Point(26, 291);
            this.lblErorrCharge.Name = "lblErorrCharge";
            this.lblErorrCharge.Size = new System.Drawing.Size(212, 18);
            this.lblErorrCharge.TabIndex = 285;
            this.lblErorrCharge.Text = "Ошибок по начислениям без ответов*: ";
            this.lblErorrCharge.UseCompatibleTextRendering = true;
            // 
            // lblChargeCount
            // 
            this.lblChargeCount.AutoSize = true;
            this.lblChargeCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChargeCount.Location = new System.Drawing.Point(26, 237);
            this.lblChargeCount.Name = "lblChargeCount";
            this.lblChargeCount.Size = new System.Drawing.Size(208, 18);
            this.lblChargeCount.TabIndex = 284;
            this.lblChargeCount.Text = "Запросов на начисления без ответов*:";
            this.lblChargeCount.UseCompatibleTextRendering = true;
            // 
            // lblTotalCount
            // 
            this.lblTotalCount.AutoSize = true;
            this.lblTotalCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTotalCount.Location = new System.Drawing.Point(26, 201);
            this.lblTotalCount.Name = "lblTotalCount";
            this.lblTotalCount.Size = new System.Drawing.Size(166, 18);
            this.lblTotalCount.TabIndex = 283;
            this.lblTotalCount.Text = "Всего начислений отправлено:";
            this.lblTotalCount.UseCompatibleTextRendering = true;
            // 
            // lblErorrChargeFromEPGUVal
            // 
            this.lblErorrChargeFromEPGUVal.AutoSize = true;
            this.lblErorrChargeFromEPGUVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErorrChargeFromEPGUVal.Location = new System.Drawing.Point(269, 273);
            this.lblErorrChargeFromEPGUVal.Name = "lblErorrChargeFromEPGUVal";
            this.lblErorrChargeFromEPGUVal.Size = new System.Drawing.Size(11, 18);
            this.lblErorrChargeFromEPGUVal.TabIndex = 277;
            this.lblErorrChargeFromEPGUVal.Text = "0";
            this.lblErorrChargeFromEPGUVal.UseCompatibleTextRendering = true;
            // 
            // lblErorrChargeFromEPGU
            // 
            this.lblErorrChargeFromEPGU.AutoSize = true;
            this.lblErorrChargeFromEPGU.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblErorrChargeFromEPGU.Location = new System.Drawing.Point(26, 273);
            this.lblErorrChargeFromEPGU.Name = "lblErorrChargeFromEPGU";
            this.lblErorrChargeFromEPGU.Size = new System.Drawing.Size(195, 18);
            this.lblErorrChargeFromEPGU.TabIndex = 276;
            this.lblErorrChargeFromEPGU.Text = "Ошибок по начислениям с портала: ";
            this.lblErorrChargeFromEPGU.UseCompatibleTextRendering = true;
            // 
            // lblTotalErrorVal
            // 
            this.lblTotalErrorVal.AutoSize = true;
            this.lblTotalErrorVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalErrorVal.Location = new System.Drawing.Point(269, 255);
            this.lblTotalErrorVal.Name = "lblTotalErrorVal";
            this.lblTotalErrorVal.Size = new System.Drawing.Size(11, 18);
            this.lblTotalErrorVal.TabIndex = 275;
            this.lblTotalErrorVal.Text = "0";
            this.lblTotalErrorVal.UseCompatibleTextRendering = true;
            // 
            // lblTotalError
            // 
            this.lblTotalError.AutoSize = true;
            this.lblTotalError.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTotalError.Location = new System.Drawing.Point(26, 255);
            this.lblTotalError.Name = "lblTotalError";
            this.lblTotalError.Size = new System.Drawing.Size(80, 18);
            this.lblTotalError.TabIndex = 274;
            this.lblTotalError.Text = "Всего ошибок:";
            this.lblTotalError.UseCompatibleTextRendering = true;
            // 
            // lblChargeCountVal
            // 
            this.lblChargeCountVal.AutoSize = true;
            this.lblChargeCountVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblChargeCountVal.Location = new System.Drawing.Point(269, 237);
            this.lblChargeCountVal.Name = "lblChargeCountVal";
            this.lblChargeCountVal.Size = new System.Drawing.Size(11, 18);
            this.lblChargeCountVal.TabIndex = 273;
            this.lblChargeCountVal.Text = "0";
            this.lblChargeCountVal.UseCompatibleTextRendering = true;
            // 
            // label173
            // 
            this.label173.AutoSize = true;
            this.label173.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label173.Location = new System.Drawing.Point(26, 237);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(0, 16);
            this.label173.TabIndex = 272;
            this.label173.UseCompatibleTextRendering = true;
            // 
            // lblTotalCountVal
            // 
            this.lblTotalCountVal.AutoSize = true;
            this.lblTotalCountVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalCountVal.Location = new System.Drawing.Point(269, 201);
            this.lblTotalCountVal.Name = "lblTotalCountVal";
            this.lblTotalCountVal.Size = new System.Drawing.Size(11, 18);
            this.lblTotalCountVal.TabIndex = 271;
            this.lblTotalCountVal.Text = "0";
            this.lblTotalCountVal.UseCompatibleTextRendering = true;
            // 
            // lblChargeFromEPGUCountVal
            // 
            this.lblChargeFromEPGUCountVal.AutoSize = true;
            this.lblChargeFromEPGUCountVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblChargeFromEPGUCountVal.Location = new System.Drawing.Point(269, 219);
            this.lblChargeFromEPGUCountVal.Name = "lblChargeFromEPGUCountVal";
            this.lblChargeFromEPGUCountVal.Size = new System.Drawing.Size(11, 18);
            this.lblChargeFromEPGUCountVal.TabIndex = 271;
            this.lblChargeFromEPGUCountVal.Text = "0";
            this.lblChargeFromEPGUCountVal.UseCompatibleTextRendering = true;
            // 
            // lblChargeFromEPGUCount
            // 
            this.lblChargeFromEPGUCount.AutoSize = true;
            this.lblChargeFromEPGUCount.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblChargeFromEPGUCount.Location = new System.Drawing.Point(26, 219);
            this.lblChargeFromEPGUCount.Name = "lblChargeFromEPGUCount";
            this.lblChargeFromEPGUCount.Size = new System.Drawing.Size(190, 18);
            this.lblChargeFromEPGUCount.TabIndex = 270;
            this.lblChargeFromEPGUCount.Text = "Начислений с портала отправлено:";
            this.lblChargeFromEPGUCount.UseCompatibleTextRendering = true;
            // 
            // tabPageChargeRPGU
            // 
            this.tabPageChargeRPGU.Controls.Add(this.lUpdateStatistic);
            this.tabPageChargeRPGU.Controls.Add(this.label168);
            this.tabPageChargeRPGU.Controls.Add(this.label200);
            this.tabPageChargeRPGU.Controls.Add(this.lSendToday);
            this.tabPageChargeRPGU.Controls.Add(this.label202);
            this.tabPageChargeRPGU.Controls.Add(this.lTotalAllToday);
            this.tabPageChargeRPGU.Controls.Add(this.label204);
            this.tabPageChargeRPGU.Controls.Add(this.lNotSendToday);
            this.tabPageChargeRPGU.Controls.Add(this.label206);
            this.tabPageChargeRPGU.Controls.Add(this.label7);
            this.tabPageChargeRPGU.Controls.Add(this.lSendThree);
            this.tabPageChargeRPGU.Controls.Add(this.label190);
            this.tabPageChargeRPGU.Controls.Add(this.lTotalAllThree);
            this.tabPageChargeRPGU.Controls.Add(this.label197);
            this.tabPageChargeRPGU.Controls.Add(this.lNotSendThree);
            this.tabPageChargeRPGU.Controls.Add(this.label199);
            this.tabPageChargeRPGU.Controls.Add(this.label188);
            this.tabPageChargeRPGU.Controls.Add(this.lSendWeek);
            this.tabPageChargeRPGU.Controls.Add(this.label172);
            this.tabPageChargeRPGU.Controls.Add(this.lTotalAllWeek);
            this.tabPageChargeRPGU.Controls.Add(this.label178);
            this.tabPageChargeRPGU.Controls.Add(this.lNotSendWeek);
            this.tabPageChargeRPGU.Controls.Add(this.label182);
            this.tabPageChargeRPGU.Controls.Add(this.label167);
            this.tabPageChargeRPGU.Controls.Add(this.lblChargeSenderStartDateCopy);
            this.tabPageChargeRPGU.Controls.Add(this.lblBeginDateChargeSendCopy);
            this.tabPageChargeRPGU.Controls.Add(this.lblChargeSenderStatusCopy);
            this.tabPageChargeRPGU.Controls.Add(this.lblStatusChargeSendCopy);
            this.tabPageChargeRPGU.Controls.Add(this.lblChargeSenderLastDateCopy);
            this.tabPageChargeRPGU.Controls.Add(this.lblLastDateChargeSendCopy);
            this.tabPageChargeRPGU.Location = new System.Drawing.Point(4, 22);
            this.tabPageChargeRPGU.Name = "tabPageChargeRPGU";
            this.tabPageChargeRPGU.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChargeRPGU.Size = new System.Drawing.Size(768, 598);
            this.tabPageChargeRPGU.TabIndex = 7;
            this.tabPageChargeRPGU.Text = "Создание начислений от РПГУ";
            this.tabPageChargeRPGU.UseVisualStyleBackColor = true;
            // 
            // lUpdateStatistic
            // 
            this.lUpdateStatistic.AutoSize = true;
            this.lUpdateStatistic.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lUpdateStatistic.Location = new System.Drawing.Point(17, 197);
            this.lUpdateStatistic.Name = "lUpdateStatistic";
            this.lUpdateStatistic.Size = new System.Drawing.Size(200, 18);
            this.lUpdateStatistic.TabIndex = 327;
            this.lUpdateStatistic.Text = "Последнее обновление статистики: *";
            this.lUpdateStatistic.UseCompatibleTextRendering = true;
            // 
            // label168
            // 
            this.label168.AutoSize = true;
            this.label168.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label168.Location = new System.Drawing.Point(17, 364);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(216, 18);
            this.label168.TabIndex = 326;
            this.label168.Text = "*Статистика обновляется раз в 5 минут.";
            this.label168.UseCompatibleTextRendering = true;
            // 
            // label200
            // 
            this.label200.AutoSize = true;
            this.label200.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label200.Location = new System.Drawing.Point(417, 221);
            this.label200.Name = "label200";
            this.label200.Size = new System.Drawing.Size(53, 18);
            this.label200.TabIndex = 325;
            this.label200.Text = "Сегодня";
            this.label200.UseCompatibleTextRendering = true;
            // 
            // lSendToday
            // 
            this.lSendToday.AutoSize = true;
            this.lSendToday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lSendToday.Location = new System.Drawing.Point(509, 259);
            this.lSendToday.Name = "lSendToday";
            this.lSendToday.Size = new System.Drawing.Size(11, 18);
            this.lSendToday.TabIndex = 324;
            this.lSendToday.Text = "0";
            this.lSendToday.UseCompatibleTextRendering = true;
            // 
            // label202
            // 
            this.label202.AutoSize = true;
            this.label202.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label202.Location = new System.Drawing.Point(417, 259);
            this.label202.Name = "label202";
            this.label202.Size = new System.Drawing.Size(67, 18);
            this.label202.TabIndex = 323;
            this.label202.Text = "Отправлено";
            this.label202.UseCompatibleTextRendering = true;
            // 
            // lTotalAllToday
            // 
            this.lTotalAllToday.AutoSize = true;
            this.lTotalAllToday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lTotalAllToday.Location = new System.Drawing.Point(509, 241);
            this.lTotalAllToday.Name = "lTotalAllToday";
            this.lTotalAllToday.Size = new System.Drawing.Size(11, 18);
            this.lTotalAllToday.TabIndex = 322;
            this.lTotalAllToday.Text = "0";
            this.lTotalAllToday.UseCompatibleTextRendering = true;
            // 
            // label204
            // 
            this.label204.AutoSize = true;
            this.label204.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label204.Location = new System.Drawing.Point(417, 241);
            this.label204.Name = "label204";
            this.label204.Size = new System.Drawing.Size(37, 18);
            this.label204.TabIndex = 321;
            this.label204.Text = "Всего:";
            this.label204.UseCompatibleTextRendering = true;
            // 
            // lNotSendToday
            // 
            this.lNotSendToday.AutoSize = true;
            this.lNotSendToday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lNotSendToday.Location = new System.Drawing.Point(509, 277);
            this.lNotSendToday.Name = "lNotSendToday";
            this.lNotSendToday.Size = new System.Drawing.Size(11, 18);
            this.lNotSendToday.TabIndex = 320;
            this.lNotSendToday.Text = "0";
            this.lNotSendToday.UseCompatibleTextRendering = true;
            // 
            // label206
            // 
            this.label206.AutoSize = true;
            this.label206.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label206.Location = new System.Drawing.Point(417, 277);
            this.label206.Name = "label206";
            this.label206.Size = new System.Drawing.Size(86, 18);
            this.label206.TabIndex = 319;
            this.label206.Text = "Не отправлено:";
            this.label206.UseCompatibleTextRendering = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(217, 221);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 18);
            this.label7.TabIndex = 318;
        }
    }
}
