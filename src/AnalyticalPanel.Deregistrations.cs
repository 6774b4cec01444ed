/*
 * Builds per-inspectorate deregistration statistics for the analytical panel from a flat list of
 * deregistration records. For each inspectorate it filters the records by Inspectorate_Id. It then
 * appends fourteen rows to the shared data collection, all tagged with the given year, month and
 * the Registration section: a total, five vehicle-category counts, five vehicle-age bands and
 * three deregistration-reason counts. Every value is stored as a string. The method only appends,
 * so calling it twice for the same period adds duplicate rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.Platform.Core.Data;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        /// <summary>
        /// Every inspectorate in the sequence gets all fourteen rows, even one with no matching
        /// records, in which case every value is "0". The year is parsed with Int32.Parse only
        /// inside the age-band filters, and those run lazily when Count enumerates them. An
        /// unparsable year therefore throws only for an inspectorate that has at least one record
        /// with an issue year, and by then that inspectorate's six count rows have already been
        /// added.
        /// </summary>
        private void SaveDeregistrationData(IEnumerable<Inspectorate> inspectorates, List<APDeregistrationDetailed> deregistration, string year, int month)
        {
            foreach (var i in inspectorates)
            {
                // This is a deferred LINQ query, not a materialized list, so each of the rows
                // below rescans the whole deregistration list when its Count runs.
                var deregistrationByInspectorate =
                    deregistration.Where(x => x.Inspectorate_Id == i.Id);
                // Records without CarIssueYear are dropped here, so they count toward the total
                // and category rows but toward no age band, and the band sums can be less than the
                // total. The OrderBy does not change any count.
                var deregistrationByInspectorateWithYear =
                    deregistrationByInspectorate.Where(x => x.CarIssueYear.HasValue).OrderBy(x => x.CarIssueYear);

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TotalDeregistrationCount,
                    Value = deregistrationByInspectorate.Count().ToString()
                });
                // The category flags are independent booleans. A record with several flags set is
                // counted in each matching row, and a record with none set appears only in the
                // total.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TractorsDeregistrationCount,
                    Value = deregistrationByInspectorate.Where(x => x.Tractor).Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TrailersDeregistrationCount,
                    Value = deregistrationByInspectorate.Where(x => x.Trailer).Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.RoadBuildingDeregistrationCount,
                    Value = deregistrationByInspectorate.Where(x => x.RoadBuilding).Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.AgriculturalDeregistrationCount,
                    Value = deregistrationByInspectorate.Where(x => x.Agricultural).Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.OthersDeregistrationCount,
                    Value = deregistrationByInspectorate.Where(x => x.Other).Count().ToString()
                });
                // Age is the report year minus the issue year, whole years only, with the month
                // ignored. For example, with report year Y, issue year Y-1 gives age 1 and lands
                // here, while Y-2 gives age 2 and goes to the next band. An issue year later than
                // Y gives a negative age, which also lands in this band.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationLessThanTwoYearsCount,
                    Value =
                        deregistrationByInspectorateWithYear.Where(x => Int32.Parse(year) - x.CarIssueYear.Value < 2)
                            .Count().ToString()
                });
                // The bands are half-open ranges, [2,5), [5,10) and [10,15), so every record with
                // an issue year falls into exactly one of the five age rows. An age of exactly 5
                // goes to the next band, not this one.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationFromTwoTillFiveYearsCount,
                    Value =
                        deregistrationByInspectorateWithYear.Where(
                            x => Int32.Parse(year) - x.CarIssueYear.Value >= 2 && Int32.Parse(year) - x.CarIssueYear.Value < 5)
                            .Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationFromFiveTillTenYearsCount,
                    Value =
                        deregistrationByInspectorateWithYear.Where(
                            x => Int32.Parse(year) - x.CarIssueYear.Value >= 5 && Int32.Parse(year) - x.CarIssueYear.Value < 10)
                            .Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationFromTenTillFifteenYearsCount,
                    Value =
                        deregistrationByInspectorateWithYear.Where(
                            x => Int32.Parse(year) - x.CarIssueYear.Value >= 10 && Int32.Parse(year) - x.CarIssueYear.Value < 15)
                            .Count().ToString()
                });
                // This is the open-ended top band: age 15 and above, with no upper limit.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationMoreThanFifteenYearsCount,
                    Value = deregistrationByInspectorateWithYear.Where(x => Int32.Parse(year) - x.CarIssueYear.Value >= 15).Count().ToString()
                });
                // The reason rows compare DeregistrationReason_Id with three constants only. A
                // record with any other reason appears in none of them, so these three counts need
                // not add up to the total.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationBySaleCount,
                    Value = deregistrationByInspectorate.Where(x => x.DeregistrationReason_Id == DeregistrationReasonConsts.Sale).Count().ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationByWriteOffCount,
                    Value = deregistrationByInspectorate.Where(x => x.DeregistrationReason_Id == DeregistrationReasonConsts.WriteOff).Count().ToString()
                });
                // Rows identify the inspectorate by Name, not by Id, so two inspectorates that
                // share a name produce rows that cannot be told apart.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.DeregistrationByChangingResidenceCount,
                    Value = deregistrationByInspectorate.Where(x => x.DeregistrationReason_Id == DeregistrationReasonConsts.EditPlace).Count().ToString()
                }); 
            }
        }
    }
}
