/*
 * Builds the violations section of the analytical panel. Inside one unit of work it reads report
 * cells, each with a Row, a Column and a nullable Count or Sum, plus payment, prescription and
 * offender queries. It turns them into DataForAnalyticalPanel records in the shared data list. The
 * list is cleared first, filled with monthly protocol counts for the current and previous year,
 * per-inspectorate yearly figures, year money totals and two packed text values, then saved
 * through analyticalPanelDAO and followed by a progress step. The current-year monthly loop must
 * run before the money totals are written, because it is the only place those totals are
 * accumulated.
 */
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL.AdministrativeViolation;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.DAL.Payment;
using IS.GTNExpert.Platform.Core.Data;
using IS.GTNExpert.Platform.DAL.Common;
using System;
using System.Linq;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        /// <summary>
        /// Загрузить данные о правонарушениях
        /// </summary>
        private void DownloadViolationsData()
        {
            // Both years come from the local clock, so the current-year ranges below also cover
            // months that have not happened yet.
            var curYear = DateTime.Now.Year;
            var prevYear = curYear - 1;
            DateTime startDate, endDate;
            using (var unitOfWork = new UnitOfWork(false))
            {
                // Clearing drops rows left by an earlier run, so the final Save receives only what
                // this method adds.
                if (data != null)
                    data.Clear();

                // Ordering by Code fixes the order in which per-inspectorate records are appended
                // to data.
                var inspectorates = new InspectorateDAO(unitOfWork).GetAllWithoutZeroInspectorate().OrderBy(x => x.Code).ToList();
                var analyticalPanelDAO = new AnalyticalPanelDAO(unitOfWork);
                var reportPaymentDAO = new PaymentReportDAO(unitOfWork);
                var AdmViolationReportDAO = new AdministrativeViolationReportDAO(unitOfWork);

                PrintLog(@"Загрузка данных о составленных протоколах за текущий год.");

                #region Протоколы за текущий год
                // Running totals for the whole current year, filled month by month in the loop
                // below and written out only after the per-inspectorate sections.
                var IssuedSumForYear = (decimal)0;
                var PaymentSumForYear = (decimal)0;
                // i runs 1 through 12, one report call per calendar month.
                for (int i = 1; i < 13; i++)
                {
                    startDate = new DateTime(curYear, i, 1);
                    // The end is the last second of the month's last day, for example 2024 and i =
                    // 2 give 29 days and an end of 29 February 23:59:59.
                    endDate = new DateTime(curYear, i, DateTime.DaysInMonth(curYear, i), 23, 59, 59);

                    // These counters restart at zero every month, so each stored value is that
                    // month's figure alone, not a running total.
                    var citizenProtocolsMadeCount = 0;
                    var officialsProtocolsMadeCount = 0;
                    var individualEntrepreneursProtocolsCount = 0;
                    var juridicalProtocolsCount = 0;
                    // The inspectorate argument is null here, unlike the per-inspectorate calls
                    // further down, and the monthly figures rest on this one call.
                    var reportKCH6 = AdmViolationReportDAO.ReportKCH6(null, startDate, endDate);
                    // The payment report is queried for the same month with a fixed argument of 5,
                    // and its PeriodPaymentSum values are summed; LINQ's Sum over nullable values
                    // skips nulls.
                    var paymentSD = reportPaymentDAO.ReportPaymentSDByInspectorate(null, startDate, endDate, 5).Sum(x => x.PeriodPaymentSum);
                    PaymentSumForYear += paymentSD.HasValue ? paymentSD.Value : 0;
                    // Two cell blocks are added: rows 49 to 54 in columns 2 to 5 and rows 35 to 53
                    // in columns 8 to 11. Their column ranges do not overlap, so no cell is
                    // counted twice.
                    var IssuedOpenMonth = reportKCH6.Where(x => ((x.Row >= 49 && x.Row <= 54) && (x.Column >= 2 && x.Column <= 5)) || ((x.Row >= 35 && x.Row <= 53) && (x.Column >= 8 && x.Column <= 11))).Sum(x => x.Sum);
                    IssuedSumForYear += IssuedOpenMonth.HasValue ? IssuedOpenMonth.Value : 0;
                    // Rows 11 to 34 are summed one column at a time. Column 2 feeds rows, 3 feeds
                    // iniDoroga, 4 feeds individual and 5 feeds sum, which later become the
                    // citizen, officials, individual entrepreneur and juridical counts.
                    var rows = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 2).Sum(x => x.Count);
                    var iniDoroga = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 3).Sum(x => x.Count);
                    var individual = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 4).Sum(x => x.Count);
                    var sum = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 5).Sum(x => x.Count);
                    citizenProtocolsMadeCount += rows.HasValue ? rows.Value : 0;
                    officialsProtocolsMadeCount += iniDoroga.HasValue ? iniDoroga.Value : 0;
                    individualEntrepreneursProtocolsCount += individual.HasValue ? individual.Value : 0;
                    juridicalProtocolsCount += sum.HasValue ? sum.Value : 0;
                    // Four records per month carry Month and the year as a string but no Name; the
                    // order here is citizens, officials, juridical, then individual entrepreneurs.
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.CitizensProtocolsMadeCount, Value = citizenProtocolsMadeCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.OfficialsProtocolsMadeCount, Value = officialsProtocolsMadeCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.JuridicalProtocolsCount, Value = juridicalProtocolsCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.IndividualEntrepreneursProtocolsCount, Value = individualEntrepreneursProtocolsCount.ToString() });
                }
                #endregion

                PrintLog(@"Загрузка данных о составленных протоколах за предыдущий год.");

                #region Протоколы за предыдущий год
                // Same monthly protocol counts for the previous year, but without the payment or
                // imposed-sum cells, so money totals exist only for the current year.
                for (int i = 1; i < 13; i++)
                {
                    startDate = new DateTime(prevYear, i, 1);
                    endDate = new DateTime(prevYear, i, DateTime.DaysInMonth(prevYear, i), 23, 59, 59);

                    var citizenProtocolsMadeCount = 0;
                    var officialsProtocolsMadeCount = 0;
                    var individualEntrepreneursProtocolsCount = 0;
                    var juridicalProtocolsCount = 0;
                    var reportKCH6 = AdmViolationReportDAO.ReportKCH6(null, startDate, endDate);
                    var rows = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 2).Sum(x => x.Count);
                    var iniDoroga = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 3).Sum(x => x.Count);
                    var individual = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 4).Sum(x => x.Count);
                    var sum = reportKCH6.Where(x => x.Row >= 11 && x.Row <= 34 && x.Column == 5).Sum(x => x.Count);
                    citizenProtocolsMadeCount += rows.HasValue ? rows.Value : 0;
                    officialsProtocolsMadeCount += iniDoroga.HasValue ? iniDoroga.Value : 0;
                    individualEntrepreneursProtocolsCount += individual.HasValue ? individual.Value : 0;
                    juridicalProtocolsCount += sum.HasValue ? sum.Value : 0;
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = prevYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.CitizensProtocolsMadeCount, Value = citizenProtocolsMadeCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = prevYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.OfficialsProtocolsMadeCount, Value = officialsProtocolsMadeCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = prevYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.JuridicalProtocolsCount, Value = juridicalProtocolsCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Month = i, Year = prevYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.IndividualEntrepreneursProtocolsCount, Value = individualEntrepreneursProtocolsCount.ToString() });
                }
                #endregion

                PrintLog(@"Загрузка данных о нарушениях и предписаниях.");

                #region Нарушения за текущий год
                // From here on, figures are per inspectorate over the whole current year, and
                // records carry Name instead of Month.
                startDate = new DateTime(curYear, 1, 1);
                endDate = new DateTime(curYear, 12, 31, 23, 59, 59);
                foreach (var inspectorate in inspectorates)
                {
                    var reportKCH6 = AdmViolationReportDAO.ReportKCH6(inspectorate.Id, startDate, endDate);
                    // Each quantity below is a sum of Count over a fixed block of report cells for
                    // this inspectorate. Unset cells add nothing, and a zero fallback is used
                    // before writing.
                    var withWarning = reportKCH6.Where(x => x.Row >= 38 && x.Row <= 40 && x.Column == 2).Sum(x => x.Count);
                    var fineCount = reportKCH6.Where(x => x.Row >= 42 && x.Row <= 47 && (x.Column >= 2 && x.Column <= 5)).Sum(x => x.Count);
                    var stoped = reportKCH6.Where(x => x.Row == 59 && (x.Column >= 2 && x.Column <= 5)).Sum(x => x.Count);                    
                    var postCourtWithWarning = reportKCH6.Where(x => (x.Row == 12 || x.Row == 13) && x.Column == 8).Sum(x => x.Count);
                    var postCourtFine = reportKCH6.Where(x => (x.Row >= 15 && x.Row <= 33) && (x.Column >= 8 && x.Column <= 11)).Sum(x => x.Count);
                    var postCourtStoped = reportKCH6.Where(x => x.Row == 55 && x.Column == 8).Sum(x => x.Count);
                    var postCourtLostRights = reportKCH6.Where(x => x.Row == 66 && (x.Column >= 8 && x.Column <= 11)).Sum(x => x.Count);
                    var postCourtWithWarningCount = postCourtWithWarning.HasValue ? postCourtWithWarning.Value : 0;
                    var withWarningCount = withWarning.HasValue ? withWarning.Value : 0;
                    var postCourtFineCount = postCourtFine.HasValue ? postCourtFine.Value : 0;
                    var fineCountCount = fineCount.HasValue ? fineCount.Value : 0;
                    var toCourtCount = reportKCH6.Where(x => x.Row == 61 && x.Column == 2).Sum(x => x.Count);
                    // Eight records per inspectorate, all tagged with the current year.
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.WarningsConsideredInGtn, Value = withWarningCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.FinesConsideredInGtn, Value = fineCountCount.ToString() });                    
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.StoppedInGtn, Value = (stoped.HasValue ? stoped.Value : 0).ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.WarningsConsideredInCourt, Value = postCourtWithWarningCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.FinesConsideredInCourt, Value = postCourtFineCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.StoppedInCourt, Value = (postCourtStoped.HasValue ? postCourtStoped.Value : 0).ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.DeprivationsConsideredInCourt, Value = (postCourtLostRights.HasValue ? postCourtLostRights.Value : 0).ToString() });                    
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.SubmittedToCourtCount, Value = (toCourtCount.HasValue ? toCourtCount.Value : 0).ToString() });                    
                }
                startDate = new DateTime(curYear, 1, 1);
                endDate = new DateTime(curYear, 12, 31, 23, 59, 59);
                foreach (var inspectorate in inspectorates)
                {
                    // Single expects the query to return exactly one row per inspectorate and
                    // throws on zero or several.
                    var info = analyticalPanelDAO.GetPrescriptionsInformation(inspectorate.Id, startDate, endDate).Single();
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Section = APSectionsTypesConsts.Violations, Year = curYear.ToString(), TypeOfValue = APTypeOfValueConsts.IssuedPrescriptionsCount, Value = info.IssuedCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Section = APSectionsTypesConsts.Violations, Year = curYear.ToString(), TypeOfValue = APTypeOfValueConsts.ExecutedPrescriptionsCount, Value = info.ExecutedCount.ToString() });
                    data.Add(new DataForAnalyticalPanel { Name = inspectorate.Name, Section = APSectionsTypesConsts.Violations, Year = curYear.ToString(), TypeOfValue = APTypeOfValueConsts.ExceededPrescriptionsCount, Value = info.OverdueCount.ToString() });
                }
                PrintLog(@"Загрузка данных о нарушениях по статьям.");
                // Year money totals accumulated in the first monthly loop, written as one record
                // each with neither Name nor Month.
                data.Add(new DataForAnalyticalPanel { Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.FinesImposedSum, Value = IssuedSumForYear.ToString() });
                data.Add(new DataForAnalyticalPanel { Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.FinesPaidSum, Value = PaymentSumForYear.ToString() });
                startDate = new DateTime(curYear, 1, 1);
                endDate = new DateTime(curYear, 12, 31, 23, 59, 59);
                // System-wide counts across the listed inspectorates, stored only as the one
                // combined string built after the loop.
                var XCount = 0;
                var VCount = 0;
                var IXCount = 0;
                var IVCount = 0;
                var XIXCount = 0;
                var XXXCount = 0;
                var XIIXCount = 0;
                var XIIXNumber = 0;
                var XIIXIIXCount = 0;
                var XIIXIIXNumber = 0;
                foreach (var inspectorate in inspectorates)
                {
                    var reportKCH6 = AdmViolationReportDAO.ReportKCH6(inspectorate.Id, startDate, endDate);
                    // && binds tighter than ||, so this matches rows 39, 44 or 61 in columns 2 or
                    // 3, or rows 15 or 55 in column 8.
                    var XTemp = reportKCH6.Where(x => (x.Row == 39 || x.Row == 44 || x.Row == 61) && (x.Column == 2 || x.Column == 3) || (x.Row == 15 || x.Row == 55) && (x.Column == 8)).Sum(x => x.Count);
                    var VTemp = reportKCH6.Where(x => (x.Row == 40 || x.Row == 47) && (x.Column >= 2 && x.Column <= 5)).Sum(x => x.Count);
                    var IXTemp = reportKCH6.Where(x => (x.Row == 38 || x.Row == 43) && x.Column == 2).Sum(x => x.Count);
                    var IVTemp = reportKCH6.Where(x => x.Row == 42 && x.Column == 3).Sum(x => x.Count);
                    var XIXTemp = reportKCH6.Where(x => x.Row == 45 && x.Column == 2).Sum(x => x.Count);
                    // XIIXCount and XIIXIIXCount span columns 8 to 11, while XIIXNumber and
                    // XIIXIIXNumber read only column 8 of rows 23 and 31.
                    var XIIXTemp = reportKCH6.Where(x => x.Row == 33 && x.Column >= 8 && x.Column <= 11).Sum(x => x.Count);
                    var XXXTemp = reportKCH6.Where(x => x.Row == 46 && (x.Column == 2 || x.Column == 4 || x.Column == 5)).Sum(x => x.Count);
                    var XIIXIIXTemp = reportKCH6.Where(x => x.Row == 28 && x.Column >= 8 && x.Column <= 11).Sum(x => x.Count);
                    var XIIXNumberTemp = reportKCH6.Where(x => x.Row == 23 && x.Column == 8).Sum(x => x.Count);
                    var XIIXIIXNumberTemp = reportKCH6.Where(x => x.Row == 31 && x.Column == 8).Sum(x => x.Count);
                    // Each per-inspectorate partial is added with a zero fallback, so an
                    // inspectorate with no matching cells contributes 0.
                    XCount += XTemp.HasValue ? XTemp.Value : 0;
                    VCount += VTemp.HasValue ? VTemp.Value : 0;
                    IXCount += IXTemp.HasValue ? IXTemp.Value : 0;
                    IVCount += IVTemp.HasValue ? IVTemp.Value : 0;
                    XIXCount += XIXTemp.HasValue ? XIXTemp.Value : 0;
                    XXXCount += XXXTemp.HasValue ? XXXTemp.Value : 0;
                    XIIXCount += XIIXTemp.HasValue ? XIIXTemp.Value : 0;
                    XIIXNumber += XIIXNumberTemp.HasValue ? XIIXNumberTemp.Value : 0;
                    XIIXIIXCount += XIIXIIXTemp.HasValue ? XIIXIIXTemp.Value : 0;
                    XIIXIIXNumber += XIIXIIXNumberTemp.HasValue ? XIIXIIXNumberTemp.Value : 0;
                }
                // Ten entries, each a label, a carriage return and its count, separated by line
                // feeds. With XCount = 5 and VCount = 2 the text starts "9.3\r5\nч.1 ст.
                // 19.22\r2". Placeholders are filled in argument order, so reordering labels or
                // arguments alone breaks the pairing.
                var ViolationsByArticlesCount = string.Format("9.3\r{0}\nч.1 ст. 19.22\r{1}\n8.23\r{2}\n8.22\r{3}\nч.1 ст. 12.37\r{4}\nч.1 ст. 20.25\r{5}\nч.2 ст. 12.37\r{6}\nч.1 ст. 19.5\r{7}\n17.9\r{8}\n19.26\r{9}", 
                XCount, VCount, IXCount, IVCount, XIXCount, XXXCount, XIIXCount, XIIXNumber, XIIXIIXCount, XIIXIIXNumber);
                data.Add(new DataForAnalyticalPanel { Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.ViolationsByArticlesCount, Value = ViolationsByArticlesCount });
                #endregion

                #region Топ 10 правонарушеителей
                startDate = new DateTime(curYear, 1, 1);
                endDate = new DateTime(curYear, 12, 31, 23, 59, 59);
                var physicalPersonDAO = new PhysicalPersonDAO(unitOfWork);
                var juridicalPersonDAO = new JuridicalPersonDAO(unitOfWork);
                // Rows are sorted by Sum descending before grouping. GroupBy keeps
                // first-appearance order and element order, so groups follow each person's largest
                // row, and First() is that largest row, not a per-person total. For (A,100),
                // (B,80), (A,50) the groups are A then B, and the values shown are 100 and 80.
                var byPersonIdSums = analyticalPanelDAO.GetOffendersAndSums(null, startDate, endDate).OrderByDescending(x => x.Sum).GroupBy(x => x.Person_Id).ToList();
                // maxcount is the smaller of 10 and the number of groups; with no groups the loop
                // does nothing and result stays empty.
                var maxcount = byPersonIdSums.Count > 10 ? 10 : byPersonIdSums.Count;
                var counter = 0;
                var result = "";
                foreach (var group in byPersonIdSums)
                {
                    var item = group.First();
                    // Groups with a null Person_Id are skipped and do not advance counter, so they
                    // never take one of the top places.
                    if (item.Person_Id != null)
                    {
                        var byId = "";
                        // An id not found as a physical person is looked up as a juridical person
                        // instead, and only that record's Name is used.
                        var physicalPerson = physicalPersonDAO.GetById(item.Person_Id.Value);
                        if (physicalPerson != null)
                        {
                            // A physical person is shown as surname, name and middle name joined
                            // by single spaces.
                            byId = String.Format("{0} {1} {2}", physicalPerson.Surname, physicalPerson.Name, physicalPerson.Middlename);
                        }
                        else
                        {
                            byId = String.Format("{0}", juridicalPersonDAO.GetById(item.Person_Id.Value).Name);
                        }
                        // The first entry has no leading separator. Later entries are appended
                        // after a line feed, giving the same "name\rsum" lines as the article
                        // breakdown.
                        if (counter == 0)
                        {
                            result += String.Format("{0}\r{1}", byId, item.Sum);
                        }
                        else
                        {
                            result = String.Format("{0}\n{1}\r{2}", result, byId, item.Sum);
                        }
                        counter++;
                        // Stops once maxcount named entries are written, and the whole list ends
                        // up in one string record.
                        if (counter >= maxcount)
                        {
                            break;
                        }
                    }
                }
                data.Add(new DataForAnalyticalPanel { Year = curYear.ToString(), Section = APSectionsTypesConsts.Violations, TypeOfValue = APTypeOfValueConsts.OffendersTopTen, Value = result });
                #endregion

                PrintLog("Кэширование загруженных данных.");
                // Everything collected above is handed to the DAO in a single call, still inside
                // the same unit of work.
                analyticalPanelDAO.Save(data);

                // This method advances the shared CurrentProgress by ProgressPart and reports the
                // new value through _worker.
                CurrentProgress += ProgressPart;
                _worker.ReportProgress(CurrentProgress);
            }
        }
    }
}
