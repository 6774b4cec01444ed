/*
 * Turns two lists of car report rows, one new and one old, into per-inspectorate registration
 * figures for the analytical panel. For every inspectorate it sums five vehicle category counts in
 * each list. It then appends eight records to the shared data collection: one combined total per
 * category, then the new-only, old-only and grand totals. Each record carries the inspectorate
 * name, the given year and month and the registration section, with its number stored as a string.
 */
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
        /// Only appends to data and never clears it, so a second call for the same year and month
        /// adds another full set of records.
        /// </summary>
        private void SaveRegistrationNewAndOldData(IEnumerable<Inspectorate> inspectorates,
            List<CarReportView> registration, List<CarReportView> registrationOld, string year, int month)
        {
            // An inspectorate with no matching rows in either list still gets all eight records,
            // each with value "0".
            foreach (var i in inspectorates)
            {
                // These filters are deferred, so each Sum call below scans the whole list again.
                // Rows whose Inspectorate_Id matches no inspectorate are never counted.
                var regNew = registration.Where(x => x.Inspectorate_Id == i.Id);
                var regOld = registrationOld.Where(x => x.Inspectorate_Id == i.Id);

                // New and old sums are kept apart because they are combined in two ways: within
                // each category and across all categories.
                var trN = regNew.Sum(x => x.TractorCount) ?? 0;
                var trO = regOld.Sum(x => x.TractorCount) ?? 0;

                var trlN = regNew.Sum(x => x.TrailerCount) ?? 0;
                var trlO = regOld.Sum(x => x.TrailerCount) ?? 0;

                var rbN = regNew.Sum(x => x.RoadBuildingCount) ?? 0;
                var rbO = regOld.Sum(x => x.RoadBuildingCount) ?? 0;

                var agrN = regNew.Sum(x => x.AgriculturalCount) ?? 0;
                var agrO = regOld.Sum(x => x.AgriculturalCount) ?? 0;

                var othN = regNew.Sum(x => x.OtherCount) ?? 0;
                var othO = regOld.Sum(x => x.OtherCount) ?? 0;

                // Each category record adds new and old for one category; for example, trN = 3 and
                // trO = 2 give the tractor record "5".
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TractorsRegistrationTotalCount,
                    Value = (trN + trO).ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TrailersRegistrationTotalCount,
                    Value = (trlN + trlO).ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.RoadBuildingRegistrationTotalCount,
                    Value = (rbN + rbO).ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.AgriculturalRegistrationTotalCount,
                    Value = (agrN + agrO).ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.OthersRegistrationTotalCount,
                    Value = (othN + othO).ToString()
                });
                // New-only total over all five categories; with tractors 3, trailers 1 and the
                // rest 0 in the new list, it stores "4".
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TotalRegistrationNewCount,
                    Value = (trN + trlN + rbN + agrN + othN).ToString()
                });
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TotalRegistrationOldCount,
                    Value = (trO + trlO + rbO + agrO + othO).ToString()
                });
                // Grand total, equal to the new-only plus old-only values above, and also to the
                // sum of the five category records.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Month = month,
                    Section = APSectionsTypesConsts.Registration,
                    TypeOfValue = APTypeOfValueConsts.TotalRegistrationCount,
                    Value = (trN + trlN + rbN + agrN + othN + trO + trlO + rbO + agrO + othO).ToString()
                });
            }
        }

    }
}
