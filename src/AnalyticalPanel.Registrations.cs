/*
 * Loads registration statistics for each inspectorate, adds yearly totals, and caches the result.
 * The method empties the shared data collection. For the current year and then the previous year,
 * it queries new and old registrations one month at a time and passes each month to
 * SaveRegistrationNewAndOldData, which fills data. After each pass it sums the monthly rows per
 * inspectorate and appends yearly rows to the same collection. A third pass does the same for
 * current-year deregistrations through SaveDeregistrationData, and then the whole collection is
 * saved and the shared progress value is advanced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Core.Data.Consts;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        private void DownloadRegistrationData()
        {
            // Both years are read from local time once, at the start, so all three passes use the
            // same current and previous year even if the load runs across New Year.
            int currentYear = DateTime.Now.Year;
            int previousYear = currentYear - 1;

            // All DAOs below share this unit of work, and the using block disposes it when the
            // method ends. If a query or a parse throws, it is still disposed, but the progress
            // step at the end is skipped.
            using (UnitOfWork uow = new UnitOfWork(false))
            {
                // Only Clear is guarded here. Later steps read and add to data without a null
                // check, so data must be non-null by the first yearly aggregation.
                if (data != null) {
                    data.Clear();
                }

                // OrderBy is deferred, so every foreach and every call that enumerates this
                // sequence sorts again by Code. Yearly sums match rows by Name, so two
                // inspectorates sharing a name would have their rows summed together.
                var inspecrorates = new InspectorateDAO(uow).GetAllWithoutZeroInspectorate().OrderBy( x => x.Code);
                AnalyticalPanelDAO apanCommonDAO = new AnalyticalPanelDAO(uow);
                List<CarReportView> listNew = new List<CarReportView>();
                List<CarReportView> listOld = new List<CarReportView>();

                //Загрузка данных о регистрациях и перерегистрациях машин за текущий год
                PrintLog(String.Format("Загрузка данных о регистрациях  и перерегистрациях машин за {0} год.", currentYear));
                // All twelve months are queried, including months of the current year that have
                // not yet come; those months get whatever the DAO returns for that range.
                for (int month = 1; month < 13; month++)
                {
                    DateTime start = new DateTime(currentYear, month, 1);
                    // The range ends at 23:59:59 on the month's last day. DaysInMonth accounts for
                    // leap years, so for February the end day is 29 in a leap year and 28
                    // otherwise.
                    DateTime end = new DateTime(currentYear, month, DateTime.DaysInMonth(currentYear, month), 23, 59, 59);
                    // New and old registrations are fetched separately for the same range. Both
                    // lists go to SaveRegistrationNewAndOldData together with the year as text and
                    // the month number, and it records that month's rows in data.
                    listNew = apanCommonDAO.GetRegistrationByGroups(start, end);
                    listOld = apanCommonDAO.GetRegistrationOldByGroups(start, end);
                    SaveRegistrationNewAndOldData(inspecrorates, listNew, listOld, currentYear.ToString(), month);
                }
                foreach (var i in inspecrorates)
                {
                    // yearCar is a deferred filter over data, evaluated afresh by each Sum. All
                    // three sums finish before the first Add, so the yearly rows added below never
                    // count toward their own totals, and data is not changed while it is being
                    // enumerated.
                    var yearCar = data.Where(x => x.Name == i.Name && x.Year == currentYear.ToString());
                    // Values are stored as strings and parsed here, and a Value that is not an
                    // integer makes int.Parse throw and aborts the whole load. For example,
                    // monthly values "3", "0" and "5" give a yearly row with Value "8". A type
                    // with no rows sums to 0, so the yearly row is written anyway.
                    int totalMonthCountNew = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.TotalRegistrationNewCount).Sum(x => int.Parse(x.Value));
                    int totalMonthCountOld = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.TotalRegistrationOldCount).Sum(x => int.Parse(x.Value));
                    int totalMonthCount = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.TotalRegistrationCount).Sum(x => int.Parse(x.Value));
                    // The yearly rows reuse the same TypeOfValue codes as the monthly rows. Any
                    // later sum over the same name, year and type would therefore count them as
                    // well.
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TotalRegistrationNewCount,
                        Value = totalMonthCountNew.ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TotalRegistrationOldCount,
                        Value = totalMonthCountOld.ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TotalRegistrationCount,
                        Value = totalMonthCount.ToString()
                    });
                }

                listNew.Clear();
                listOld.Clear();
                //Загрузка данных о регистрациях и перерегистрациях машин за прошлый год
                PrintLog(String.Format("Загрузка данных о регистрациях  и перерегистрациях машин за {0} год.", previousYear));
                for (int month = 1; month < 13; month++)
                {
                    DateTime start = new DateTime(previousYear, month, 1);
                    DateTime end = new DateTime(previousYear, month, DateTime.DaysInMonth(previousYear, month), 23, 59, 59);
                    listNew = apanCommonDAO.GetRegistrationByGroups(start, end);
                    listOld = apanCommonDAO.GetRegistrationOldByGroups(start, end);
                    SaveRegistrationNewAndOldData(inspecrorates, listNew, listOld, previousYear.ToString(), month);
                }
                // For the previous year, only the combined TotalRegistrationCount gets a yearly
                // row; the new and old counts remain monthly only.
                foreach (var i in inspecrorates)
                {
                    // The sum is computed in full before the Add below, so the row being added is
                    // not part of its own total.
                    int totalCount = data.Where(x => x.Name == i.Name && x.Year == previousYear.ToString()).Where(x => x.TypeOfValue == APTypeOfValueConsts.TotalRegistrationCount).Sum(x => int.Parse(x.Value));
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = previousYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TotalRegistrationCount,
                        Value = totalCount.ToString()
                    });
                }


                //Загрузка данных о снятии с учета машин за текущий год
                PrintLog(String.Format("Загрузка данных о снятии с учета машин за {0} год.", currentYear));
                // Deregistrations are loaded only for the current year.
                List<APDeregistrationDetailed> listDrg = new List<APDeregistrationDetailed>();
                for (int month = 1; month < 13; month++)
                {
                    DateTime start = new DateTime(currentYear, month, 1);
                    DateTime end = new DateTime(currentYear, month, DateTime.DaysInMonth(currentYear, month), 23, 59, 59);
                    // The first argument is null for every month. The returned list replaces the
                    // previous month's list and goes to SaveDeregistrationData with the same year
                    // text and month number.
                    listDrg = apanCommonDAO.GetDeregistrationInformation(null, start, end);
                    SaveDeregistrationData(inspecrorates, listDrg, currentYear.ToString(), month);
                }
                // Each Value expression runs inside its object initializer, before Add is called.
                // Each sum therefore sees this inspectorate's monthly rows plus the yearly rows
                // already added in this loop. Those earlier rows carry other TypeOfValue codes and
                // are filtered out, so each total counts only the monthly rows.
                foreach (var i in inspecrorates)
                {
                    var yearCar = data.Where(x => x.Name == i.Name && x.Year == currentYear.ToString());
                    // Fourteen yearly rows are added per inspectorate, one per TypeOfValue below,
                    // all under the Registration section. A type missing from every month still
                    // gets a row with Value "0".
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TotalDeregistrationCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.TotalDeregistrationCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TractorsDeregistrationCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.TractorsDeregistrationCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.TrailersDeregistrationCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.TrailersDeregistrationCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.RoadBuildingDeregistrationCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.RoadBuildingDeregistrationCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.AgriculturalDeregistrationCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.AgriculturalDeregistrationCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.OthersDeregistrationCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.OthersDeregistrationCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    // Each age-band row is the sum of that band's own monthly rows. The bands are
                    // not derived from the overall total, so they only agree with it if the
                    // monthly data does.
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationLessThanTwoYearsCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationLessThanTwoYearsCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationFromTwoTillFiveYearsCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationFromTwoTillFiveYearsCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationFromFiveTillTenYearsCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationFromFiveTillTenYearsCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationFromTenTillFifteenYearsCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationFromTenTillFifteenYearsCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationMoreThanFifteenYearsCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationMoreThanFifteenYearsCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    // The rows from here on are summed the same way, one TypeOfValue at a time,
                    // with no check that they add up to the overall deregistration total.
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationBySaleCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationBySaleCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationByWriteOffCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationByWriteOffCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                    data.Add(new DataForAnalyticalPanel()
                    {
                        Name = i.Name,
                        Year = currentYear.ToString(),
                        Section = APSectionsTypesConsts.Registration,
                        TypeOfValue = APTypeOfValueConsts.DeregistrationByChangingResidenceCount,
                        Value = yearCar.Where(x => x.TypeOfValue == APTypeOfValueConsts.DeregistrationByChangingResidenceCount).Sum(x => int.Parse(x.Value)).ToString()
                    });
                }

                // By this point data holds the monthly rows for all passes and every yearly row
                // added above.
                PrintLog("Кэширование загруженных данных.");
                // Save receives the whole collection and runs inside the same unit of work as the
                // queries.
                apanCommonDAO.Save(data);

                // CurrentProgress is shared progress state. This method advances it by one
                // ProgressPart and reports the new value through _worker, which happens only if
                // every step above completed without throwing.
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);
            }
        }
    }
}
