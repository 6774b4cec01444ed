/*
 * Turns one year's per-owner accounting records into flat name/value rows for the analytical
 * panel, appended to the class's data list. For each inspectorate it filters the records by
 * inspectorate id and splits them into person group 1 (physical) and group 2 (juridical). It then
 * sums the vehicle-category counters and adds Accounting rows for the totals plus three Owners
 * rows. After the loop it adds rows computed over the whole collection, with Name left unset:
 * counts of records of particular owner types, and a top-ten text built by joining juridical
 * records with every juridical person read through the given unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;
using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.DAL.NSI;
using IS.GTNExpert.Platform.Core.Data;

namespace IxvoDex
{
    public partial class AnalyticalPanel
    {
        /// <summary>
        /// Produces no return value; all results go into data, so calling it twice for the same
        /// year appends a second full set of rows. Row order is fixed: per inspectorate, 28
        /// Accounting rows then 3 Owners rows, and after the loop 5 Owners rows shared by all
        /// inspectorates. Year is copied into each row unchanged, and uow is used only to read
        /// juridical persons for the top list.
        /// </summary>
        private void SaveAccountingAndOwnersData(
            IEnumerable<Inspectorate> inspectorates,
            List<APAccountingByGroups> collection,
            string year,
            UnitOfWork uow)
        {

            // Records whose Inspectorate_Id matches none of the given inspectorates produce no
            // per-inspectorate rows. They still count in the whole-collection rows after the loop.
            foreach (var i in inspectorates)
            {



                // These are deferred LINQ queries, so each Sum or Count below re-enumerates
                // collection and re-applies the filters instead of reading a cached subset.
                var inspectorateCollection = collection.Where(x => x.Inspectorate_Id == i.Id);
                // Person groups are told apart only by the literal ids 1 and 2. A record with any
                // other PersonGroup_Id is left out of the physical and juridical figures but still
                // counts in the inspectorate-wide category sums further down.
                var physicalCollection = inspectorateCollection.Where(x => x.PersonGroup_Id == 1L);
                var juridicalCollection = inspectorateCollection.Where(x => x.PersonGroup_Id == 2L);

                // Each vehicle category is summed three ways: physical, juridical, and APK across
                // the inspectorate regardless of person group. So an APK record contributes both
                // to its person-group sum and to the APK sum.
                var physicalTractorCount = physicalCollection.Sum(x => x.TractorCount);
                var juridicalTractorCount = juridicalCollection.Sum(x => x.TractorCount);
                // The APK filter is rebuilt inline for each category; the five APK sums share the
                // same condition on ActivityType_Id.
                var apkTractorAccountingCount = inspectorateCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.TractorCount);
                var physicalTrailerCount = physicalCollection.Sum(x => x.TrailerCount);
                var juridicalTrailerCount = juridicalCollection.Sum(x => x.TrailerCount);
                var apkTrailerAccountingCount = inspectorateCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.TrailerCount);
                var physicalRoadBuildingCount = physicalCollection.Sum(x => x.RoadBuildingCount);
                var juridicalRoadBuildingCount = juridicalCollection.Sum(x => x.RoadBuildingCount);
                var apkRoadBuildingAccountingCount = inspectorateCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.RoadBuildingCount);
                var physicalAgriculturalCount = physicalCollection.Sum(x => x.AgriculturalCount);
                var juridicalAgriculturalCount = juridicalCollection.Sum(x => x.AgriculturalCount);
                var apkAgriculturalAccountingCount = inspectorateCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.AgriculturalCount);
                var physicalOtherCount = physicalCollection.Sum(x => x.OtherCount);
                var juridicalOtherCount = juridicalCollection.Sum(x => x.OtherCount);
                var apkOtherAccountingCount = inspectorateCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.OtherCount);

                // The accounting total for a person group is the sum of its five category
                // counters, not of TotalCount. Example: tractors 3, trailers 2, road-building 0,
                // agricultural 1, other 4 give 10.
                var physicalAccountingCount = physicalTractorCount + physicalTrailerCount + physicalRoadBuildingCount + physicalAgriculturalCount + physicalOtherCount;
                var juridicalAccountingCount = juridicalTractorCount + juridicalTrailerCount + juridicalRoadBuildingCount + juridicalAgriculturalCount + juridicalOtherCount;

                // Unlike the group totals above, the APK group figures sum TotalCount. They
                // therefore match the category-based totals only when TotalCount equals the sum of
                // the five counters on each record.
                var apkAccountingPhysicalCount = physicalCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.TotalCount);
                var apkAccountingJuridicalCount = juridicalCollection.Where(x => x.ActivityType_Id == ActivityTypeConsts.APK).Sum(x => x.TotalCount);

                // Counts records, not distinct Person_Id values. An owner appearing in several
                // records of this inspectorate is counted once per record.
                var physicalOwnersCount =
                    inspectorateCollection.Count(
                        x => x.PersonGroup_Id == 1L);
                var juridicalOwnersCount =
                    inspectorateCollection.Count(
                        x => x.PersonGroup_Id == 2L);


                // Every row of the loop carries the inspectorate name as Name. A reader of data
                // can group rows by Name, Section and TypeOfValue.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TotalAccountingPhysicalCount,
                    Value = physicalAccountingCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TotalAccountingJuridicalCount,
                    Value = juridicalAccountingCount.ToString()
                });

                // The overall accounting total is the sum of the two group totals, so records
                // outside groups 1 and 2 are not included.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TotalAccountingCount,
                    Value = (juridicalAccountingCount + physicalAccountingCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.ApkAccountingPhysicalCount,
                    Value = apkAccountingPhysicalCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.ApkAccountingJuridicalCount,
                    Value = apkAccountingJuridicalCount.ToString()
                });

                // These per-category totals sum over every record of the inspectorate, including
                // any outside groups 1 and 2. Example: trailers 2 physical, 3 juridical and 1 in
                // another group give 6 here, while the group rows show 2 and 3.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TrailersAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.TrailerCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TractorsAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.TractorCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.RoadBuildingAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.RoadBuildingCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.AgriculturalAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.AgriculturalCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersTotalAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherCount).ToString()
                });

                // The five rows from here on break the Other category into sub-counters. Each
                // comes straight from its own record field; nothing here checks that they add up
                // to OtherCount.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersAutoLoadersAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherAutoloaderCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersQuadracyclesAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherKvadroCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersMotosAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherMotoCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersSnowMobilesAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherSnowmobileCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersSelfmadeAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherSelfmadeCount).ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersAccountingCount,
                    Value = inspectorateCollection.Sum(x => x.OtherOtherCount).ToString()
                });



                // APK total is the sum of the two APK group figures, both based on TotalCount.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.ApkAccountingTotalCount,
                    Value = (apkAccountingJuridicalCount + apkAccountingPhysicalCount).ToString()
                });


                // Each category now gets its physical, juridical and APK rows in that order,
                // reusing the sums computed at the top of the loop.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TractorsAccountingPhysicalCount,
                    Value = physicalTractorCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TractorsAccountingJuridicalCount,
                    Value = juridicalTractorCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TractorsAccountingApkCount,
                    Value = apkTractorAccountingCount.ToString()
                });




                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TrailersAccountingPhysicalCount,
                    Value = physicalTrailerCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TrailersAccountingJuridicalCount,
                    Value = juridicalTrailerCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.TrailersAccountingApkCount,
                    Value = apkTrailerAccountingCount.ToString()
                });




                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.RoadBuildingAccountingPhysicalCount,
                    Value = physicalRoadBuildingCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.RoadBuildingAccountingJuridicalCount,
                    Value = juridicalRoadBuildingCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.RoadBuildingAccountingApkCount,
                    Value = apkRoadBuildingAccountingCount.ToString()
                });



                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.AgriculturalAccountingPhysicalCount,
                    Value = physicalAgriculturalCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.AgriculturalAccountingJuridicalCount,
                    Value = juridicalAgriculturalCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.AgriculturalAccountingApkCount,
                    Value = apkAgriculturalAccountingCount.ToString()
                });



                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersAccountingPhysicalCount,
                    Value = physicalOtherCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersAccountingJuridicalCount,
                    Value = juridicalOtherCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Accounting,
                    TypeOfValue = APTypeOfValueConsts.OthersAccountingApkCount,
                    Value = apkOtherAccountingCount.ToString()
                });





                // Owners rows use a different Section from the Accounting rows above but the same
                // Name and Year.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Owners,
                    TypeOfValue = APTypeOfValueConsts.PhysicalOwnersCount,
                    Value = physicalOwnersCount.ToString()
                });

                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Owners,
                    TypeOfValue = APTypeOfValueConsts.JuridicalOwnersCount,
                    Value = juridicalOwnersCount.ToString()
                });

                // The total owners figure is the physical plus juridical record counts. Like those
                // counts, it counts records, not distinct persons.
                data.Add(new DataForAnalyticalPanel
                {
                    Name = i.Name,
                    Year = year,
                    Section = APSectionsTypesConsts.Owners,
                    TypeOfValue = APTypeOfValueConsts.OwnersTotalCount,
                    Value = (physicalOwnersCount + juridicalOwnersCount).ToString()
                });
            }



            // Takes all juridical records across every inspectorate, sorts them by TotalCount
            // descending, then inner-joins each Person_Id to a juridical person's Id.
            // Enumerable.Join keeps the outer order, so the sort survives the join. Records with a
            // null Person_Id or no matching person are dropped. All juridical persons are loaded
            // through the DAO before matching.
            var top = collection.Where(x => x.PersonGroup_Id == 2L)
               .OrderByDescending(x => x.TotalCount).Join(new JuridicalPersonDAO(uow).GetAll(), x => x.Person_Id,
                y => (long?)y.Id, (x, y) => new { Name = y.Name, Count = x.TotalCount })
               .ToList();

            // takeCount is the smaller of 10 and the number of joined entries. With 3 entries the
            // loop below covers indexes 1 and 2; with 25 it stops after index 9.
            var takeCount = 10 < top.Count ? 10 : top.Count;

            // With no joined entries the top-ten value stays an empty string, and the loop does
            // not run because takeCount is 0.
            var topString = string.Empty;
            if (top.Count > 0)
            {
                // Within one entry the name and its count are separated by a carriage return. The
                // first entry is written here so that the loop can prefix each later entry with a
                // line feed.
                topString = string.Format("{0}\r{1}", top[0].Name,
                    top[0].Count);
            }

            // Each entry after the first is appended as line feed, name, carriage return, count.
            // Example: A with 5, B with 4 and C with 2 give "A\r5\nB\r4\nC\r2".
            for (int i = 1; i < takeCount; i++)
            {
                topString = string.Format("{0}\n{1}\r{2}", topString, top[i].Name,
                    top[i].Count);
            }


            // This and the next three rows count records over the whole collection, not per
            // inspectorate, and have no Name. The APK test here is on ActivityType_Id, as in the
            // loop.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.JuridicalOwnersApkCount,
                Value = collection.Where(x => x.PersonGroup_Id == 2L && x.ActivityType_Id == ActivityTypeConsts.APK).Count().ToString()
            });

            // The KFH test for juridical records reads JuridicalPersonType_Id against its own
            // constant set.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.JuridicalOwnersKfhCount,
                Value = collection.Where(x => x.PersonGroup_Id == 2L && x.JuridicalPersonType_Id == JuridicalPersonTypeConsts.KFH).Count().ToString()
            });

            // Physical records are classified by PhysicalPersonType_Id, a separate field and
            // constant set from the juridical type above.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.PhysicalOwnersIeCount,
                Value = collection.Where(x => x.PersonGroup_Id == 1L && x.PhysicalPersonType_Id == PhysicalPersonTypeConsts.IP).Count().ToString()
            });

            // Uses PhysicalPersonTypeConsts.KFH, distinct from the JuridicalPersonTypeConsts.KFH
            // used two rows earlier.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.PhysicalOwnersKfhCount,
                Value = collection.Where(x => x.PersonGroup_Id == 1L && x.PhysicalPersonType_Id == PhysicalPersonTypeConsts.KFH).Count().ToString()
            });


            // The top-ten text is added last, as one row whose Value holds the entries built
            // above.
            data.Add(new DataForAnalyticalPanel
            {
                Year = year,
                Section = APSectionsTypesConsts.Owners,
                TypeOfValue = APTypeOfValueConsts.TopTenEnterprises,
                Value = topString
            });

        }
    }
}
