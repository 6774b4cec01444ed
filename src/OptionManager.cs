/*
 * Holds the server program's settings as static properties and stores them in a flat XML file
 * under the user's local application data folder, with a mirrored backup copy in a backup
 * subfolder. The static constructor calls Load. Load fills the properties from the primary file,
 * from built-in defaults when that file is missing, or from the backup when reading fails; in the
 * last case it copies the damaged file aside and calls Save to rewrite both files. Save builds the
 * XML text in CreateConfigFile and keeps it in the shared lines array, then BackUpConfig writes
 * that same array to the backup path, so CreateConfigFile must run first. The typed TryRead
 * overloads return a supplied default whenever an element is absent or its text does not convert.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.DAL.Common;

namespace IxvoDex
{
    /// <summary>
    /// Has no instance: every caller reads and changes the same static values and the same lines
    /// array.
    /// </summary>
    public static class OptionManager
    {
        /// <summary>
        /// Outcome of the latest backup. CreateConfigFile writes it as a BackupResult element
        /// nested inside BackupResults, and GetBackupResults reads it back. Load resets it only in
        /// the missing-file branch.
        /// </summary>
        public static class BackupResult
        {
            /// <summary>
            /// Written as True or False and parsed with Convert.ToBoolean. It is assigned last in
            /// GetBackupResults, so if its text fails to parse, the date and message are already
            /// updated.
            /// </summary>
            public static bool BackupSuccess { get; set; }
            /// <summary>
            /// XML-escaped on write. A null message is written as an empty element, which reads
            /// back as an empty string, not as null.
            /// </summary>
            public static string BackupMessage { get; set; }
            /// <summary>
            /// Written with the day/month/two-digit-year and time pattern, or left empty when null.
            /// An empty element reads back as null.
            /// </summary>
            public static DateTime? BackupDate { get; set; }
        }
        /// <summary>
        /// Outer element around the BackupResult block. GetBackupResults reads nothing unless this
        /// element exists.
        /// </summary>
        private const string _backupResults = "BackupResults";
        /// <summary>
        /// Each key constant is the XML element name used both when CreateConfigFile writes the
        /// value and when Load reads it. Renaming one orphans the value already stored under the
        /// old name, so that setting then loads as its default.
        /// </summary>
        private const string _serverNameKey = "ServerName";
        private const string _adminLoginKey = "AdminLogin";
        /// <summary>
        /// Written through Encoder.DESEncrypt and read through Encoder.DESDecrypt. If decryption
        /// throws, Load sets the password to an empty string and does not switch to the backup
        /// file.
        /// </summary>
        private const string _adminPasswordKey = "AdminPassword";
        private const string _loginServiceKey = "LoginService";
        /// <summary>
        /// Uses the same Encoder pair as the admin password, so writing and reading must stay
        /// symmetric for this key.
        /// </summary>
        private const string _passwordServiceKey = "PasswordService";
        private const string _databaseNameKey = "DatabaseName";
        private const string _serviceIPKey = "ServiceIP";
        /// <summary>
        /// The port stays a string through both writing and reading, so it is never checked as a
        /// number here.
        /// </summary>
        private const string _servicePortKey = "ServicePort";
        private const string _usmtServerNameKey = "UsmtServerName";
        private const string _usmtDatabaseNameKey = "UsmtDatabaseName";
        /// <summary>
        /// Read and written as escaped text; unlike the two passwords above, it does not pass
        /// through Encoder.
        /// </summary>
        private const string _usmtAdminLoginKey = "UsmtAdminLogin";
        private const string _usmtAdminPasswordKey = "UsmtAdminPassword";
        private const string _usmtInspectorKey = "UsmtInspector";
        /// <summary>
        /// Stored as True or False. Anything Convert.ToBoolean rejects, such as 1 or yes, loads as
        /// false.
        /// </summary>
        private const string _usmtExchangeStarted = "UsmtExchangeStarted";
        /// <summary>
        /// Written with the fixed day/month/two-digit-year pattern and read back with
        /// Convert.ToDateTime under the current culture.
        /// </summary>
        private const string _usmtStartDate = "UsmtStartDate";
        private const string _usmtPeriodKey = "UsmtPeriod";
        private const string _usmtPackageSizeKey = "UsmtPackageSize";
        private const string _usmtSelectSizeKey = "UsmtSelectSize";
        private const string _usmtLoggingKey = "UsmtLogging";
        /// <summary>
        /// The value is a string code, not a number, so any text round-trips unchanged. The
        /// property's summary lists the meaning of each code.
        /// </summary>
        private const string _usmtSettingsReset = "UsmtSettingsReset";
        /// <summary>
        /// Written with the fixed date pattern. An element that exists but is empty loads as null
        /// rather than as the one-day-ahead default.
        /// </summary>
        private const string _nextDateBackupKey = "NextDateBackup";
        private const string _periodBackupKey = "PeriodBackup";
        private const string _folderBackupKey = "FolderBackup";
        private const string _isAutoRebuildIndexesKey = "IsAutoRebuildIndexes";
        private const string _isBackupClearEnabled = "IsBackupClearEnabled";
        /// <summary>
        /// Written as a long, but Load reads it through the int overload of TryRead. A stored value
        /// above the int range therefore falls back to 1.
        /// </summary>
        private const string _backupClearPeriod = "BackupClearPeriod";
        private const string _backupClearAge = "BackupClearAge";
        /// <summary>
        /// Unlike the dates written with the fixed pattern, this one is written with the default
        /// DateTime text of the nullable value. A null date becomes an empty element, and both
        /// forms are read back through Convert.ToDateTime.
        /// </summary>
        private const string _nextBackupClearDate = "NextBackupClearDate";
        /// <summary>
        /// The three GIS GMP query periods are plain integers. A missing or non-numeric element
        /// gives the fallback passed in Load.
        /// </summary>
        private const string _periodQueryBackGISGMP = "PeriodQueryBackGISGMP";
        private const string _periodQueryErrorGISGMP = "PeriodQueryErrorGISGMP";
        private const string _periodQueryGISGMP = "PeriodQueryGISGMP";
        /// <summary>
        /// Read through the bool overload, so a missing element and unparseable text both give
        /// false.
        /// </summary>
        private const string _isStartAutoQueryGisGmp = "IsStartAutoQueryGisGmp";
        private const string _isStartGisGmpChargeSender = "IsStartGisGmpChargeSender";
        private const string _periodQueryGisGmpCharges = "PeriodQueryGisGmpCharges";
        private const string _nextDateUploadKey = "NextDateUpload";
        /// <summary>
        /// Interval types are free text written escaped. The built-in defaults use Day for upload
        /// and download, and Hour for EPGU and Panel.
        /// </summary>
        private const string _intervalTypeUploadKey = "IntervalTypeUpload";
        private const string _periodUploadKey = "PeriodUpload";
        private const string _useUploadKey = "UseUpload";
        private const string _folderUploadKey = "FolderUpload";
        private const string _nextDateDownloadKey = "NextDateDownload";
        private const string _intervalTypeDownloadKey = "IntervalTypeDownload";
        private const string _periodDownloadKey = "PeriodDownload";
        private const string _useDownloadKey = "UseDownload";
        private const string _folderDownloadKey = "FolderDownload";
        /// <summary>
        /// Of the flags read in Load, this is the only one whose fallback is true.
        /// </summary>
        private const string _optimizeDownloadKey = "OptimizeDownload";
        /// <summary>
        /// Escaped on write, so an ampersand in the URL is stored as an entity and restored by the
        /// XML parser on read.
        /// </summary>
        private const string _ePGUUrlKey = "EPGUUrl";
        private const string _ePGUNextDateUploadKey = "EPGUNextDateUpload";
        private const string _ePGUUseGraphicKey = "EPGUUseGraphic";
        private const string _ePGUIntervalTypeUploadKey = "EPGUIntervalTypeUpload";
        private const string _ePGUPeriodUploadKey = "EPGUPeriodUpload";

        /// <summary>
        /// Public, unlike most keys, so code outside this class can refer to these element names.
        /// The values still pass through the same CreateConfigFile and Load paths.
        /// </summary>
        public const string _panelUseScheduleKey = "PanelUseSchedule";
        public const string _panelNextDateDownloadKey = "PanelNextDateDownload";
        public const string _panelPeriodDownloadKey = "PanelPeriodDownload";
        public const string _panelIntervalTypeDownloadKey = "PanelIntervalTypeDownload";

        /// <summary>
        /// The property it backs is nullable, but it is read through the bool overload, so a null
        /// written as an empty element loads as false.
        /// </summary>
        private const string _isScheduledReportsEnabled = "IsScheduledReportsEnabled";
        private const string _smtpServer = "SMTPServer";
        /// <summary>
        /// The port is written as a nullable int. Load reads it through the int overload with 0 as
        /// the fallback.
        /// </summary>
        private const string _smtpPort = "SMTPPort";
        private const string _smtpEmail = "SMTPEmail";
        /// <summary>
        /// Written escaped, without Encoder, and read back as raw text.
        /// </summary>
        private const string _smtpPassword = "SMTPPassword";
        private const string _smtpUseSSL = "SMTPUseSSL";
        private const string _usmtTest = "USMTTest";
        /// <summary>
        /// The three SMEV3 periods and the two EPGU periods are plain integers with fallbacks given
        /// in Load.
        /// </summary>
        private const string _periodQueryEmptySMEV3 = "PeriodQueryEmptySMEV3";
        private const string _periodQueryErrorSMEV3 = "PeriodQueryErrorSMEV3";
        private const string _periodQuerySMEV3 = "PeriodQuerySMEV3";
        private const string _periodQueryEPGU = "PeriodQueryEPGU";
        private const string _periodQueryStatusEPGU = "PeriodQueryStatusEPGU";

        /// <summary>
        /// Slots settings: a flag, a period and five text values, all written escaped where they
        /// are strings.
        /// </summary>
        private const string _useSlots = "UseSlots";
        private const string _periodQuerySlots = "PeriodQuerySlots";
        private const string _urlSlots = "UrlSlots";
        private const string _loginSlots = "LoginSlots";
        private const string _passwordSlots = "PasswordSlots";
        private const string _departmentSlots = "DepartmentSlots";
        private const string _serviceCodeSlots = "ServiceCodeSlots";

        /// <summary>
        /// Integer setting whose fallback is 30, both with an existing file and in the missing-file
        /// branch.
        /// </summary>
        private const string _periodDays = "PeriodDays";

        private const string _epguSmev3 = "EpguSmev3";

        /// <summary>
        /// The RPGU mail settings are not assigned in Load's missing-file branch. Until a file
        /// exists, they keep their type defaults: null for the strings and 0 for the port.
        /// </summary>
        private const string _SMTPServerRPGU = "SMTPServerRPGU";

        private const string _SMTPEmailRPGU = "SMTPEmailRPGU";

        private const string _SMTPPasswordRPGU = "SMTPPasswordRPGU";

        private const string _SMTPUserRPGU = "SMTPUserRPGU";

        /// <summary>
        /// Written as an int and read through the int overload. The fallback is 587 only when a
        /// file exists.
        /// </summary>
        private const string _SMTPPortRPGU = "SMTPPortRPGU";

        private const string _SMTPHostRPGU = "SMTPHostRPGU";

        /// <summary>
        /// Not assigned in the missing-file branch, so without a file it stays false from its type
        /// default.
        /// </summary>
        private const string _isStartSendMail = "IsStartSendMail";

        private const string _isNotificationsAutocleanEnabled = "IsNotificationsAutocleanEnabled";
        /// <summary>
        /// Written as a long but read through the int overload with fallback 1. The missing-file
        /// branch sets 90 instead.
        /// </summary>
        private const string _notificationsAutocleanAge = "NotificationsAutocleanAge";
        private const string _periodNotificationsClean = "PeriodNotificationsClean";
        /// <summary>
        /// Written with the default DateTime text. A null date becomes an empty element and loads
        /// as null.
        /// </summary>
        private const string _nextNotificationsAutocleanDate = "NextNotificationsAutocleanDate";

        private const string _isSmevAutocleanEnabled = "IsSmevAutocleanEnabled";
        /// <summary>
        /// Same pattern as the notification age: written as a long, read as an int with fallback 1,
        /// and set to 90 when no file exists.
        /// </summary>
        private const string _smevAutocleanAge = "SmevAutocleanAge";
        private const string _nextSmevAutocleanDate = "NextSmevAutocleanDate";
        private const string _periodSmevClean = "PeriodSmevClean";

        /// <summary>
        /// Public static fields rather than constants, so other code can reassign them at run time.
        /// Any change alters the element name used for both writing and reading from then on.
        /// </summary>
        public static string _lastDateCheckCertDate = "LastDateCheckCertDate";
        public static string _nextDateSendERP = "NextDateSendERP";

        public static string _nextDateSendFNS = "NextDateSendFNS";
        public static string _isTestSendFNS = "IsTestSendFNS";
        /// <summary>
        /// The only key read through the long? overload, which parses with long.Parse. Empty or
        /// non-numeric text loads as null.
        /// </summary>
        public static string _numberTestSendFNS = "NumberTestSendFNS";

        /// <summary>
        /// Read through the int overload with fallback 10 and widened to long. It is not assigned
        /// in the missing-file branch.
        /// </summary>
        public static string _sendFnsAge = "SendFnsAge";

        /// <summary>
        /// Nullable date written with default DateTime text. Both the file fallback and the
        /// missing-file default are null.
        /// </summary>
        private const string _lastDateCheckNotPaidAdmViolation = "LastDateCheckNotPaidAdmViolation";

        private const string _lastDateCheckExpiringRpguApplications = "LastDateCheckExpiringRpguApplications";

        /// <summary>
        /// Integer with fallback 1 in both Load branches.
        /// </summary>
        private const string _hoursSMEVGetResult = "HoursSMEVGetResult";

        /// <summary>
        /// Flag with fallback false in both Load branches.
        /// </summary>
        private const string _SMEVIsGetAdmViolation = "SMEVIsGetAdmViolation";

        #region Получение путей к конфигурационным файлам

        /// <summary>
        /// Builds the path of a fixed subfolder under the current user's local application data
        /// folder and creates it if absent, so callers can write into it without checking. The
        /// primary file's default location and the backup, damaged and error paths are all derived
        /// from this result using backslash separators.
        /// </summary>
        public static string GetAppDataFolder()
        {
            string appDataFolder = Environment.GetFolderPath(
                Environment.SpecialFolder.LocalApplicationData) +
                                   "\\Гостехнадзор Эксперт";

            // Checked on every call, so a folder deleted while the program runs is recreated the
            // next time any path is needed.
            if (!Directory.Exists(appDataFolder))
            {
                Directory.CreateDirectory(appDataFolder);
            }

            return appDataFolder;
        }

        /// <summary>
        /// Optional folder for the primary file only. When it is null, empty or whitespace, the app
        /// data folder is used, and the backup, damaged and error files always stay under the app
        /// data folder. Assigning it runs the static constructor first, so the initial Load always
        /// reads the default location; call Load again after setting it.
        /// </summary>
        public static string PathAppFile { get; set; } 

        private static string _appFile
        {
            get
            {
                // Example: with PathAppFile set to D:\cfg, the primary file is
                // D:\cfg\appConfigServer.xml. With PathAppFile set to spaces only, it is
                // appConfigServer.xml inside the app data folder.
                return string.IsNullOrWhiteSpace(PathAppFile) ? GetAppDataFolder() + "\\appConfigServer.xml" : (PathAppFile+ "\\appConfigServer.xml");
            }
        }

        /// <summary>
        /// Mirror that BackUpConfig writes after each successful primary write. Load reads it when
        /// the primary file cannot be parsed.
        /// </summary>
        private static string _appFileBackup
        {
            get { return GetAppDataFolder() + "\\backup\\appConfigServerBackup.xml"; }
        }

        /// <summary>
        /// Receives a copy of the unreadable primary file before Save overwrites it. The copy
        /// replaces any earlier damaged file.
        /// </summary>
        private static string _appFileDamaged
        {
            get { return GetAppDataFolder() + "\\backup\\appConfigServerDamaged.xml"; }
        }

        /// <summary>
        /// Receives the full exception text when Save fails, overwriting the previous error report.
        /// </summary>
        private static string _appFileError
        {
            get { return GetAppDataFolder() + "\\backup\\appConfigServerError.xml"; }
        }

        #endregion Получение путей к конфигурационным файлам

        /// <summary>
        /// Runs before the first access to any member, so settings are filled immediately. If Load
        /// throws here, for instance when both the primary and the backup file are unreadable, the
        /// runtime reports a TypeInitializationException, and every later use of the class in the
        /// process fails the same way.
        /// </summary>
        static OptionManager()
        {
            // Cleared before Load because Load can call Save, which replaces the array with
            // freshly built content.
            lines = null;
            Load(null);
        }

        #region Свойства

        /// <summary>
        /// Имя сервера
        /// </summary>
        public static string ServerName { get; set; }

        /// <summary>
        /// Имя администратора сервера
        /// </summary>
        public static string AdminLogin { get; set; }

        /// <summary>
        /// Пароль администратора сервера
        /// </summary>
        public static string AdminPassword { get; set; }

        /// <summary>
        /// Логин для клиентов серверной БД
        /// </summary>
        public static string LoginService { get; set; }

        /// <summary>
        /// Пароль для клиентов серверной БД
        /// </summary>
        public static string PasswordService { get; set; }

        /// <summary>
        /// Имя серверной базы данных
        /// </summary>
        public static string DatabaseName { get; set; }

        /// <summary>
        /// IP-адрес сервиса синхронизации
        /// </summary>
        public static string ServiceIP { get; set; }

        /// <summary>
        /// Порт сервиса синхронизации
        /// </summary>
        public static string ServicePort { get; set; }

        /// <summary>
        /// Имя базы данных обмена
        /// </summary>
        public static string UsmtDatabaseName { get; set; }

        /// <summary>
        /// Имя администратора сервера обмена
        /// </summary>
        public static string UsmtAdminLogin { get; set; }

        /// <summary>
        /// Пароль администратора сервера обмена
        /// </summary>
        public static string UsmtAdminPassword { get; set; }

        /// <summary>
        /// Имя сервера обмена
        /// </summary>
        public static string UsmtServerName { get; set; }

        /// <summary>
        /// ОТиПОТ, выполняющий обмен
        /// </summary>
        public static string UsmtInspector { get; set; }

        /// <summary>
        /// Признак запуска обмена
        /// </summary>
        public static bool UsmtExchangeStarted { get; set; }

        /// <summary>
        /// Дата начала обмена
        /// </summary>
        public static DateTime? UsmtStartDate { get; set; }

        /// <summary>
        /// Период обмена
        /// </summary>
        public static int UsmtPeriod { get; set; }

        /// <summary>
        /// Размер пакета
        /// </summary>
        public static int UsmtPackageSize { get; set; }

        /// <summary>
        /// Размер ежедневной выборки
        /// </summary>
        public static int UsmtSelectSize { get; set; }

        /// <summary>
        /// Ведение лога
        /// </summary>
        public static int UsmtLogging { get; set; }

        /// <summary>
        /// Тип интервала автоматического обмена
        /// </summary>
        public static string UsmtPeriodType { get; set; }

        /// <summary>
        /// Сброс настроек обмена: 0 - не сбрасывать, 1 - сделать полный сброс,
        /// 2 - сбросить отметки об обработки, 3 - сбросить финальные статусы,
        /// 4 - сбросить номера ФНС
        /// </summary>
        public static string UsmtSettingsReset { get; set; }

        /// <summary>
        /// Дата следующего автоматического резервного копирования
        /// </summary>
        public static DateTime? NextDateBackup { get; set; }

        /// <summary>
        /// Период автоматического резервного копирования в днях
        /// </summary>
        public static int PeriodBackup { get; set; }

        /// <summary>
        /// Папка бэкапов
        /// </summary>
        public static string FolderBackup { get; set; }

        /// <summary>
        /// Признак необходимости обновления индексов после загрузки базы 
        /// из архива резервной копии средствами средствами сервера
        /// </summary>
        public static bool IsAutoRebuildIndexes { get; set; }

        /// <summary>
        /// Признак необходимости удаления старых резервных копий
        /// </summary>
        public static bool IsBackupClearEnabled { get; set; }

        /// <summary>
        /// Период проверки старых резервных копий в днях
        /// </summary>
        public static long BackupClearPeriod { get; set; }

        /// <summary>
        /// Возраст копии в днях, после которого резервная копия будет удалена
        /// </summary>
        public static long BackupClearAge { get; set; }

        /// <summary>
        /// Дата следующего удаления старых резервных копий
        /// </summary>
        public static DateTime? NextBackupClearDate { get; set; }

        /// <summary>
        /// Период выполнения запросов к ГИС ГМП для штрафов в режиме бэк в секундах
        /// </summary>
        public static int PeriodQueryBackGISGMP { get; set; }

        /// <summary>
        /// Период выполнения запросов к ГИС ГМП для штрафов с ошибками в секундах
        /// </summary>
        public static int PeriodQueryErrorGISGMP { get; set; }

        /// <summary>
        /// Период выполнения запросов к ГИС ГМП для штрафов в секундах
        /// </summary>
        public static int PeriodQueryGISGMP { get; set; }


        /// <summary>
        /// Старт автоматических запросов к ГИС ГМП
        /// </summary>
        public static bool IsStartAutoQueryGisGmp { get; set; }

        /// <summary>
        /// Старт сервиса для отправки начислений
        /// </summary>
        public static bool IsStartGisGmpChargeSender { get; set; }

        /// <summary>
        /// Период выполнения запросов к ГИС ГМП для начислений в секундах
        /// </summary>
        public static int PeriodQueryGisGmpCharges { get; set; }

        /// <summary>
        /// Дата следующей выгрузки
        /// </summary>
        public static DateTime? NextDateUpload { get; set; }

        /// <summary>
        /// Период следующей выгрузки
        /// </summary>
        public static int PeriodUpload { get; set; }

        /// <summary>
        /// Интервал выполнения выгрузки
        /// </summary>
        public static string IntervalTypeUpload { get; set; }

        /// <summary>
        /// Признак необходимости выполнения выгрузки
        /// </summary>
        public static bool UseUpload { get; set; }

        /// <summary>
        /// Папка выгрузки
        /// </summary>
        public static string FolderUpload { get; set; }

        /// <summary>
        /// Дата следующей загрузки
        /// </summary>
        public static DateTime? NextDateDownload { get; set; }

        /// <summary>
        /// Период следующей загрузки
        /// </summary>
        public static int PeriodDownload { get; set; }

        /// <summary>
        /// Интервал выполнения загрузки
        /// </summary>
        public static string IntervalTypeDownload { get; set; }

        /// <summary>
        /// Признак необходимости выполнения загрузки
        /// </summary>
        public static bool UseDownload { get; set; }

        /// <summary>
        /// Признак использования расписания в АРМ "Панель"
        /// </summary>
        public static bool PanelUseSchedule { get; set; }

        /// <summary>
        /// Дата следующей загрузки в АРМ "Панель"
        /// </summary>
        public static DateTime? PanelNextDateDownload { get; set; }

        /// <summary>
        /// Период следующей загрузки в АРМ "Панель"
        /// </summary>
        public static int PanelPeriodDownload { get; set; }

        /// <summary>
        /// Интервал выполнения загрузки в АРМ "Панель"
        /// </summary>
        public static string PanelIntervalTypeDownload { get; set; }

        /// <summary>
        /// Папка загрузки
        /// </summary>
        public static string FolderDownload { get; set; }

        /// <summary>
        /// Оптимизировать пакет
        /// </summary>
        public static bool OptimizeDownload { get; set; }

        /// <summary>
        /// Nullable, but Load reads it through the bool overload, so after any file load it is true
        /// or false, never null. The missing-file branch also sets false.
        /// </summary>
        public static bool? IsScheduledReportsEnabled { get; set; }

        /// <summary>
        /// Mail server settings for scheduled reports are written escaped and read back as raw
        /// text.
        /// </summary>
        public static string SMTPServer { get; set; }

        /// <summary>
        /// Nullable, but Load reads it through the int overload with 0 as the fallback. A missing,
        /// empty or non-numeric element therefore gives 0; only the missing-file branch leaves it
        /// null.
        /// </summary>
        public static int? SMTPPort { get; set; }

        public static string SMTPEmail { get; set; }

        public static string SMTPPassword { get; set; }

        public static bool SMTPUseSSL { get; set; }

        /// <summary>
        /// Written as True or False. It is false when absent, unparseable, or when no file exists.
        /// </summary>
        public static bool USMTTest { get; set; }

        /// <summary>
        /// Дата первого задания
        /// </summary>
        public static DateTime? EPGUNextDateUpload { get; set; }

        /// <summary>
        /// Период
        /// </summary>
        public static int EPGUPeriodUpload { get; set; }

        /// <summary>
        /// Интервал выполнения загрузки
        /// </summary>
        public static string EPGUIntervalTypeUpload { get; set; }

        /// <summary>
        /// Признак необходимости формирования графических файлов
        /// </summary>
        public static bool EPGUUseGraphic { get; set; }

        /// <summary>
        /// Url сервера ЕПГУ
        /// </summary>
        public static string EPGUUrl { get; set; }

        /// <summary>
        /// The SMEV3 and EPGU query periods fall back, respectively, to 120, 300, 10, 300 and 1800
        /// in both Load branches.
        /// </summary>
        public static int PeriodQueryEmptySMEV3 { get; set; }

        public static int PeriodQueryErrorSMEV3 { get; set; }

        public static int PeriodQuerySMEV3 { get; set; }

        public static int PeriodQueryEPGU{ get; set; }

        public static int PeriodQueryStatusEPGU { get; set; }

        /// <summary>
        /// Slots flag; it is false by default and also when its text is not a valid boolean.
        /// </summary>
        public static bool UseSlots { get; set; }

        public static int PeriodQuerySlots { get; set; }

        /// <summary>
        /// Slots text values fall back to an empty string only when the element is missing. An
        /// existing empty element also gives an empty string, through the string overload.
        /// </summary>
        public static string UrlSlots { get; set; }

        public static string LoginSlots { get; set; }

        /// <summary>
        /// Written escaped without Encoder and read back as raw text.
        /// </summary>
        public static string PasswordSlots { get; set; }

        public static string DepartmentSlots { get; set; }

        public static string ServiceCodeSlots { get; set; }

        /// <summary>
        /// Integer setting with fallback 30 in both Load branches.
        /// </summary>
        public static int PeriodDays { get; set; }

        public static bool EpguSmev3 { get; set; }

        /// <summary>
        /// RPGU mail strings. Without a file they remain null, because the missing-file branch does
        /// not assign them.
        /// </summary>
        public static string SMTPServerRPGU { get; set; }

        public static string SMTPEmailRPGU { get; set; }

        public static string SMTPPasswordRPGU { get; set; }

        public static string SMTPUserRPGU { get; set; }

        /// <summary>
        /// Fallback 587 applies only when a file exists. Otherwise the value stays 0.
        /// </summary>
        public static int SMTPPortRPGU { get; set; }

        public static string SMTPHostRPGU { get; set; }

        public static bool IsStartSendMail { get; set; }

        /// <summary>
        /// Notification cleanup settings: flag, age, period and next date. Age and period are longs
        /// that are read through the int overload.
        /// </summary>
        public static bool IsNotificationsAutocleanEnabled { get; set; }

        public static long NotificationsAutocleanAge { get; set; }

        /// <summary>
        /// Neither written by CreateConfigFile nor read by Load, so it holds only what other code
        /// assigns during the process.
        /// </summary>
        public static long NotificationsCount { get; set; }

        public static long PeriodNotificationsClean { get; set; }

        /// <summary>
        /// Null means no cleanup date is stored. It round-trips as an empty element.
        /// </summary>
        public static DateTime? NextNotificationsAutocleanDate { get; set; }

        /// <summary>
        /// SMEV cleanup settings mirror the notification cleanup, except that the period here is an
        /// int.
        /// </summary>
        public static bool IsSmevAutocleanEnabled { get; set; }

        public static long SmevAutocleanAge { get; set; }

        public static DateTime? NextSmevAutocleanDate { get; set; }

        public static int PeriodSmevClean { get; set; }

        /// <summary>
        /// A null value is written as an empty element and loads back as null.
        /// </summary>
        public static DateTime? LastDateCheckNotPaidAdmViolation { get; set; }

        /// <summary>
        /// Дата последней проверки истекающих заявлений РПГУ
        /// </summary>
        public static DateTime? LastDateCheckExpiringRpguApplications { get; set; }

        /// <summary>
        /// Кол-во часов до истечения срока заявления РПГУ, когда сервис начинает запросы у ФНС об изновлении данных
        /// </summary>
        public static int HoursSMEVGetResult { get; set; }

        /// <summary>
        /// Запрос в ФНС об информации о административных правонарушениях по судам.
        /// True - запрос включен, False - алгоритм отключен
        /// </summary>
        public static bool SMEVIsGetAdmViolation { get; set; }

        /// <summary>
        /// Дата последней проверки сроков действия сертификатов
        /// </summary>
        public static DateTime? LastDateCheckCertDate { get; set; }

        /// <summary>
        /// Дата следующей отправки ответов в сервис обработки ответов АИС ЕРП
        /// </summary>
        public static DateTime? NextDateSendERP { get; set; }

        /// <summary>
        /// Дата следующей отправки в ФНС
        /// </summary>
        public static DateTime? NextDateSendFNS { get; set; }

        /// <summary>
        /// Признак тестовой отправки в ФНС
        /// </summary>
        public static bool IsTestSendFNS { get; set; }

        /// <summary>
        /// Последовательный номер осуществления проверки.
        /// </summary>
        public static long? NumberTestSendFNS { get; set; }

        /// <summary>
        /// Возраст документа (запроса) для проверки
        /// </summary>
        public static long SendFnsAge { get; set; }

        #endregion Свойства

        #region Методы

        #region Создание файла конфигурации

        /// <summary>
        /// Сохранение файла настроек
        /// </summary>
        /// <param name="appFile">Файл настроек</param>
        public static void CreateConfigFile(string appFile)
        {
            // Builds the settings file from the current static properties in a fixed element order
            // and writes it to appFile, replacing any file already there. Text values are escaped,
            // and AdminPassword and PasswordService pass through Encoder.DESEncrypt. Nullable
            // values become empty elements. BackUpConfig later reuses the lines array this method
            // leaves behind, so calling BackUpConfig without a prior call here fails on the null
            // array.
            string backupresults = "";
            // The backup outcome sits one level deeper than the other settings: BackupResults
            // contains BackupResult, which holds the three values. The message is escaped, and the
            // date uses the fixed day/month/two-digit-year pattern, or is left empty when null.
            backupresults += String.Format(@"<BackupResult>
                                            <BackupSuccess>{0}</BackupSuccess>
                                            <BackupMessage>{1}</BackupMessage>
                                     	    <BackupDate>{2}</BackupDate>
                                        </BackupResult>", BackupResult.BackupSuccess,
                                           System.Security.SecurityElement.Escape(BackupResult.BackupMessage),
                                           BackupResult.BackupDate.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", BackupResult.BackupDate) : "");

            // The whole file is built as lines and kept in the static field, so BackUpConfig can
            // write the identical content to the backup path. Values are inserted with
            // String.Format, and text values are XML-escaped first.
            lines = new[]
                        {
                            "<?xml version=\"1.0\" encoding=\"utf-8\" ?>",
                            "<configuration>",
                            "<appSettings>",
                            String.Format(@"<{0}>{1}</{0}>",_backupResults, backupresults),
                            String.Format(@"<{0}>{1}</{0}>",_serverNameKey, System.Security.SecurityElement.Escape(ServerName)),
                            String.Format(@"<{0}>{1}</{0}>",_adminLoginKey, System.Security.SecurityElement.Escape(AdminLogin)),
                            String.Format(@"<{0}>{1}</{0}>",_adminPasswordKey, Encoder.DESEncrypt(AdminPassword)),
                            String.Format(@"<{0}>{1}</{0}>",_loginServiceKey, System.Security.SecurityElement.Escape(LoginService)),
                            String.Format(@"<{0}>{1}</{0}>",_passwordServiceKey, Encoder.DESEncrypt(PasswordService)),
                            String.Format(@"<{0}>{1}</{0}>",_databaseNameKey, System.Security.SecurityElement.Escape(DatabaseName)),
                            String.Format(@"<{0}>{1}</{0}>",_serviceIPKey, System.Security.SecurityElement.Escape(ServiceIP)),
                            String.Format(@"<{0}>{1}</{0}>",_servicePortKey, System.Security.SecurityElement.Escape(ServicePort)),
                            String.Format(@"<{0}>{1}</{0}>",_usmtServerNameKey, System.Security.SecurityElement.Escape(UsmtServerName)),
                            String.Format(@"<{0}>{1}</{0}>",_usmtDatabaseNameKey, System.Security.SecurityElement.Escape(UsmtDatabaseName)),
                            String.Format(@"<{0}>{1}</{0}>",_usmtAdminLoginKey, System.Security.SecurityElement.Escape(UsmtAdminLogin)),
                            String.Format(@"<{0}>{1}</{0}>",_usmtAdminPasswordKey, System.Security.SecurityElement.Escape(UsmtAdminPassword)),
                            String.Format(@"<{0}>{1}</{0}>",_usmtInspectorKey, System.Security.SecurityElement.Escape(UsmtInspector)),
                            String.Format(@"<{0}>{1}</{0}>",_usmtExchangeStarted, UsmtExchangeStarted),
                            String.Format(@"<{0}>{1}</{0}>",_usmtStartDate, UsmtStartDate.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", UsmtStartDate) : ""),
                            String.Format(@"<{0}>{1}</{0}>",_usmtPeriodKey, UsmtPeriod),
                            String.Format(@"<{0}>{1}</{0}>",_usmtPackageSizeKey, UsmtPackageSize),
                            String.Format(@"<{0}>{1}</{0}>",_usmtSelectSizeKey, UsmtSelectSize),
                            String.Format(@"<{0}>{1}</{0}>",_usmtLoggingKey, UsmtLogging),
                            String.Format(@"<{0}>{1}</{0}>",_usmtSettingsReset,System.Security.SecurityElement.Escape(UsmtSettingsReset)),
                            String.Format(@"<{0}>{1}</{0}>",_nextDateBackupKey,  NextDateBackup.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", NextDateBackup) : ""),
                            String.Format(@"<{0}>{1}</{0}>",_periodBackupKey, PeriodBackup),
                            String.Format(@"<{0}>{1}</{0}>",_folderBackupKey, System.Security.SecurityElement.Escape(FolderBackup)),
                            String.Format(@"<{0}>{1}</{0}>",_isAutoRebuildIndexesKey, IsAutoRebuildIndexes),


                            String.Format(@"<{0}>{1}</{0}>",_isBackupClearEnabled, IsBackupClearEnabled),
                            String.Format(@"<{0}>{1}</{0}>",_backupClearPeriod, BackupClearPeriod),
                            String.Format(@"<{0}>{1}</{0}>",_backupClearAge, BackupClearAge),
                            String.Format(@"<{0}>{1}</{0}>",_nextBackupClearDate, NextBackupClearDate),

                            String.Format(@"<{0}>{1}</{0}>",_periodQueryBackGISGMP, PeriodQueryBackGISGMP),
                            String.Format(@"<{0}>{1}</{0}>",_periodQueryErrorGISGMP, PeriodQueryErrorGISGMP),
                            String.Format(@"<{0}>{1}</{0}>",_periodQueryGISGMP, PeriodQueryGISGMP),
                            String.Format(@"<{0}>{1}</{0}>",_isStartAutoQueryGisGmp, IsStartAutoQueryGisGmp),
                            String.Format(@"<{0}>{1}</{0}>",_periodQueryGisGmpCharges, PeriodQueryGisGmpCharges),
                            String.Format(@"<{0}>{1}</{0}>",_isStartGisGmpChargeSender, IsStartGisGmpChargeSender),


                            String.Format(@"<{0}>{1}</{0}>",_nextDateUploadKey,  NextDateUpload.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", NextDateUpload) : ""),
                            String.Format(@"<{0}>{1}</{0}>",_periodUploadKey, PeriodUpload),
                            String.Format(@"<{0}>{1}</{0}>",_intervalTypeUploadKey, System.Security.SecurityElement.Escape(IntervalTypeUpload)),
                            String.Format(@"<{0}>{1}</{0}>",_useUploadKey, UseUpload),
                            String.Format(@"<{0}>{1}</{0}>",_folderUploadKey, System.Security.SecurityElement.Escape(FolderUpload)),
                            
                            String.Format(@"<{0}>{1}</{0}>",_nextDateDownloadKey,  NextDateDownload.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", NextDateDownload) : ""),
                            String.Format(@"<{0}>{1}</{0}>",_periodDownloadKey, PeriodDownload),
                            String.Format(@"<{0}>{1}</{0}>",_intervalTypeDownloadKey, System.Security.SecurityElement.Escape(IntervalTypeDownload)),
                            String.Format(@"<{0}>{1}</{0}>",_useDownloadKey, UseDownload),
                            String.Format(@"<{0}>{1}</{0}>",_folderDownloadKey, System.Security.SecurityElement.Escape(FolderDownload)),

                            String.Format(@"<{0}>{1}</{0}>",_optimizeDownloadKey, OptimizeDownload),

                            String.Format(@"<{0}>{1}</{0}>",_ePGUNextDateUploadKey,  EPGUNextDateUpload.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", EPGUNextDateUpload) : ""),
                            String.Format(@"<{0}>{1}</{0}>",_ePGUPeriodUploadKey, EPGUPeriodUpload),
                            String.Format(@"<{0}>{1}</{0}>",_ePGUIntervalTypeUploadKey, System.Security.SecurityElement.Escape(EPGUIntervalTypeUpload)),
                            String.Format(@"<{0}>{1}</{0}>",_ePGUUseGraphicKey, EPGUUseGraphic),
                            String.Format(@"<{0}>{1}</{0}>",_ePGUUrlKey, System.Security.SecurityElement.Escape(EPGUUrl)),

                            String.Format(@"<{0}>{1}</{0}>",_panelUseScheduleKey, PanelUseSchedule),
                            String.Format(@"<{0}>{1}</{0}>",_panelNextDateDownloadKey,  PanelNextDateDownload.HasValue ? string.Format("{0:dd/MM/yy HH:mm:ss}", PanelNextDateDownload) : ""),
                            String.Format(@"<{0}>{1}</{0}>",_panelPeriodDownloadKey, PanelPeriodDownload),
                            String.Format(@"<{0}>{1}</{0}>",_panelIntervalTypeDownloadKey, System.Security.SecurityElement.Escape(PanelIntervalTypeDownload)),

                            String.Format(@"<{0}>{1}</{0}>",_isScheduledReportsEnabled, IsScheduledReportsEnabled),
                            String.Format(@"<{0}>{1}</{0}>",_smtpServer, System.Security.SecurityElement.Escape(SMTPServer)),
                            String.Format(@"<{0}>{1}</{0}>",_smtpPort, SMTPPort),
                            String.Format(@"<{0}>{1}</{0}>",_smtpEmail, System.Security.SecurityElement.Escape(SMTPEmail)),
                            String.Format(@"<{0}>{1}</{0}>",_smtpPassword, System.Security.SecurityElement.Escape(SMTPPassword)),
                            String.Format(@"<{0}>{1}</{0}>",_smtpUseSSL, SMTPUseSSL),

                            String.Format(@"<{0}>{1}</{0}>",_usmtTest, USMTTest),

                            String.Format(@"<{0}>{1}</{0}>",_periodQueryEPGU, PeriodQueryEPGU),
                            String.Format(@"<{0}>{1}</{0}>",_periodQueryStatusEPGU, PeriodQueryStatusEPGU),
                            String.Format(@"<{0}>{1}</{0}>",_periodQuerySMEV3, PeriodQuerySMEV3),
                            String.Format(@"<{0}>{1}</{0}>",_periodQueryErrorSMEV3, PeriodQueryErrorSMEV3),
                            String.Format(@"<{0}>{1}</{0}>",_periodQueryEmptySMEV3, PeriodQueryEmptySMEV3),

                            String.Format(@"<{0}>{1}</{0}>",_useSlots, UseSlots),
                            String.Format(@"<{0}>{1}</{0}>",_periodQuerySlots, PeriodQuerySlots),
                            String.Format(@"<{0}>{1}</{0}>",_urlSlots, System.Security.SecurityElement.Escape(UrlSlots)),
                            String.Format(@"<{0}>{1}</{0}>",_loginSlots, System.Security.SecurityElement.Escape(LoginSlots)),
                            String.Format(@"<{0}>{1}</{0}>",_passwordSlots, System.Security.SecurityElement.Escape(PasswordSlots)),
                            String.Format(@"<{0}>{1}</{0}>",_departmentSlots, System.Security.SecurityElement.Escape(DepartmentSlots)),
                            String.Format(@"<{0}>{1}</{0}>",_serviceCodeSlots, System.Security.SecurityElement.Escape(ServiceCodeSlots)),

                            String.Format(@"<{0}>{1}</{0}>",_periodDays, PeriodDays),

                            String.Format(@"<{0}>{1}</{0}>",_epguSmev3, EpguSmev3),

                            String.Format(@"<{0}>{1}</{0}>",_SMTPServerRPGU, System.Security.SecurityElement.Escape(SMTPServerRPGU)),
                            String.Format(@"<{0}>{1}</{0}>",_SMTPEmailRPGU, System.Security.SecurityElement.Escape(SMTPEmailRPGU)),
                            String.Format(@"<{0}>{1}</{0}>",_SMTPPasswordRPGU, System.Security.SecurityElement.Escape(SMTPPasswordRPGU)),
                            String.Format(@"<{0}>{1}</{0}>",_SMTPUserRPGU, System.Security.SecurityElement.Escape(SMTPUserRPGU)),
                            String.Format(@"<{0}>{1}</{0}>",_SMTPPortRPGU, SMTPPortRPGU),
                            String.Format(@"<{0}>{1}</{0}>",_SMTPHostRPGU, System.Security.SecurityElement.Escape(SMTPHostRPGU)),
                            String.Format(@"<{0}>{1}</{0}>",_isStartSendMail, IsStartSendMail),

                            String.Format(@"<{0}>{1}</{0}>",_isNotificationsAutocleanEnabled, IsNotificationsAutocleanEnabled),
                            String.Format(@"<{0}>{1}</{0}>",_notificationsAutocleanAge, NotificationsAutocleanAge),
                            String.Format(@"<{0}>{1}</{0}>",_periodNotificationsClean, PeriodNotificationsClean),
                            String.Format(@"<{0}>{1}</{0}>",_nextNotificationsAutocleanDate, NextNotificationsAutocleanDate),

                            String.Format(@"<{0}>{1}</{0}>",_isSmevAutocleanEnabled, IsSmevAutocleanEnabled),
                            String.Format(@"<{0}>{1}</{0}>",_smevAutocleanAge, SmevAutocleanAge),
                            String.Format(@"<{0}>{1}</{0}>",_nextSmevAutocleanDate, NextSmevAutocleanDate),
                            String.Format(@"<{0}>{1}</{0}>",_periodSmevClean, PeriodSmevClean),

                            String.Format(@"<{0}>{1}</{0}>",_lastDateCheckNotPaidAdmViolation, LastDateCheckNotPaidAdmViolation),
                            
                            String.Format(@"<{0}>{1}</{0}>",_lastDateCheckExpiringRpguApplications, LastDateCheckExpiringRpguApplications),
                            String.Format(@"<{0}>{1}</{0}>",_hoursSMEVGetResult, HoursSMEVGetResult),
                            String.Format(@"<{0}>{1}</{0}>",_SMEVIsGetAdmViolation, SMEVIsGetAdmViolation),

                            String.Format(@"<{0}>{1}</{0}>",_lastDateCheckCertDate, LastDateCheckCertDate),
                            String.Format(@"<{0}>{1}</{0}>",_nextDateSendERP, NextDateSendERP),

                            String.Format(@"<{0}>{1}</{0}>",_nextDateSendFNS, NextDateSendFNS),
                            String.Format(@"<{0}>{1}</{0}>",_isTestSendFNS, IsTestSendFNS),
                            String.Format(@"<{0}>{1}</{0}>",_numberTestSendFNS, NumberTestSendFNS),

                            String.Format(@"<{0}>{1}</{0}>",_sendFnsAge, SendFnsAge),

                            "</appSettings>",
                            "</configuration>"
                        };

            // File.WriteAllLines writes UTF-8 without a byte-order mark, which matches the
            // declaration in the first line. Save writes the backup only after this call succeeds.
            File.WriteAllLines(appFile, lines);
        }

        #endregion Создание файла конфигурации

        #region Загрузка

        /// <summary>
        /// Загрузка файла конфигурации
        /// </summary>
        /// <param name="fileName">Файл конфигурации</param>
        public static void Load(string fileName = null)
        {
            // A null or empty name means the primary file. The catch block below passes the backup
            // path here instead.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = _appFile;
            }

            // Parsing and every read below sit inside one try, so any exception not absorbed
            // inside a TryRead overload sends control to the backup fallback in the catch block.
            try
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // Missing file: assign built-in defaults and return without creating the file,
                // which appears on disk only once Save runs. Properties not assigned in this
                // branch, such as UsmtLogging, the RPGU mail settings, IsStartSendMail and
                // SendFnsAge, keep their current values.
                if (!File.Exists(fileName))
                {
                    ServerName = "(local)";
                    AdminLogin = "sa";
                    AdminPassword = "111";
                    LoginService = "admin";
                    PasswordService = "111";
                    DatabaseName = "GTNExpert";
                    ServiceIP = "127.0.0.1";
                    ServicePort = "15000";
                    UsmtServerName = "(local)";
                    UsmtDatabaseName = "USMT";
                    UsmtAdminLogin = "sa";
                    UsmtAdminPassword = "111";
                    UsmtInspector = "";
                    UsmtExchangeStarted = false;
                    // Midnight at the start of the next day, so the current time of day is
                    // dropped. Called at 15:40, it yields 00:00 of the following day.
                    UsmtStartDate = new DateTime(DateTime.Now.AddDays(1).Year,
                                                 DateTime.Now.AddDays(1).Month,
                                                 DateTime.Now.AddDays(1).Day,
                                                 0, 0, 0);
                    // UsmtPeriodType is assigned only here. CreateConfigFile does not write it,
                    // and the file branch does not read it.
                    UsmtPeriodType = "ByDay";
                    UsmtPeriod = 300;
                    UsmtPackageSize = 100;
                    UsmtSelectSize = 200;
                    UsmtSettingsReset = "0";
                    // Unlike UsmtStartDate, this keeps the current time of day, moved one day
                    // ahead.
                    NextDateBackup = DateTime.Now.AddDays(1);
                    PeriodBackup = 1;
                    // The folder comes from AdministrationDAO.GetAppDataFolder, not from this
                    // class's GetAppDataFolder. The trailing backslash is part of the stored
                    // value.
                    FolderBackup = string.Format("{0}\\{1}\\",
                        AdministrationDAO.GetAppDataFolder(), "backup");

                    IsAutoRebuildIndexes = false;

                    IsBackupClearEnabled = false;
                    BackupClearPeriod = 1;
                    BackupClearAge = 30;
                    // Null means no cleanup has been scheduled yet. It is saved as an empty
                    // element.
                    NextBackupClearDate = null;


                    PeriodQueryBackGISGMP = 6;
                    PeriodQueryErrorGISGMP = 600;
                    PeriodQueryGISGMP = 1800;
                    IsStartAutoQueryGisGmp = false;
                    IsStartGisGmpChargeSender = false;
                    PeriodQueryGisGmpCharges = 20;

                    NextDateUpload = DateTime.Now.AddDays(1);
                    PeriodUpload = 1;
                    IntervalTypeUpload = "Day";
                    UseUpload = false;
                    FolderUpload = "C:\\";

                    NextDateDownload = DateTime.Now.AddDays(1);
                    PeriodDownload = 1;
                    IntervalTypeDownload = "Day";
                    UseDownload = false;
                    FolderDownload = "C:\\";
                    OptimizeDownload = true;

                    // EPGU and Panel schedules start one hour ahead, whereas upload and download
                    // start one day ahead.
                    EPGUNextDateUpload = DateTime.Now.AddHours(1);
                    EPGUPeriodUpload = 1;
                    EPGUIntervalTypeUpload = "Hour";
                    EPGUUseGraphic = false;
                    EPGUUrl = "http://localhost/index.php";

                    PanelUseSchedule = false;
                    PanelNextDateDownload = DateTime.Now.AddHours(1);
                    PanelPeriodDownload = 1;
                    PanelIntervalTypeDownload = "Hour";

                    // Clears the last backup outcome, because there is no file to read one from.
                    BackupResult.BackupDate = null;
                    BackupResult.BackupMessage = null;
                    BackupResult.BackupSuccess = false;

                    IsScheduledReportsEnabled = false;
                    SMTPServer = string.Empty;
                    // Stays null here, while loading an existing file always produces a number.
                    SMTPPort = null;
                    SMTPEmail = string.Empty;
                    SMTPPassword = string.Empty;
                    SMTPUseSSL = false;

                    USMTTest = false;

                    PeriodQueryEmptySMEV3 = 120;
                    PeriodQueryErrorSMEV3 = 300;
                    PeriodQuerySMEV3 = 10;
                    PeriodQueryEPGU = 300;
                    PeriodQueryStatusEPGU = 1800;

                    UseSlots = false;
                    PeriodQuerySlots = 300;
                    UrlSlots = string.Empty;
                    LoginSlots = string.Empty;
                    PasswordSlots = string.Empty;
                    DepartmentSlots = string.Empty;
                    ServiceCodeSlots = string.Empty;

                    PeriodDays = 30;

                    EpguSmev3 = false;

                    IsNotificationsAutocleanEnabled = false;
                    NotificationsAutocleanAge = 90;
                    PeriodNotificationsClean = 1;
                    NextNotificationsAutocleanDate = null;

                    IsSmevAutocleanEnabled = false;
                    SmevAutocleanAge = 90;
                    PeriodSmevClean = 1;
                    NextSmevAutocleanDate = null;

                    LastDateCheckNotPaidAdmViolation = null;

                    LastDateCheckExpiringRpguApplications = null;

                    HoursSMEVGetResult = 1;
                    SMEVIsGetAdmViolation = false;

                    LastDateCheckCertDate = DateHelper.GtnBeginDate;
                    // Today at 21:00, even if that hour has already passed. LoadDateSendFNS uses
                    // the same expression for NextDateSendFNS.
                    NextDateSendERP = new DateTime(DateTime.Now.Year,
                                             DateTime.Now.Month,
                                             DateTime.Now.Day,
                                             21, 0, 0);

                    NextDateSendFNS = new DateTime(DateTime.Now.Year,
                                             DateTime.Now.Month,
                                             DateTime.Now.Day,
                                             21, 0, 0);

                    IsTestSendFNS = false;
                    NumberTestSendFNS = null;

                    return;
                }

                // Clearing XmlResolver before loading stops the parser from fetching external DTDs
                // or entities that the file might reference.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // A malformed or unreadable file throws here, and the catch block switches to the
                // backup copy.
                doc.Load(fileName);

                // The first six settings are read inline rather than through TryRead. A missing
                // element gives the hard-coded default, and a present element, even an empty one,
                // is taken as its text.
                if (doc.GetElementsByTagName(_serverNameKey).Count != 0)
                {
                    if (doc.GetElementsByTagName(_serverNameKey).Item(0).InnerText != null)
                        ServerName = doc.GetElementsByTagName(_serverNameKey).Item(0).InnerText;
                }
                else
                {
                    ServerName = "(local)";
                }

                if (doc.GetElementsByTagName(_adminLoginKey).Count != 0)
                {
                    if (doc.GetElementsByTagName(_adminLoginKey).Item(0).InnerText != null)
                        AdminLogin = doc.GetElementsByTagName(_adminLoginKey).Item(0).InnerText;
                }
                else
                {
                    AdminLogin = "sa";
                }

                // The password read has its own try. If DESDecrypt throws, the password becomes an
                // empty string and loading continues instead of falling back to the backup file.
                try
                {
                    if (doc.GetElementsByTagName(_adminPasswordKey).Count != 0)
                    {
                        if (doc.GetElementsByTagName(_adminPasswordKey).Item(0).InnerText != null)
                            AdminPassword = Encoder.DESDecrypt(doc.GetElementsByTagName(_adminPasswordKey).Item(0).InnerText);
                    }
                    else
                    {
                        AdminPassword = "111";
                    }
                }
                catch
                {
                    AdminPassword = "";
                }

                if (doc.GetElementsByTagName(_loginServiceKey).Count != 0)
                {
                    if (doc.GetElementsByTagName(_loginServiceKey).Item(0).InnerText != null)
                        LoginService = doc.GetElementsByTagName(_loginServiceKey).Item(0).InnerText;
                }
                else
                {
                    LoginService = "sa";
                }

                // Same pattern as the admin password: text that cannot be decrypted yields an
                // empty string.
                try
                {
                    if (doc.GetElementsByTagName(_passwordServiceKey).Count != 0)
                    {
                        if (doc.GetElementsByTagName(_passwordServiceKey).Item(0).InnerText != null)
                            PasswordService = Encoder.DESDecrypt(doc.GetElementsByTagName(_passwordServiceKey).Item(0).InnerText);
                    }
                    else
                    {
                        PasswordService = "111";
                    }
                }
                catch
                {
                    PasswordService = "";
                }

                if (doc.GetElementsByTagName(_databaseNameKey).Count != 0)
                {
                    if (doc.GetElementsByTagName(_databaseNameKey).Item(0).InnerText != null)
                        DatabaseName = doc.GetElementsByTagName(_databaseNameKey).Item(0).InnerText;
                }
                else
                {
                    DatabaseName = "GTNExpert";
                }

                if (doc.GetElementsByTagName(_serviceIPKey).Count != 0)
                {
                    if (doc.GetElementsByTagName(_serviceIPKey).Item(0).InnerText != null)
                        ServiceIP = doc.GetElementsByTagName(_serviceIPKey).Item(0).InnerText;
                }
                else
                {
                    ServiceIP = "127.0.0.1";
                }

                if (doc.GetElementsByTagName(_servicePortKey).Count != 0)
                {
                    if (doc.GetElementsByTagName(_servicePortKey).Item(0).InnerText != null)
                        ServicePort = doc.GetElementsByTagName(_servicePortKey).Item(0).InnerText;
                }
                else
                {
                    ServicePort = "15000";
                }

                // From here on, each value goes through the TryRead overload chosen by the type of
                // its default argument. A string default returns raw text, while int, bool and
                // DateTime? defaults convert the text. A missing or unconvertible element yields
                // the default.
                UsmtServerName = TryRead(doc, _usmtServerNameKey, "(local)");
                UsmtDatabaseName = TryRead(doc, _usmtDatabaseNameKey, "USMT");
                UsmtAdminLogin = TryRead(doc, _usmtAdminLoginKey, "sa");
                // Read as raw text, matching the escaped, unencrypted write in CreateConfigFile.
                UsmtAdminPassword = TryRead(doc, _usmtAdminPasswordKey, "111");
                UsmtInspector = TryRead(doc, _usmtInspectorKey, "");
                UsmtExchangeStarted = TryRead(doc, _usmtExchangeStarted, false);
                // The DateTime default binds to the DateTime? overload. An existing but empty
                // element therefore gives null here, not the next day's midnight.
                UsmtStartDate = TryRead(doc, _usmtStartDate, new DateTime(DateTime.Now.AddDays(1).Year,
                                                 DateTime.Now.AddDays(1).Month,
                                                 DateTime.Now.AddDays(1).Day,
                                                 0, 0, 0));
                UsmtPeriod = TryRead(doc, _usmtPeriodKey, 300);
                UsmtPackageSize = TryRead(doc, _usmtPackageSizeKey, 100);
                UsmtSelectSize = TryRead(doc, _usmtSelectSizeKey, 200);
                // The fallback 1 applies only when a file exists. The missing-file branch leaves
                // UsmtLogging unchanged.
                UsmtLogging = TryRead(doc, _usmtLoggingKey, 1);
                UsmtSettingsReset = TryRead(doc, _usmtSettingsReset, "0");


                NextDateBackup = TryRead(doc, _nextDateBackupKey, DateTime.Now.AddDays(1));
                PeriodBackup = TryRead(doc, _periodBackupKey, 1);
                FolderBackup = TryRead(doc, _folderBackupKey, string.Format("{0}\\{1}\\",
                        AdministrationDAO.GetAppDataFolder(), "backup"));

                IsAutoRebuildIndexes = TryRead(doc, _isAutoRebuildIndexesKey, false);

                IsBackupClearEnabled = TryRead(doc, _isBackupClearEnabled, false);
                // The int literal selects the int overload, and its result is widened to long. A
                // stored value such as 3000000000 overflows Convert.ToInt32 and loads as 1.
                BackupClearPeriod = TryRead(doc, _backupClearPeriod, 1);
                BackupClearAge = TryRead(doc, _backupClearAge,30);
                // Casting null to DateTime? picks the nullable overload. A bare null would be
                // ambiguous among the string, long? and DateTime? overloads and would not compile.
                NextBackupClearDate = TryRead(doc, _nextBackupClearDate, (DateTime?)null);

                PeriodQueryBackGISGMP = TryRead(doc, _periodQueryBackGISGMP, 6);
                PeriodQueryErrorGISGMP = TryRead(doc, _periodQueryErrorGISGMP, 600);
                PeriodQueryGISGMP = TryRead(doc, _periodQueryGISGMP, 1800);
                IsStartAutoQueryGisGmp = TryRead(doc, _isStartAutoQueryGisGmp, false);
                IsStartGisGmpChargeSender = TryRead(doc, _isStartGisGmpChargeSender, false);
                PeriodQueryGisGmpCharges = TryRead(doc, _periodQueryGisGmpCharges, 20);

                NextDateUpload = TryRead(doc, _nextDateUploadKey, DateTime.Now.AddDays(1));
                PeriodUpload = TryRead(doc, _periodUploadKey, 1);
                IntervalTypeUpload = TryRead(doc, _intervalTypeUploadKey, "Day");
                UseUpload = TryRead(doc, _useUploadKey, false);
                FolderUpload = TryRead(doc, _folderUploadKey, "C:\\");

                NextDateDownload = TryRead(doc, _nextDateDownloadKey, DateTime.Now.AddDays(1));
                PeriodDownload = TryRead(doc, _periodDownloadKey, 1);
                IntervalTypeDownload = TryRead(doc, _intervalTypeDownloadKey, "Day");
                UseDownload = TryRead(doc, _useDownloadKey, false);
                FolderDownload = TryRead(doc, _folderDownloadKey, "C:\\");
                OptimizeDownload = TryRead(doc, _optimizeDownloadKey, true);

                EPGUNextDateUpload = TryRead(doc, _ePGUNextDateUploadKey, DateTime.Now.AddHours(1));
                EPGUPeriodUpload = TryRead(doc, _ePGUPeriodUploadKey, 1);
                EPGUIntervalTypeUpload = TryRead(doc, _ePGUIntervalTypeUploadKey, "Hour");
                EPGUUseGraphic = TryRead(doc, _ePGUUseGraphicKey, false);
                EPGUUrl = TryRead(doc, _ePGUUrlKey, "http://localhost/index.php");

                PanelUseSchedule = TryRead(doc, _panelUseScheduleKey, false);
                PanelNextDateDownload = TryRead(doc, _panelNextDateDownloadKey, DateTime.Now.AddHours(1));
                PanelPeriodDownload = TryRead(doc, _panelPeriodDownloadKey, 1);
                PanelIntervalTypeDownload = TryRead(doc, _panelIntervalTypeDownloadKey, "Hour");

                // Reads through the bool overload, so after this line the nullable property is
                // true or false.
                IsScheduledReportsEnabled = TryRead(doc, _isScheduledReportsEnabled, false);

                SMTPServer = TryRead(doc, _smtpServer, string.Empty);
                // default(int) is 0, so the nullable port becomes 0 when the element is missing,
                // empty or non-numeric. A null port saved by CreateConfigFile therefore comes back
                // as 0.
                SMTPPort = TryRead(doc, _smtpPort, default(int));
                SMTPEmail = TryRead(doc, _smtpEmail, string.Empty);
                SMTPPassword = TryRead(doc, _smtpPassword, string.Empty);
                SMTPUseSSL = TryRead(doc, _smtpUseSSL, false);

                USMTTest = TryRead(doc, _usmtTest, false);

                PeriodQueryEPGU = TryRead(doc, _periodQueryEPGU, 300);
                PeriodQueryStatusEPGU = TryRead(doc, _periodQueryStatusEPGU, 1800);
                PeriodQuerySMEV3 = TryRead(doc, _periodQuerySMEV3, 10);
                PeriodQueryErrorSMEV3 = TryRead(doc, _periodQueryErrorSMEV3, 300);
                PeriodQueryEmptySMEV3 = TryRead(doc, _periodQueryEmptySMEV3, 120);

                UseSlots = TryRead(doc, _useSlots, false);
                PeriodQuerySlots = TryRead(doc, _periodQuerySlots, 300);
                UrlSlots = TryRead(doc, _urlSlots, string.Empty);
                LoginSlots = TryRead(doc, _loginSlots, string.Empty);
                PasswordSlots = TryRead(doc, _passwordSlots, string.Empty);
                DepartmentSlots = TryRead(doc, _departmentSlots, string.Empty);
                ServiceCodeSlots = TryRead(doc, _serviceCodeSlots, string.Empty);

                PeriodDays = TryRead(doc, _periodDays, 30);

                EpguSmev3 = TryRead(doc, _epguSmev3, false);

                SMTPServerRPGU = TryRead(doc, _SMTPServerRPGU, string.Empty);
                SMTPEmailRPGU = TryRead(doc, _SMTPEmailRPGU, string.Empty);
                SMTPPasswordRPGU = TryRead(doc, _SMTPPasswordRPGU, string.Empty);
                SMTPUserRPGU = TryRead(doc, _SMTPUserRPGU, string.Empty);
                SMTPPortRPGU = TryRead(doc, _SMTPPortRPGU, 587);
                SMTPHostRPGU = TryRead(doc, _SMTPHostRPGU, string.Empty);
                IsStartSendMail = TryRead(doc, _isStartSendMail, false);

                IsNotificationsAutocleanEnabled = TryRead(doc, _isNotificationsAutocleanEnabled, false);
                // The fallback here is 1, whereas the missing-file branch sets 90. Which value
                // applies depends only on whether the file exists.
                NotificationsAutocleanAge = TryRead(doc, _notificationsAutocleanAge, 1);
                PeriodNotificationsClean = TryRead(doc, _periodNotificationsClean, 1);
                NextNotificationsAutocleanDate = TryRead(doc, _nextNotificationsAutocleanDate, (DateTime?)null);

                IsSmevAutocleanEnabled = TryRead(doc, _isSmevAutocleanEnabled, false);
                SmevAutocleanAge = TryRead(doc, _smevAutocleanAge, 1);
                PeriodSmevClean = TryRead(doc, _periodSmevClean, 1);
                NextSmevAutocleanDate = TryRead(doc, _nextSmevAutocleanDate, (DateTime?)null);

                LastDateCheckNotPaidAdmViolation = TryRead(doc, _lastDateCheckNotPaidAdmViolation, (DateTime?)null);
                LastDateCheckExpiringRpguApplications = TryRead(doc, _lastDateCheckExpiringRpguApplications, (DateTime?)null);
                HoursSMEVGetResult = TryRead(doc, _hoursSMEVGetResult, 1);
                SMEVIsGetAdmViolation = TryRead(doc, _SMEVIsGetAdmViolation, false);
                // The cast picks the nullable overload. An empty element yields null rather than
                // this start date.
                LastDateCheckCertDate = TryRead(doc, _lastDateCheckCertDate, (DateTime?)DateHelper.GtnBeginDate);

                NextDateSendERP = TryRead(doc, _nextDateSendERP, new DateTime(DateTime.Now.Year,
                                                 DateTime.Now.Month,
                                                 DateTime.Now.Day,
                                                 21, 0, 0));

                NextDateSendFNS = TryRead(doc, _nextDateSendFNS, new DateTime(DateTime.Now.Year,
                                                 DateTime.Now.Month,
                                                 DateTime.Now.Day,
                                                 21, 0, 0));
                IsTestSendFNS = TryRead(doc, _isTestSendFNS, false);
                // (long?)null selects the long? overload, the only one that skips empty text
                // explicitly. Empty or non-numeric text gives null.
                NumberTestSendFNS = TryRead(doc, _numberTestSendFNS, (long?)null);

                // Read through the int overload and widened to long.
                SendFnsAge = TryRead(doc, _sendFnsAge, 10);

                // Read last and inside its own try, so a bad BackupResult block never triggers the
                // backup-file fallback.
                GetBackupResults(doc);
            }
            catch (Exception ex)
            {
                // Stops the recursion: a failure while reading the backup itself ends loading with
                // an ApplicationException that wraps the original error. A failing custom path,
                // like the primary file, falls back to the backup.
                if (fileName.Equals(_appFileBackup))
                {
                    throw new ApplicationException("Ошибка при чтении файла конфигурации.", ex);
                }
                // Reloads the settings from the backup. If the backup file does not exist, this
                // call takes the missing-file branch and yields defaults. Properties assigned from
                // the damaged file before the failure are replaced wherever this second load
                // assigns them.
                Load(_appFileBackup);

                // Keeps the primary file's content aside before Save overwrites it, replacing any
                // earlier damaged copy. It copies the primary path even when fileName named
                // another file. File.Copy needs the primary file and the backup folder to exist;
                // otherwise its exception leaves Load.
                File.Copy(_appFile, _appFileDamaged, true);
                // Rewrites the primary and backup files from the values just loaded, so the next
                // start reads well-formed XML.
                Save();
            }

        }

        /// <summary>
        /// Загрузка результатов последней резервной копии
        /// </summary>
        public static void LoadResultBackup()
        {
            // Refreshes only BackupResult from the primary file and leaves every other property
            // untouched. A missing file leaves BackupResult unchanged. There is no backup
            // fallback, so unreadable XML surfaces as an ApplicationException.
            try
            {
                System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (File.Exists(_appFile))
                {
                    XmlDocument doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(_appFile);

                    // GetBackupResults absorbs its own errors, so only file and parse errors reach
                    // the catch below.
                    GetBackupResults(doc);
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при чтении файла конфигурации.", ex);
            }

        }

        /// <summary>
        /// Чтение значения из файла конфигурации с проверкой на пустое значение
        /// </summary>
        public static bool TryRead(XmlDocument doc, string paramName, bool defaultValue)
        {
            // Returns the first matching element's text converted by TryConvert. It returns
            // defaultValue when doc is null, the element is absent or conversion fails.
            // Convert.ToBoolean accepts True or False in any letter case, so text such as 1 or yes
            // gives the default.
            try
            {
                if (doc != null && doc.GetElementsByTagName(paramName).Count > 0 &&
                    doc.GetElementsByTagName(paramName).Item(0).InnerText != null)
                {
                    return TryConvert(paramName, doc.GetElementsByTagName(paramName).Item(0).InnerText, defaultValue);
                }
            }
            catch
            {
                // ignored
            }
            return defaultValue;
        }

        /// <summary>
        /// Чтение значения из файла конфигурации с проверкой на пустое значение
        /// </summary>
        public static long? TryRead(XmlDocument doc, string paramName, long? defaultValue)
        {
            // Unlike the other overloads, this one treats an empty element as missing. It parses
            // with long.Parse under the current culture, and null, non-numeric or out-of-range
            // text returns defaultValue.
            try
            {
                if (doc != null && doc.GetElementsByTagName(paramName).Count > 0)
                {
                    string value = doc.GetElementsByTagName(paramName).Item(0).InnerText;

                    if (!String.IsNullOrEmpty(value))
                        return long.Parse(value);
                }
            }
            catch
            {
                // ignored
            }
            return defaultValue;
        }

        /// <summary>
        /// Wraps Convert.ToBoolean so that a conversion error yields defaultValue instead of an
        /// exception.
        /// </summary>
        private static bool TryConvert(string parameter, string value, bool defaultValue)
        {
            try
            {
                return Convert.ToBoolean(value);
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Чтение значения из файла конфигурации с проверкой на пустое значение
        /// </summary>
        public static int TryRead(XmlDocument doc, string paramName, int defaultValue)
        {
            // Convert.ToInt32 parses under the current culture. Empty text, non-numbers, fractions
            // such as 2.5 and values beyond the int range, for example 3000000000, all return
            // defaultValue.
            try
            {
                if (doc != null && doc.GetElementsByTagName(paramName).Count > 0 &&
                    doc.GetElementsByTagName(paramName).Item(0).InnerText != null)
                {
                    try
                    {
                        return Convert.ToInt32(doc.GetElementsByTagName(paramName).Item(0).InnerText);
                    }
                    catch
                    {
                        return defaultValue;
                    }
                }
            }
            catch
            {
                // ignored
            }
            return defaultValue;
        }

        /// <summary>
        /// Чтение значения из файла конфигурации с проверкой на пустое значение
        /// </summary>
        public static double TryRead(XmlDocument doc, string paramName, double defaultValue)
        {
            try
            {
                if (doc != null && doc.GetElementsByTagName(paramName).Count > 0 &&
                    doc.GetElementsByTagName(paramName).Item(0).InnerText != null)
                {
                    try
                    {
                        return Convert.ToDouble(doc.GetElementsByTagName(paramName).Item(0).InnerText);
                    }
                    catch
                    {
                        return defaultValue;
                    }
                }
            }
            catch
            {
                // ignored
            }
            return defaultValue;
        }

        /// <summary>
        /// Чтение значения из файла конфигурации с проверкой на пустое значение
        /// </summary>
        public static string TryRead(XmlDocument doc, string paramName, string defaultValue)
        {
            // Returns the element text as is, including an empty string for an empty element. The
            // default replaces only a missing element.
            try
            {
                if (doc != null && doc.GetElementsByTagName(paramName).Count > 0 &&
                    doc.GetElementsByTagName(paramName).Item(0).InnerText != null)
                {
                    return doc.GetElementsByTagName(paramName).Item(0).InnerText;
                }
            }
            catch
            {
                // ignored
            }
            return defaultValue;
        }

        /// <summary>
        /// Чтение значения из файла конфигурации с проверкой на пустое значение
        /// </summary>
        public static DateTime? TryRead(XmlDocument doc, string paramName, DateTime? defaultValue)
        {
            // Has three outcomes: a missing element or unparseable text gives defaultValue, an
            // empty element gives null, and other text is converted by Convert.ToDateTime under
            // the current culture. The fixed write pattern puts the day first and uses the
            // culture's date separator, so values read back as written only under a culture that
            // also reads the day first.
            try
            {
                if (doc != null && doc.GetElementsByTagName(paramName).Count > 0 &&
                    doc.GetElementsByTagName(paramName).Item(0).InnerText != null)
                {
                    return doc.GetElementsByTagName(paramName).Item(0).InnerText != "" ?
                        (DateTime?)Convert.ToDateTime(doc.GetElementsByTagName(paramName).Item(0).InnerText) : null;
                }
            }
            catch
            {
                // ignored
            }
            return defaultValue;
        }

        /// <summary>
        /// Проверка ключа в файле настроек
        /// </summary>
        private static void CheckConfigKey(System.Configuration.Configuration config, string key)
        {
            // Adds an empty appSettings entry for key to the given .NET configuration when one is
            // missing, and leaves existing entries alone. The change stays in memory until that
            // Configuration object is saved.
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, string.Empty);
            }
        }

        /// <summary>
        /// Загрузка результатов последней резервной копии
        /// </summary>
        private static void GetBackupResults(XmlDocument doc)
        {

            // Reads BackupDate, BackupMessage and BackupSuccess at the same index as each
            // BackupResult element, so with several blocks the last one wins. Values are assigned
            // one at a time, and all errors are absorbed, so a failure partway leaves the earlier
            // fields updated.
            try
            {
                // The outer BackupResults element must exist; otherwise BackupResult keeps its
                // current values.
                if (doc != null && doc.GetElementsByTagName(_backupResults).Count > 0)
                {
                    for (int i = 0; i < doc.GetElementsByTagName("BackupResult").Count; i++)
                    {
                        if (doc.GetElementsByTagName("BackupResult").Item(i).InnerText != null)
                        {
                            // Empty text means the date was null when saved.
                            BackupResult.BackupDate = doc.GetElementsByTagName("BackupDate").Item(i).InnerText != "" ?
                                (DateTime?)Convert.ToDateTime(doc.GetElementsByTagName("BackupDate").Item(i).InnerText) : null;
                            BackupResult.BackupMessage = doc.GetElementsByTagName("BackupMessage").Item(i).InnerText;
                            BackupResult.BackupSuccess = Convert.ToBoolean(doc.GetElementsByTagName("BackupSuccess").Item(i).InnerText);
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        #endregion Загрузка

        #region Изменение данных в конкретных файлах настроек

        /// <summary>
        /// Сохранить данные
        /// </summary>
        public static void Save()
        {

            // Writes the primary file first and the backup only after that succeeds, so the backup
            // never holds content that failed to reach the primary. Failures do not propagate: the
            // exception text goes to the error file, and callers get no signal.
            try
            {
                CreateConfigFile(_appFile);
                BackUpConfig();
            }
            catch (Exception ex)
            {
                // The backup folder is created first because the error file lives in it. If this
                // write also fails, that exception does leave Save.
                Directory.CreateDirectory(GetAppDataFolder() + "\\backup\\");
                File.WriteAllText(_appFileError, ex.ToString());
            }


        }

        /// <summary>
        /// Сохранение подстраховки
        /// </summary>
        private static void BackUpConfig()
        {
            // Writes the lines array left by the latest CreateConfigFile, so it must follow that
            // call, since lines is null until the first one. Any failure is rethrown as a plain
            // Exception carrying the original error's text, which Save then records in the error
            // file.
            try
            {
                // CreateDirectory does nothing when the folder already exists, so it can run on
                // every save.
                Directory.CreateDirectory(GetAppDataFolder() + "\\backup\\");
                File.WriteAllLines(_appFileBackup, lines);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Ошибка при записи резервной копии файла конфигурации: {0}",
                    ex));
            }

        }

       

        #endregion

        #region Отдельная загрузка параметров АИС ЕРП

        /// <summary>
        /// Загрузка параметров отправки в ФНС из файла конфигурации
        /// </summary>
        public static void LoadDateSendFNS()
        {
            // Refreshes only the three FNS send settings from the primary file and leaves every
            // other property as it was. Unlike Load, it has no backup fallback: a parse error
            // becomes an ApplicationException, and a missing file resets the three values to their
            // defaults.
            try
            {
                System.Configuration.Configuration config = 
                    ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                if (!File.Exists(_appFile))
                {
                    // Same 21:00-today default as Load, even when that hour has passed.
                    NextDateSendFNS = new DateTime(DateTime.Now.Year,
                                             DateTime.Now.Month,
                                             DateTime.Now.Day,
                                             21, 0, 0);
                    IsTestSendFNS = false;
                    NumberTestSendFNS = null;

                    return;
                }

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(_appFile);

                NextDateSendFNS = TryRead(doc, _nextDateSendFNS, new DateTime(DateTime.Now.Year,
                                                 DateTime.Now.Month,
                                                 DateTime.Now.Day,
                                                 21, 0, 0));

                IsTestSendFNS = TryRead(doc, _isTestSendFNS, false);
                // The long? overload leaves an empty element as null, matching how
                // CreateConfigFile writes a null number.
                NumberTestSendFNS = TryRead(doc, _numberTestSendFNS, (long?)null);

            }
            catch (Exception ex)
            {
                throw new ApplicationException("Ошибка при чтении файла конфигурации LoadDateSendFNS.", ex);
            }

        }


        #endregion

        #endregion Методы

        //Поля
        static String[] lines;
    }
}
