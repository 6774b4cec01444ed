/*
 * Builds the analytic-panel rows in the shared `data` list, one `DataForAnalyticalPanel` per
 * value, each tagged with a year, a section and a `TypeOfValue` code, with all values stored as
 * strings. `DownloadPaymentsData` clears that list and opens one `UnitOfWork`. It pulls payment
 * reports month by month for the current and previous year and operation breakdowns per
 * inspectorate for the current year, writing them through `SavePaymentsData` and
 * `SavePaymentsByOperations`. It then caches the whole list through `AnalyticalPanelDAO.Save` and
 * advances the background worker's progress. `SaveDriversInfo` appends certificate statistics to
 * the same list without clearing it, so what it adds depends on when it runs relative to the
 * clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        /// <summary>
        /// Appends one summary row and one row per licence category for a single year's driver
        /// collection; rows in this section carry no `Name` or `Month`. `year` must parse as an
        /// integer, and the collection should not be empty, because `Average` throws on an empty
        /// sequence.
        /// </summary>
        private void SaveDriversInfo(List<APDriverInfo> collection, string year)
        {
            data.Add(new DataForAnalyticalPanel
                {
                    Year = year,
                    Section = APSectionsTypesConsts.Certificates,
                    TypeOfValue = APTypeOfValueConsts.TotalDriversCount,
                    Value = collection.Count.ToString()
                });
            // Age is the panel year minus `BirthYear`, so a driver born in 1970 counts as 30 for
            // year "2000" whatever the birthday. The average is a double and is stored with the
            // current culture's `ToString` formatting.
            data.Add(new DataForAnalyticalPanel
                {
                    Year = year,
                    Section = APSectionsTypesConsts.Certificates,
                    TypeOfValue = APTypeOfValueConsts.DriverAverageAge,
                    Value = collection.Average(x => Int32.Parse(year) - x.BirthYear).ToString()
                });
            // Counts every driver whose `CountryCode` differs from 643, including a zero or unset
            // code.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.ForeignCitizensCount,
                Value = collection.Count(x => x.CountryCode != 643).ToString()
            });
            // Each category row counts drivers whose matching boolean flag is set. A driver
            // holding several categories is counted once in each, so these rows need not sum to
            // the total count.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryACount,
                Value = collection.Count(x => x.A).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryA1Count,
                Value = collection.Count(x => x.AI).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryA2Count,
                Value = collection.Count(x => x.AII).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryA3Count,
                Value = collection.Count(x => x.AIII).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryA4Count,
                Value = collection.Count(x => x.AIV).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryBCount,
                Value = collection.Count(x => x.B).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryCCount,
                Value = collection.Count(x => x.C).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryDCount,
                Value = collection.Count(x => x.D).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryECount,
                Value = collection.Count(x => x.E).ToString()
            });
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Certificates,
                TypeOfValue = APTypeOfValueConsts.CategoryFCount,
                Value = collection.Count(x => x.F).ToString()
            });
        }

        /// <summary>
        /// Refreshes the payments section for the current and previous calendar year and persists
        /// it, so the cached rows reflect the state when this runs.
        /// </summary>
        private void DownloadPaymentsData()
        {
            // Both years come from the local clock, so a run just after New Year moves the pair
            // forward.
            var currentYear = DateTime.Now.Year;
            var lastYear = currentYear - 1;

            using (var unitOfWork = new UnitOfWork(false))
            {
                // The clear happens before anything is added, which means rows added earlier,
                // including driver rows, are dropped unless they are re-added before `Save`.
                if (data != null)
                {
                    data.Clear();
                }

                // Inspectorates are ordered by `Code`, so rows for each month and year are written
                // in that order.
                var inspectorates = new InspectorateDAO(unitOfWork).GetAllWithoutZeroInspectorate().OrderBy(x => x.Code);
                var aanDAO = new AnalyticalPanelDAO(unitOfWork);

                PrintLog(String.Format("Загрузка общих данных о платежах за {0} и {1} год.", currentYear, lastYear));

                var prDAO = new PaymentReportDAO(unitOfWork);
                // Months run from 1 to 12 for both years, including months of the current year
                // that have not happened yet. Those still get rows, with whatever sums the report
                // returns, usually zero after the null check.
                for (var i = 1; i < 13; i++)
                {
                    var fromDate = new DateTime(currentYear, i, 1);
                    // The range ends at 23:59:59 of the month's last day, e.g. `DaysInMonth` gives
                    // 28 for month 2 of a non-leap year. Anything timestamped in the final
                    // sub-second of the day falls outside.
                    var tillDate = new DateTime(currentYear, i, DateTime.DaysInMonth(currentYear, i), 23, 59, 59);

                    // The same report is called with codes 1, 3 and 5 and a null first argument.
                    // The three results are passed on as duties, dues and fines, in that order.
                    var sd = prDAO.ReportPaymentSDByInspectorate(null, fromDate, tillDate, 1);
                    var haulage = prDAO.ReportPaymentSDByInspectorate(null, fromDate, tillDate, 3);
                    var reexamination = prDAO.ReportPaymentSDByInspectorate(null, fromDate, tillDate, 5);

                    SavePaymentsData(inspectorates, sd, haulage, reexamination, currentYear.ToString(), i);

                    fromDate = new DateTime(lastYear, i, 1);
                    tillDate = new DateTime(lastYear, i, DateTime.DaysInMonth(lastYear, i), 23, 59, 59);

                    sd = prDAO.ReportPaymentSDByInspectorate(null, fromDate, tillDate, 1);
                    haulage = prDAO.ReportPaymentSDByInspectorate(null, fromDate, tillDate, 3);
                    reexamination = prDAO.ReportPaymentSDByInspectorate(null, fromDate, tillDate, 5);

                    SavePaymentsData(inspectorates, sd, haulage, reexamination, lastYear.ToString(), i);
                }

                PrintLog(String.Format("Загрузка данных об оплатах по операциям за {0} год.", currentYear));

                // Operation totals cover the whole current year only; the previous year gets no
                // per-operation rows.
                var fromYearDate = new DateTime(currentYear, 1, 1);
                var tillYearDate = new DateTime(currentYear, 12, 31, 23, 59, 59);

                foreach (var inspectorate in inspectorates)
                {
                    // `Single` requires the DAO to return exactly one summary per inspectorate and
                    // throws otherwise, aborting the run before `Save`.
                    var resultByInspectorate = aanDAO.GetPaymentsByOperations(inspectorate.Id, fromYearDate,
                                                                                      tillYearDate).Single();
                    SavePaymentsByOperations(resultByInspectorate, inspectorate.Name, currentYear.ToString());
                }

                PrintLog("Кэширование загруженных данных.");
                // All rows are saved in one call at the end, so any exception earlier leaves
                // nothing saved from this run.
                aanDAO.Save(data);
                // Progress advances by one `ProgressPart` for the whole payments download,
                // reported through the shared background worker.
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);
            }
        }

        /// <summary>
        /// Writes four rows per inspectorate for one month of one year: duties, dues, fines and
        /// their sum. Rows are matched by inspectorate `Id` against each report list.
        /// </summary>
        private void SavePaymentsData(IEnumerable<Inspectorate> inspectorates, List<ReportPaymentSDView> duties, List<ReportPaymentSDView> dues, List<ReportPaymentSDView> fines, string year, int month)
        {
            foreach (var inspectorate in inspectorates)
            {
                // Each report list must contain exactly one entry per inspectorate `Id`, or
                // `Single` throws. A null `PeriodPaymentSum` is treated as 0.
                var duty = duties.Single(x => x.Id == inspectorate.Id).PeriodPaymentSum ?? 0;
                var due = dues.Single(x => x.Id == inspectorate.Id).PeriodPaymentSum ?? 0;
                var fine = fines.Single(x => x.Id == inspectorate.Id).PeriodPaymentSum ?? 0;

                data.Add(new DataForAnalyticalPanel
                {
                    Name = inspectorate.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.Duties,
                    Value = duty.ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = inspectorate.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.Dues,
                    Value = due.ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = inspectorate.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.Fines,
                    Value = fine.ToString()
                });
                // The total is the sum after null substitution, e.g. duty 100, due null and fine
                // 50 give 150.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = inspectorate.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.TotalPaymentsSum,
                    Value = (duty + due + fine).ToString()
                });
            }
        }

        /// <summary>
        /// Writes nine per-operation sums for one inspectorate and year, keyed by inspectorate name
        /// rather than id. These rows have no `Month`, which separates them from the monthly rows
        /// in the same section.
        /// </summary>
        private void SavePaymentsByOperations(APPaymentsByOperation item, string name, string year)
        {
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.RegistrationPaymentsSum,
                    Value = item.RegistrationPayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.RegistrationDocumentsReplacementPaymentsSum,
                    Value = item.ChangingRegDocsPayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationPaymentsSum,
                    Value = item.DeregistrationPayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.CheckupPaymentsSum,
                    Value = item.CheckupPayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.IssueReplacementCertificatePaymentsSum,
                    Value = item.CertificatePayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.IssueReplacementTempCertificatePaymentsSum,
                    Value = item.TempCertificatePayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.IssueTempPermissionPaymentsSum,
                    Value = item.TempPermissionPayments.ToString()
                });
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.FinesPaymentsSum,
                    Value = item.ViolationsPayments.ToString()
                });
            // Values are converted with plain `ToString`, so their format follows the property
            // types of `APPaymentsByOperation` and the current culture.
            data.Add(new DataForAnalyticalPanel
                {
                    Name = name,
                    Year = year,
                    Section = APSectionsTypesConsts.Payments,
                    TypeOfValue = APTypeOfValueConsts.OtherPaymentsSum,
                    Value = item.OtherPayments.ToString()
                });
        }
    }
}
