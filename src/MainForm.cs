/*
 * Partial MainForm members hold module and payment settings, read string options from the
 * application's appSettings, and keep the backup flag in a database setting. They also colour rows
 * in two synchronization-log grids and create the two outdated-entity cleaners lazily. The backup
 * flag is read from the database once, then cached in _useBackup; each later assignment writes the
 * value back through a new UnitOfWork. Each appSettings getter reads the configuration anew on
 * every access and falls back to a fixed string when the key is missing.
 */
#region Using directives

using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.Common;
using System.ComponentModel.Design;
using IS.GTNExpert.DAL.NSI;
using DevExpress.XtraLayout;
using System.Windows;
using System.Configuration;
using System.Data.Entity;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.DAL.Common;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.IO;
using DevExpress.XtraGrid.Columns;
using SMEVServiceLicense;
using IS.GTNExpert.Platform.SyncDB;
using IS.GTNExpert.DAL.Registration;

#endregion Using directives

namespace IxvoDex
{
    public partial class MainForm : XtraForm
    {
        #region Загрузка платежей

        private bool IsLoadPaymentForCharges { get; set; }
        private int PeriodLoadPaymentForCharges { get; set; }

        public RegionOption InspectorateAutoId { get; set; }
        private int PeriodQueryLoadPaymentForCharges { get; set; }

        #endregion Загрузка платежей

        #region Настройка модулей

        public RegionOption CarRegistrationMain { get; set; }
        public RegionOption CarRegistrationEdit { get; set; }
        public RegionOption CarDeregistration { get; set; }
        public RegionOption CarDeregistrationWithWriteOff { get; set; }
        public RegionOption CarTransit { get; set; }
        public RegionOption CarRegistrationUsedDuplicate { get; set; }
        public RegionOption CertificateIssue { get; set; }
        public RegionOption CertificateIssueChange { get; set; }
        public bool IsStartEPGU { get; set; }

        #endregion Настройка модулей

        #region Разное

        // Признак создания резервной копии БД

        private bool UseBackup
        {
            // The database is queried only on the first read; after that the cached nullable field
            // answers, even if the first read failed.
            get
            {
                if (!_useBackup.HasValue)
                {
                    // Значение _useBackup ещё не прочитано - считываем значение из настроек в БД
                    try
                    {
                        // A short-lived UnitOfWork is opened with the administrator connection
                        // values from OptionManager and is disposed as soon as the single option
                        // has been read.
                        using (UnitOfWork unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                        {
                            PlatformRegionOptionDAO regionOptionDAO = new RegionOptionDAO(unitOfWork);
                            // Only the exact string "1" yields true; "0", any other text or a null
                            // ValueData all give false.
                            _useBackup = regionOptionDAO.Get(251).ValueData == "1";
                        }
                    }
                    catch (Exception exception)
                    {
                        // A failed read is logged to the server log folder and the flag defaults
                        // to true. Because the default is cached, the database is not queried
                        // again for the life of this form.
                        SaveMessage("Ошибка при запросе параметров резервного копирования" + GetFullMessage(exception), "Запуск менеджера", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
                        _useBackup = true;
                    }
                }
                return _useBackup.Value;
            }
            // Each assignment writes straight to the database, even when the value has not
            // changed.
            set
            {
                // Значение _useBackup изменено - записываем в настройки в БД
                try
                {
                    using (UnitOfWork unitOfWork = new UnitOfWork(OptionManager.ServerName, OptionManager.DatabaseName, OptionManager.AdminLogin, OptionManager.AdminPassword))
                    {
                        PlatformRegionOptionDAO regionOptionDAO = new RegionOptionDAO(unitOfWork);
                        // The setting is stored as the strings "1" and "0", the same values the
                        // getter compares against.
                        regionOptionDAO.Get(251).ValueData = value ? "1" : "0";
                        // Without SaveChanges the changed ValueData would be dropped when the
                        // UnitOfWork is disposed.
                        unitOfWork.SaveChanges();
                    }
                }
                catch (Exception exception)
                {
                    SaveMessage("Ошибка при записи параметров резервного копирования" + GetFullMessage(exception), "Запуск менеджера", Path.Combine(AdministrationDAO.GetAppDataFolder(), "logServerLogs"));
                }
                // The cached value is updated whether or not the database write succeeded, so
                // after a logged failure the form keeps using the new value while the stored
                // setting keeps the old one.
                _useBackup = value;
            }
        }

        #endregion Разное

        public static void ResultCallback(string message)
        {
        }

        // Адрес удаленного сервиса
        private string uriService
        { 
            get
            {
                try
                {
                    // AppSettings returns null for a missing key, which is turned into an
                    // exception here.
                    string result = ConfigurationManager.AppSettings["uriService"];
                    if (result == null) throw new ApplicationException("Отсутствует ключ конфигурации uriService.");
                    return result;
                }
                catch (Exception)
                {
                    // Every exception from the try block, including the missing-key exception
                    // thrown above, leaves this getter as an ApplicationException carrying this
                    // message.
                    throw new ApplicationException("Ошибка при получении имени сервера БД.");
                }
        } }

        private string periodQuery
        {
            get
            {
                try
                {
                    // The value is returned as raw text and is never parsed here; a missing key
                    // yields the text "10".
                    string result = ConfigurationManager.AppSettings["periodQuery"];
                    if (result == null) result = "10";
                    return result;
                }
                catch (Exception)
                {
                    return "false";
                }
            }
        }

        private string pathConfig
        {
            get
            {
                try
                {
                    // No default is supplied, so a missing key makes this getter return null.
                    return ConfigurationManager.AppSettings["pathConfig"];
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        private string isStartGetResponseShaflQueries
        {
            get
            {
                try
                {
                    // A missing key, or any exception while reading the configuration, yields "0".
                    string result = ConfigurationManager.AppSettings["isStartGetResponseShaflQueries"];
                    if (result == null) result = "0";
                    return result;
                }
                catch (Exception)
                {
                    return "0";
                }
            }
        }

        public bool IsStartAutoQuerySMEV3 { get; set; }

        public bool IsStartSendFnsSMEV3 { get; set; }

        public bool IsUseLicenceFNS { get; set; }

        public bool IsUseLicenceGasu { get; set; }

        private string logPath
        {
            get
            {
                try
                {
                    // A missing key gives "log.txt". A key that is present but empty or whitespace
                    // gives null. For example, logPath="" yields null, while no logPath entry
                    // yields "log.txt".
                    string result = ConfigurationManager.AppSettings["logPath"];
                    if (result == null) result = "log.txt";
                    if (string.IsNullOrWhiteSpace(result)) result = null;
                    return result;
                }
                catch (Exception)
                {
                    return "log.txt";
                }
            }
        }
       
        #region Окрашивание строк
        
        /// <summary>
        /// The colour is picked from the row's synchronization log type: error types are red,
        /// ordinary transfer and database types are white, and system messages, old or current, are
        /// yellow. The old file-transfer type is white. Any other type id matches no branch, so the
        /// grid's default appearance is left unchanged.
        /// </summary>
        private void SetGridBackColor(DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e,
            SynchronizationLogView item)
        {
            if (item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorActionDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorActionUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorApplicationDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorApplicationUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorConnectionDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorConnectionUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorDatabaseDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorDatabaseUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorFileTransfer ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorIncompatibility ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorPackageDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorPackageUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorPackage ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorConnection ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorWriteToDatabase ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorReadFromDatabase ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ErrorApplication)
                e.Appearance.BackColor = System.Drawing.Color.Red;
            else if (
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ActionDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ActionUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.PackageUpload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.PackageDownload ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.Connection ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.Package ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.WriteToDatabase ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.ReadFromDatabase ||
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.FileTransfer)
                e.Appearance.BackColor = System.Drawing.Color.White;
            else if (
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.SystemMessage)
                e.Appearance.BackColor = System.Drawing.Color.Yellow;
            else if (
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.FileTransferOld)
                e.Appearance.BackColor = System.Drawing.Color.White;
            else if (
                item.SynchronizationLogType_Id == SynchronizationLogTypeConsts.SystemMessageOld)
                e.Appearance.BackColor = System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// The handler reads the row from gridView1 directly instead of from sender, so it only
        /// gives correct results when it is attached to that view.
        /// </summary>
        private void gvData_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            // Negative row handles are skipped; only handles of zero or more are passed to GetRow
            // as data rows.
            if (e.RowHandle > -1)
            {
                SynchronizationLogView item = (SynchronizationLogView)gridView1.GetRow(e.RowHandle);
                // A handle that returns no row object is skipped, so SetGridBackColor never
                // receives null.
                if (item != null)
                    SetGridBackColor(e, item);
            }
        }

        /// <summary>
        /// This handler mirrors gvData_RowStyle for gridView2 and shares the same colouring rules.
        /// </summary>
        private void gvData2_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle > -1)
            {
                SynchronizationLogView item = (SynchronizationLogView)gridView2.GetRow(e.RowHandle);
                if (item != null)
                    SetGridBackColor(e, item);
            }
        }

        #endregion Окрашивание строк

        #region Очистка устаревших сущностей

        /// <summary>
        /// The cleaner is created on first access by InitNotificationsAutocleaner; after that call,
        /// whatever notificationsAutocleaner holds is returned.
        /// </summary>
        private OutdatedEntitiesCleaner NotificationsAutocleaner
        {
            get
            {
                if (notificationsAutocleaner == null)
                    InitNotificationsAutocleaner();

                return notificationsAutocleaner;
            }
        }

        /// <summary>
        /// This getter works the same way as NotificationsAutocleaner, but uses smevLogsAutocleaner
        /// and InitSmevLogsAutocleaner.
        /// </summary>
        private OutdatedEntitiesCleaner SmevLogsAutocleaner
        {
            get
            {
                if (smevLogsAutocleaner == null)
                    InitSmevLogsAutocleaner();

                return smevLogsAutocleaner;
            }
        }

        #endregion Очистка устаревших сущностей
    }
}
