/*
 * Runs a polling loop on a BackgroundWorker that refreshes the analytical-panel cache. A refresh
 * starts when the schedule is due or when OneLoad is set. It clears the cache, loads each data
 * section in turn, then works out and saves the next scheduled run. Setting OneClear only clears
 * the cache. Section loaders share the data list and report progress in ProgressPart steps.
 * StopDownloading is checked between sections, and a stopped or failed load ends with the cache
 * cleared.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace IxvoDex
{
    /// <summary>
    /// Данные аналитической панели
    /// </summary>
    public partial class AnalyticalPanel
    {
        /// <summary>
        /// Количество разделов для загрузки
        /// </summary>
        private int SectionsCount = 5;

        /// <summary>
        /// Список данных
        /// </summary>
        private List<DataForAnalyticalPanel> data;

        /// <summary>
        /// Флаг загрузки данных
        /// </summary>
        public bool OneLoad;

        /// <summary>
        /// Флаг очистки данных
        /// </summary>
        public bool OneClear;

        /// <summary>
        /// Флаг остановки загрузки
        /// </summary>
        public bool StopDownloading;

        /// <summary>
        /// Флаг процесса чистки кэша
        /// </summary>
        public bool IsClearingCache;

        /// <summary>
        /// Текущий прогресс загрузки данных
        /// </summary>
        private int CurrentProgress;

        /// <summary>
        /// Часть процентов для каждого раздела
        /// </summary>
        private int ProgressPart;

        /// <summary>
        /// Фоновый процесс
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// Конструктор
        /// </summary>
        public AnalyticalPanel()
        {
            data = new List<DataForAnalyticalPanel>();
            // Integer division: with 5 sections each part is 20. With 3 sections each part would
            // be 33, so the bar would top out at 99.
            ProgressPart = 100 / SectionsCount;
        }

        /// <summary>
        /// Запуск процедур аналитической панели
        /// </summary>
        public void Start(BackgroundWorker worker, DoWorkEventArgs e)
        {
            // Kept in a field because the section loaders call ReportProgress on it, so it must be
            // set before DownloadDataToCache runs.
            _worker = worker;

            // Returns at once if cancellation was requested before the loop was entered.
            if (_worker.CancellationPending)
            {
                e.Cancel = true;
                return;
            }

            // The loop runs until the worker is cancelled; the OneLoad/OneClear flags and the
            // schedule decide what runs, checked every 100 ms.
            while (!_worker.CancellationPending)
            {
                System.Threading.Thread.Sleep(100);
                // A run is due if scheduling is on and the stored next date has been reached, or
                // if a manual load was requested through OneLoad.
                if ((OptionManager.PanelUseSchedule && OptionManager.PanelNextDateDownload != null
                    && OptionManager.PanelNextDateDownload <= DateTime.Now) || OneLoad)
                {
                    OptionManager.Load(null);
                    ChangeButtonsAvailability(false, true, false);
                    PrintLog("Начало загрузки данных для аналитической панели. Запуск предварительной очистки кэша.");
                    // The old cache is cleared before loading. If StopDownloading is set by the
                    // time the clear finishes, the download is skipped entirely.
                    DeleteFromCache();
                    if (!StopDownloading)
                    {
                        DownloadDataToCache();
                    }
                    // OneLoad is reset whether the load finished, stopped or failed, so a manual
                    // request runs only once.
                    OneLoad = false;
                    DateTime now = DateTime.Now;
                    // An interval type of "Hour" adds hours; any other value adds days. For
                    // example, a period of 6 with "Hour" at 10:00 gives 16:00, while "Day" gives
                    // six days later.
                    DateTime nextdate = OptionManager.PanelIntervalTypeDownload == "Hour" ? now.AddHours(OptionManager.PanelPeriodDownload) : now.AddDays(OptionManager.PanelPeriodDownload);
                    OptionManager.PanelNextDateDownload = nextdate;
                    OptionManager.Save();
                    PrintDate(OptionManager.PanelNextDateDownload.ToString(), now.ToString());
                    ChangeButtonsAvailability(true, false, true);
                }
                else if (OneClear)
                {
                    // A clear-only request: the cache is emptied without loading or rescheduling.
                    DeleteFromCache();
                    OneClear = false;
                    ChangeButtonsAvailability(true, false, true);
                }
            }
            // Reached only after the worker has been cancelled, so the result is always reported
            // as cancelled.
            e.Cancel = true;
        }

        /// <summary>
        /// Загрузка данных в БД Cache
        /// </summary>
        private void DownloadDataToCache()
        {
            SetProgressBarLabelText("Выполняется загрузка данных");
            try
            {
                // Progress restarts from zero on every run.
                CurrentProgress = 0;

                #region ДАННЫЕ О МАШИНАХ НА УЧЕТЕ И ВЛАДЕЛЬЦАХ

                // Each section is guarded separately, so a stop request takes effect between
                // sections rather than in the middle of one.
                if (!StopDownloading)
                {
                    DownloadAccountingAndOwnersData();
                }

                #endregion

                #region ДАННЫЕ О РЕГИСТРАЦИИ ТС

                if (!StopDownloading)
                {
                    DownloadRegistrationData();
                }

                #endregion

                #region ДАННЫЕ О ВОЗРАСТЕ МАШИН

                if (!StopDownloading)
                {
                    DownloadAgeOfCarsData();
                }

                #endregion

                #region ДАННЫЕ О ВЫДАЧЕ СВИДЕТЕЛЬСТВ

                if (!StopDownloading)
                {
                    DownloadCertificatesData();
                }

                #endregion

                #region КОНЕЦ ЗАГРУЗКИ, ВЫВОД ОТЧЕТОВ ЗАПИСИ В ЛОГИ

                if (!StopDownloading)
                {
                    SetProgressBarLabelText("Загрузка данных завершена");
                    PrintEndOfDownloading("\r\nЗагрузка данных для аналитической панели в кэш закончена.");
                }
                else
                {
                    // A stopped run removes the partly loaded data and resets the flag, so the
                    // next scheduled or manual load proceeds normally.
                    DeleteFromCache();
                    StopDownloading = false;
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Any failure in any section is logged with the full message and ends with the
                // cache being cleared.
                PrintError($"При попытке загрузить данные произошла ошибка, будет проведена очистка кэша. Подробное описание:\r\n{ExceptionHelper.GetFullMessage(ex)}");
                DeleteFromCache();
            }
        }

        /// <summary>
        /// Загрузка данных для аналитической панели: Данные о машинах на учете и владельцах
        /// </summary>
        private void DownloadAccountingAndOwnersData()
        {
            int currentYear = DateTime.Now.Year;
            int previousYear = currentYear - 1;

            using (UnitOfWork uow = new UnitOfWork(false))
            {
                if (data != null)
                {
                    data.Clear();
                }
                //получаем данные по инспекциям
                IOrderedEnumerable<Inspectorate> inspectorates = new InspectorateDAO(uow).GetAllWithoutZeroInspectorate(null).OrderBy(x => x.Code);

                // End of the current year at 23:59:59, e.g. for year Y it is 31 December Y
                // 23:59:59. date2 is the same moment in year Y-1.
                DateTime date1 = new DateTime(currentYear, 12, DateTime.DaysInMonth(currentYear, 12), 23, 59, 59);//конец тек года
                DateTime date2 = date1.AddYears(-1);//конец прошлого года

                AnalyticalPanelDAO apDAO = new AnalyticalPanelDAO(uow);

                PrintLog($"Загрузка данных о машинах на учете и владельцах за {currentYear} год.");//лог

                //получаем данные для текущего года
                List<APAccountingByGroups> accountingCarsAndOwners1 = apDAO.GetAccountingCarsAndOwnersByGroups(null, date1);

                PrintLog($"Загрузка данных о машинах на учете и владельцах за {previousYear} год.");//лог

                //получаем данные для прошлого года
                List<APAccountingByGroups> accountingCarsAndOwners2 = apDAO.GetAccountingCarsAndOwnersByGroups(null, date2);

                // First progress step, taken after the two accounting queries (0 to 20 with five
                // sections).
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);

                // These queries use the ends of years Y-2 and Y-3, matching the previousYear-1 and
                // previousYear-2 labels.
                PrintLog($"Загрузка данных о машинах в АПК и АПК предприятиях за {previousYear - 1} год.");//лог
                //получаем данные для позапрошлого года
                List<APCarsAndEnterprisesAPK> carsList1 = apDAO.GetCarsAndEnterprisesInApk(null, date2.AddYears(-1));

                PrintLog($"Загрузка данных о машинах в АПК и АПК предприятиях за {previousYear - 2} год.");//лог
                //получаем данные для поза-позапрошлого года
                List<APCarsAndEnterprisesAPK> carsList2 = apDAO.GetCarsAndEnterprisesInApk(null, date2.AddYears(-2));

                //сохраняем данные
                SaveAccountingAndOwnersData(inspectorates, accountingCarsAndOwners1, currentYear.ToString(), uow);
                // Each result set is saved under its year as a string, so the two accounting sets
                // and the two APK sets stay distinct.
                SaveAccountingAndOwnersData(inspectorates, accountingCarsAndOwners2, previousYear.ToString(), uow);
                SaveApkData(inspectorates, carsList1, (previousYear - 1).ToString(), uow);
                SaveApkData(inspectorates, carsList2, (previousYear - 2).ToString(), uow);

                PrintLog("Кэширование загруженных данных.");//лог
                // All records gathered for this section are persisted in one call through the same
                // unit of work.
                apDAO.Save(data);

                // Second progress step for this section, so with five sections the bar reaches 40
                // when it ends.
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);
            }
        }
    }
}
