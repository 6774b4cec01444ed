/*
 * Builds analytical-panel rows about vehicle age and issued certificates per inspectorate, appends
 * them to the shared data list, saves them through AnalyticalPanelDAO.Save and then advances the
 * background worker's progress. Each download method clears data, opens one UnitOfWork shared by
 * all of its DAOs, loads inspectorates ordered by code, queries the DAO and adds
 * DataForAnalyticalPanel rows. Certificate counts go through SaveUtmCount, which needs exactly one
 * DAO row per inspectorate. Because data is shared across sections, each method must clear it
 * before adding rows and save it before the next section runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.DAL.AdministrativeViolation;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;
using ICSharpCode.SharpZipLib.Zip;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.DAL.SMEV;
using IS.GTNExpert.DAL.EPGU;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.Platform.Common;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.Registration;
using IS.GTNExpert.DAL.Certificate;
using IS.GTNExpert.DAL.Exam;
using IS.GTNExpert.DAL.Attraction;

namespace IxvoDex
{
    /// <summary>
    /// Вспомогательный класс для работы с данными для аналитической панели РП Администратора
    /// </summary>
    public partial class AnalyticalPanel
    {
        #region Методы

        /// <summary>
        /// Загрузка данных о возрасте машин
        /// </summary>
        private void DownloadAgeOfCarsData()
        {
            // Starts at the present calendar year and is decremented at the end of each loop pass,
            // so the five passes cover years Y, Y-1, Y-2, Y-3 and Y-4.
            int currentYear = DateTime.Now.Year;
            // Every DAO below works through this single unit of work, which is disposed only after
            // the rows are saved.
            using (var unitOfWork = new UnitOfWork(false))
            {
                // Clearing stops rows left by another section from being saved a second time; only
                // Clear is guarded, so data must already be non-null when the Add calls run.
                if (data != null) { data.Clear(); }
                // Ordering by Code fixes the order in which per-inspectorate rows are appended for
                // each year.
                var inspectorates = new InspectorateDAO(unitOfWork).GetAllWithoutZeroInspectorate().OrderBy(x => x.Code);
                var daoAP = new AnalyticalPanelDAO(unitOfWork);
                // i counts down from 5 to 1: i == 5 is the current year and i == 4 the previous
                // one. Age buckets are built only for the current year, type averages for the two
                // latest years, and the per-inspectorate average for all five years.
                for (int i = 5; i>0; i--)
                {
                    PrintLog(String.Format("Загрузка данных о возрасте машин за {0} год.", currentYear));
                    // The cutoff is the last second of the year, so each year is measured as of
                    // its end.
                    var dateTime = new DateTime(currentYear, 12, 31, 23, 59, 59);
                    //Получение годов выпуска по группам
                    var carsIssueYearsForReport = daoAP.GetIssueYearsByGroups(null, dateTime);
                    foreach (var item in inspectorates) //по инспекторатам
                    {
                        // Records without an issue year are dropped here, so the later
                        // CarIssueYear.Value calls cannot fail. This is a deferred LINQ query, so
                        // each Count and Where below enumerates it again.
                        var carIssueYearsByInstpectorates = carsIssueYearsForReport.Where(x => x.Inspectorate_Id == item.Id && x.CarIssueYear.HasValue);
                        // The age distribution is produced only for the most recent year.
                        if (i == 5)
                        {
                            // Age is currentYear minus the issue year. The buckets are under 2, 2
                            // to 4, 5 to 9, 10 to 15 inclusive, and over 15, so every integer age
                            // falls into exactly one of them. For example, age 2 is counted in the
                            // second bucket, 15 in the fourth and 16 in the fifth. A negative age,
                            // where the issue year is later than currentYear, lands in the first
                            // bucket.
                            data.Add(new DataForAnalyticalPanel()
                                {
                                    Name = item.Name,
                                    Year = currentYear.ToString(),
                                    Section = APSectionsTypesConsts.AgeOfCars,
                                    TypeOfValue = APTypeOfValueConsts.AverageAgeOfCarsLessThanTwoYearsCount,
                                    Value = carIssueYearsByInstpectorates.Where(x => currentYear - x.CarIssueYear.Value < 2).Count().ToString()
                                });
                            data.Add(new DataForAnalyticalPanel()
                                {
                                    Name = item.Name,
                                    Year = currentYear.ToString(),
                                    Section = APSectionsTypesConsts.AgeOfCars,
                                    TypeOfValue = APTypeOfValueConsts.AverageAgeOfCarsFromTwoTillFiveYearsCount,
                                    Value = carIssueYearsByInstpectorates.Where(x => currentYear - x.CarIssueYear.Value >= 2 && currentYear - x.CarIssueYear.Value < 5).Count().ToString()
                                });
                            data.Add(new DataForAnalyticalPanel()
                                {
                                    Name = item.Name,
                                    Year = currentYear.ToString(),
                                    Section = APSectionsTypesConsts.AgeOfCars,
                                    TypeOfValue = APTypeOfValueConsts.AverageAgeOfCarsFromFiveTillTenYearsCount,
                                    Value = carIssueYearsByInstpectorates.Where(x => currentYear - x.CarIssueYear.Value >= 5 && currentYear - x.CarIssueYear.Value < 10).Count().ToString()
                                });
                            data.Add(new DataForAnalyticalPanel()
                                {
                                    Name = item.Name,
                                    Year = currentYear.ToString(),
                                    Section = APSectionsTypesConsts.AgeOfCars,
                                    TypeOfValue = APTypeOfValueConsts.AverageAgeOfCarsFromTenTillFifteenYearsCount,
                                    Value = carIssueYearsByInstpectorates.Where(x => currentYear - x.CarIssueYear.Value >= 10 && (currentYear - x.CarIssueYear.Value <= 15)).Count().ToString()
                                });
                            data.Add(new DataForAnalyticalPanel()
                                {
                                    Name = item.Name,
                                    Year = currentYear.ToString(),
                                    Section = APSectionsTypesConsts.AgeOfCars,
                                    TypeOfValue = APTypeOfValueConsts.AverageAgeOfCarsMoreThanFifteenYearsCount,
                                    Value = carIssueYearsByInstpectorates.Where(x => currentYear - x.CarIssueYear.Value > 15).Count().ToString()
                                });
                            // Since the five buckets split the vehicles with no overlap, this
                            // total equals the sum of the five bucket counts.
                            data.Add(new DataForAnalyticalPanel()
                                {
                                    Name = item.Name,
                                    Year = currentYear.ToString(),
                                    Section = APSectionsTypesConsts.AgeOfCars,
                                    TypeOfValue = APTypeOfValueConsts.AverageAgeTotalNumberOfCars,
                                    Value = carIssueYearsByInstpectorates.Count().ToString()
                                });

                        }
                        // The average is the sum of ages divided by the count, rounded to two
                        // decimals. For example, ages 3 and 6 give 9 / 2 = 4.5. An empty
                        // inspectorate stores "0" instead of dividing by zero. ToString uses the
                        // current culture, so the decimal separator depends on it.
                        data.Add(new DataForAnalyticalPanel()
                            {
                                Name = item.Name,
                                Year = currentYear.ToString(),
                                Section = APSectionsTypesConsts.AgeOfCars,
                                TypeOfValue = APTypeOfValueConsts.AverageAgeOfCar,
                                Value = carIssueYearsByInstpectorates.Count() != 0 
                                ? Math.Round((double)(carIssueYearsByInstpectorates.Sum(x => currentYear - x.CarIssueYear) / (double)carIssueYearsByInstpectorates.Count()), 2).ToString() 
                                : 0.ToString()
                            });
                    }
                    // Averages by vehicle type are computed over all inspectorates together, so
                    // these rows carry no Name.
                    if (i==5 || i==4)
                    {
                        // Each type flag is filtered separately, so a record with several flags
                        // set counts toward each of those types.
                        var carsIssueYearsByType = carsIssueYearsForReport.Where(x=>x.CarIssueYear.HasValue);
                        //колличество тракторов
                        double carsTractorCount = carsIssueYearsByType.Where(x => x.Tractor).Count();
                        double carsTrailerCount = carsIssueYearsByType.Where(x => x.Trailer).Count();
                        double carsRoadBuildingCount = carsIssueYearsByType.Where(x => x.RoadBuilding).Count();
                        double carsAgriculturalCount = carsIssueYearsByType.Where(x => x.Agricultural).Count();
                        double carsOtherCount = carsIssueYearsByType.Where(x => x.Other).Count();
                        // This uses the same sum-of-ages-over-count formula as the
                        // per-inspectorate average, and a zero count stores "0".
                        data.Add(new DataForAnalyticalPanel()
                            {
                                Year = currentYear.ToString(),
                                Section = APSectionsTypesConsts.AgeOfCars,
                                TypeOfValue = APTypeOfValueConsts.TractorsAverageAge,
                                Value = carsTractorCount != 0 
                                ? Math.Round((double)(carsIssueYearsByType.Where(x => x.Tractor).Sum(x => currentYear - x.CarIssueYear) / carsTractorCount), 2).ToString() 
                                : 0.ToString()
                            });
                        data.Add(new DataForAnalyticalPanel()
                            {
                                Year = currentYear.ToString(),
                                Section = APSectionsTypesConsts.AgeOfCars,
                                TypeOfValue = APTypeOfValueConsts.TrailersAverageAge,
                                Value = carsTrailerCount != 0 
                                ? Math.Round((double)(carsIssueYearsByType.Where(x => x.Trailer).Sum(x => currentYear - x.CarIssueYear) / carsTrailerCount), 2).ToString()
                                : 0.ToString()
                            });
                        data.Add(new DataForAnalyticalPanel()
                            {
                                Year = currentYear.ToString(),
                                Section = APSectionsTypesConsts.AgeOfCars,
                                TypeOfValue = APTypeOfValueConsts.RoadBuildingAverageAge,
                                Value = carsRoadBuildingCount != 0
                                ? Math.Round((double)(carsIssueYearsByType.Where(x => x.RoadBuilding).Sum(x => currentYear - x.CarIssueYear) / carsRoadBuildingCount), 2).ToString()
                                : 0.ToString()
                            });
                        data.Add(new DataForAnalyticalPanel()
                            {
                                Year = currentYear.ToString(),
                                Section = APSectionsTypesConsts.AgeOfCars,
                                TypeOfValue = APTypeOfValueConsts.AgriculturalAverageAge,
                                Value = carsAgriculturalCount != 0 
                                ? Math.Round((double)(carsIssueYearsByType.Where(x => x.Agricultural).Sum(x => currentYear - x.CarIssueYear) / carsAgriculturalCount), 2).ToString()
                                : 0.ToString()
                            });
                        data.Add(new DataForAnalyticalPanel()
                            {
                                Year = currentYear.ToString(),
                                Section = APSectionsTypesConsts.AgeOfCars,
                                TypeOfValue = APTypeOfValueConsts.OthersAverageAge,
                                Value = carsOtherCount !=0 
                                ? Math.Round((double)(carsIssueYearsByType.Where(x => x.Other).Sum(x => currentYear - x.CarIssueYear) / carsOtherCount), 2).ToString() 
                                : 0.ToString()
                            });
                    }
                    // Moves to the previous year for the next pass; the rows already added keep
                    // the year string they were given.
                    currentYear = currentYear - 1;
                }
                PrintLog("Кэширование загруженных данных.");
                // Saves every row gathered over all five years in one call, before the progress is
                // reported.
                daoAP.Save(data);
                // Each finished section adds one ProgressPart to the shared progress value, which
                // is then passed to the worker.
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);
            }
        }

        /// <summary>
        /// Загрузка данных о проведенных проверках. В данный момент сервер проверок не разработан, следовательно ничего не грузится.
        /// </summary>
        private void DownloadCheckupsData() { }

        /// <summary>
        /// Загрузка данных о выданных удостоверениях
        /// </summary>
        private void DownloadCertificatesData()
        {
            // Each month of the current year is compared with the same month of the year before.
            int currentYear = DateTime.Now.Year;
            int previousYear = currentYear - 1;
            // Both the month-by-month counts and the drivers info are read through this one unit
            // of work.
            using (var unitOfWork = new UnitOfWork(false))
            {
                // Clears rows from the previous section for the same reason as in the vehicle-age
                // load.
                if (data != null) { data.Clear(); }
                var inspectorates = new InspectorateDAO(unitOfWork).GetAllWithoutZeroInspectorate().OrderBy(x => x.Code);
                var daoAP = new AnalyticalPanelDAO(unitOfWork);
                PrintLog(String.Format("Загрузка данных о выданных удостоверениях за {0} и {1} год.", currentYear, previousYear));
                // i is the month number from 1 to 12. All twelve months are queried, including
                // months of the current year that have not happened yet.
                for (int i = 1; i < 13; i++)//по месяцам
                {
                    //колличество выданных удостоверений за текущий месяц
                    var fromDateTime = new DateTime(currentYear, i, 1);
                    // DaysInMonth gives the true last day, for example 29 for February in a leap
                    // year. With 23:59:59 the whole last day falls inside the range.
                    var endDateTime = new DateTime(currentYear, i, DateTime.DaysInMonth(currentYear, i), 23, 59, 59);
                    // Returns one row per inspectorate for the month range; SaveUtmCount relies on
                    // that.
                    var reportDataForCurrentYear = daoAP.GetIssuedUtmCount(null, fromDateTime, endDateTime);
                    //колличество выданных удостоверений за тот же месяц предыдущего года
                    fromDateTime = new DateTime(previousYear, i, 1);
                    endDateTime = new DateTime(previousYear, i, DateTime.DaysInMonth(previousYear, i), 23, 59, 59);
                    var reportDataForPreviousYear = daoAP.GetIssuedUtmCount(null, fromDateTime, endDateTime);

                    // Each month adds one row per inspectorate for the current year and then one
                    // for the previous year, with the month stored as its number.
                    SaveUtmCount(inspectorates, reportDataForCurrentYear, currentYear.ToString(), i);
                    SaveUtmCount(inspectorates, reportDataForPreviousYear, previousYear.ToString(), i);
                }
                PrintLog(String.Format("Загрузка данных о выданных удостоверениях за {0} год.", currentYear));
                // Drivers info is taken as of the end of the current year, and its rows are added
                // to the same data list before the single save.
                var driversInfo = daoAP.GetDriversInfoDetailed(new DateTime(currentYear, 12, 31, 23, 59, 59));
                SaveDriversInfo(driversInfo, currentYear.ToString());
                PrintLog("Кэширование загруженных данных.");
                // Persists the monthly counts and the drivers info together.
                daoAP.Save(data);
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);
            }
        }

        /// <summary>
        /// Сохранение информации о выданных удостоверениях
        /// </summary>
        /// <param name="inspectorates">Список инспекторатов</param>
        /// <param name="collection">Данные о выданных удостоверениях от СП ГТО</param>
        /// <param name="year">Год, за который получены данные</param>
        /// <param name="month">Месяц, за который получены данные</param>
        private void SaveUtmCount(IEnumerable<Inspectorate> inspectorates, List<ReportMediumView> collection, String year, int month)
        {
            // Adds one row per inspectorate, in the order of the ordered inspectorate sequence
            // passed in.
            foreach (var item in inspectorates)
            {
                // Single throws if the collection has no row, or more than one row, for this
                // inspectorate, so the DAO result must match the inspectorate list one to one. A
                // null CertificateCount is stored as "0".
                var countForTheMonth = collection.Single(x => x.Inspectorate_Id == item.Id).CertificateCount;
                data.Add(new DataForAnalyticalPanel()
                    {
                        Name = item.Name,
                        Year = year,
                        Month = month,
                        Section = APSectionsTypesConsts.Certificates,
                        TypeOfValue = APTypeOfValueConsts.TotalCertificatesCount,
                        Value = countForTheMonth.HasValue ? countForTheMonth.Value.ToString() : 0.ToString()
                    });
            }
        }
        #endregion
    }
}
