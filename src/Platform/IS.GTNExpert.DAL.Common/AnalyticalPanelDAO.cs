/*
 * Builds the analytics panel's figures with raw SQL over APCarRegistrationView, APDriverView and
 * the certificate and inspectorate tables, and fills and clears the panel's cache table. Most
 * queries go through Query, which adds an inspectorate filter to the WHERE clause before any GROUP
 * BY. The {n} placeholders are bound as parameters by ExecuteQuery. Save commits at once through
 * SaveChanges, while DeleteAll runs its DELETE directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IS.GTNExpert.Core.Data;
using IS.GTNExpert.Core.Data.Consts;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Figures of the analytics panel and its cache. inspectorateId null means the whole region.
    /// </summary>
    public class AnalyticalPanelDAO
    {
        private readonly UnitOfWork _unitOfWork;

        public AnalyticalPanelDAO(UnitOfWork unitOfWork)
        {
            _unitOfWork = unitOfWork;
        }

        /// <summary>
        /// Sums the kind counts of machines on register at onDate per inspectorate, person and type
        /// columns. TotalCount is the number of view rows in each group.
        /// </summary>
        public List<APAccountingByGroups> GetAccountingCarsAndOwnersByGroups(long? inspectorateId, DateTime onDate)
        {
            // onDate fills {0} of OnRegister; an inspectorate, when given, is added by Query as
            // {1}.
            return Query<APAccountingByGroups>(
                "SELECT [Inspectorate_Id], [PersonGroup_Id], [Person_Id], [ActivityType_Id], [JuridicalPersonType_Id], [PhysicalPersonType_Id], " +
                "CAST(SUM([TractorCount]) AS int) AS [TractorCount], CAST(SUM([TrailerCount]) AS int) AS [TrailerCount], " +
                "CAST(SUM([RoadBuildingCount]) AS int) AS [RoadBuildingCount], CAST(SUM([AgriculturalCount]) AS int) AS [AgriculturalCount], " +
                "CAST(SUM([OtherCount]) AS int) AS [OtherCount], CAST(SUM([OtherAutoloaderCount]) AS int) AS [OtherAutoloaderCount], " +
                "CAST(SUM([OtherKvadroCount]) AS int) AS [OtherKvadroCount], CAST(SUM([OtherMotoCount]) AS int) AS [OtherMotoCount], " +
                "CAST(SUM([OtherSnowmobileCount]) AS int) AS [OtherSnowmobileCount], CAST(SUM([OtherSelfmadeCount]) AS int) AS [OtherSelfmadeCount], " +
                "CAST(SUM([OtherOtherCount]) AS int) AS [OtherOtherCount], COUNT(*) AS [TotalCount] " +
                "FROM [dbo].[APCarRegistrationView]" + OnRegister,
                " GROUP BY [Inspectorate_Id], [PersonGroup_Id], [Person_Id], [ActivityType_Id], [JuridicalPersonType_Id], [PhysicalPersonType_Id]",
                inspectorateId, onDate);
        }

        public List<APCarsAndEnterprisesAPK> GetCarsAndEnterprisesInApk(long? inspectorateId, DateTime onDate)
        {
            // The args fill {0} with onDate, {1} with the APK activity type and {2} with the value
            // 2, and an inspectorate becomes {3}. COUNT(DISTINCT CASE …) counts each person once,
            // since CASE yields NULL for other rows and COUNT skips NULL: a person with three
            // machines adds 1.
            return Query<APCarsAndEnterprisesAPK>(
                "SELECT [Inspectorate_Id], COUNT(*) AS [TotalCarsCount], " +
                "CAST(SUM(CASE WHEN [ActivityType_Id] = {1} THEN 1 ELSE 0 END) AS int) AS [CarsApkCount], " +
                "COUNT(DISTINCT CASE WHEN [PersonGroup_Id] = {2} THEN [Person_Id] END) AS [EnterprisesTotalCount], " +
                "COUNT(DISTINCT CASE WHEN [PersonGroup_Id] = {2} AND [ActivityType_Id] = {1} THEN [Person_Id] END) AS [EnterprisesApkCount] " +
                "FROM [dbo].[APCarRegistrationView]" + OnRegister,
                " GROUP BY [Inspectorate_Id]",
                inspectorateId, onDate, ActivityTypeConsts.APK, 2L);
        }

        public List<CarReportView> GetRegistrationByGroups(DateTime from, DateTime to)
        {
            // Counts registrations in the period that are not re-registrations.
            return Registrations(from, to, false);
        }

        public List<CarReportView> GetRegistrationOldByGroups(DateTime from, DateTime to)
        {
            // The same counts for re-registrations only.
            return Registrations(from, to, true);
        }

        public List<APDeregistrationDetailed> GetDeregistrationInformation(long? inspectorateId, DateTime from, DateTime to)
        {
            // BETWEEN includes both ends; the result has the view rows whose DeregistrationDate
            // falls in the period.
            return Query<APDeregistrationDetailed>(Detailed + " WHERE [DeregistrationDate] BETWEEN {0} AND {1}", "", inspectorateId, from, to);
        }

        public List<APDeregistrationDetailed> GetIssueYearsByGroups(long? inspectorateId, DateTime onDate)
        {
            // Uses the on-register condition instead, giving the rows on register at onDate with
            // their issue years and kind flags.
            return Query<APDeregistrationDetailed>(Detailed + OnRegister, "", inspectorateId, onDate);
        }

        public List<ReportMediumView> GetIssuedUtmCount(long? inspectorateId, DateTime from, DateTime to)
        {
            // The count runs per inspectorate in a subquery, so every inspectorate appears even
            // with 0. Wrapping it as r with WHERE 1 = 1 lets Query add its AND at the outer level.
            return Query<ReportMediumView>(
                "SELECT * FROM (SELECT i.[Id] AS [Inspectorate_Id], (SELECT COUNT(*) FROM [dbo].[CertificateSet] c " +
                "WHERE c.[Inspectorate_Id] = i.[Id] AND c.[IssueDate] BETWEEN {0} AND {1}) AS [CertificateCount] " +
                "FROM [dbo].[InspectorateSet] i) r WHERE 1 = 1", "", inspectorateId, from, to);
        }

        public List<APDriverInfo> GetDriversInfoDetailed(DateTime onDate)
        {
            // Drivers active at onDate: issued by then and not yet ended. Rows without BirthYear
            // are left out, and there is no inspectorate filter.
            return _unitOfWork.ExecuteQuery<APDriverInfo>(
                "SELECT [BirthYear], [CountryCode], [A], [AI], [AII], [AIII], [AIV], [B], [C], [D], [E], [F] FROM [dbo].[APDriverView] " +
                "WHERE [IssueDate] <= {0} AND ([EndDate] IS NULL OR [EndDate] > {0}) AND [BirthYear] IS NOT NULL", onDate);
        }

        public List<APPaymentsByOperation> GetPaymentsByOperations(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }

        public List<APPrescriptionsInformation> GetPrescriptionsInformation(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }

        public List<APOffenderSum> GetOffendersAndSums(long? inspectorateId, DateTime from, DateTime to)
        {
            throw new NotImplementedException();
        }

        public void Save(List<DataForAnalyticalPanel> data)
        {
            // Adds the rows and commits them at once, together with any other pending changes of
            // this unit of work.
            _unitOfWork.DbSet<DataForAnalyticalPanel>().AddRange(data);
            _unitOfWork.SaveChanges();
        }

        public void DeleteAll()
        {
            // Runs directly on the database, so it needs no SaveChanges and does not touch
            // entities already tracked.
            _unitOfWork.Database.ExecuteSqlCommand("DELETE FROM [dbo].[DataForAnalyticalPanelSet]");
        }

        /// <summary>
        /// Machines on register at {0}: registered by then and not yet deregistered.
        /// </summary>
        private const string OnRegister = " WHERE [RegistrationDate] <= {0} AND ([DeregistrationDate] IS NULL OR [DeregistrationDate] > {0})";

        /// <summary>
        /// Casting a count to bit turns 0 into false and any other value into true, so each row
        /// shows which kinds it counts.
        /// </summary>
        private const string Detailed =
            "SELECT [Inspectorate_Id], [CarIssueYear], CAST([TractorCount] AS bit) AS [Tractor], CAST([TrailerCount] AS bit) AS [Trailer], " +
            "CAST([RoadBuildingCount] AS bit) AS [RoadBuilding], CAST([AgriculturalCount] AS bit) AS [Agricultural], " +
            "CAST([OtherCount] AS bit) AS [Other], [DeregistrationReason_Id] FROM [dbo].[APCarRegistrationView]";

        /// <summary>
        /// New registrations (or re-registrations) in the period by inspectorate and kind.
        /// </summary>
        private List<CarReportView> Registrations(DateTime from, DateTime to, bool reregistration)
        {
            // The NULL columns give the result the shape CarReportView expects; only the counts
            // are filled. {2} selects re-registrations or new ones, and BETWEEN includes both
            // dates.
            return _unitOfWork.ExecuteQuery<CarReportView>(
                "SELECT [Inspectorate_Id], CAST(NULL AS int) AS [InspectorateCode], CAST(NULL AS nvarchar(max)) AS [AddressObjectName], " +
                "CAST(NULL AS datetime) AS [NextCheckupDate], CAST(NULL AS nvarchar(max)) AS [PersonGroupName], CAST(NULL AS nvarchar(max)) AS [Name], " +
                "CAST(NULL AS nvarchar(max)) AS [PhoneNumber], CAST(NULL AS nvarchar(max)) AS [Address], COUNT(*) AS [TotalCount], " +
                "CAST(NULL AS int) AS [CarCount], CAST(SUM([TractorCount]) AS int) AS [TractorCount], CAST(SUM([TrailerCount]) AS int) AS [TrailerCount], " +
                "CAST(SUM([RoadBuildingCount]) AS int) AS [RoadBuildingCount], CAST(SUM([AgriculturalCount]) AS int) AS [AgriculturalCount], " +
                "CAST(SUM([OtherCount]) AS int) AS [OtherCount] FROM [dbo].[APCarRegistrationView] " +
                "WHERE [IsReregistration] = {2} AND [RegistrationDate] BETWEEN {0} AND {1} GROUP BY [Inspectorate_Id]", from, to, reregistration);
        }

        /// <summary>
        /// Runs sql (a WHERE clause last) with args, narrowed to one inspectorate when inspectorateId is set,
        /// then the rest of the statement.
        /// </summary>
        private List<T> Query<T>(string sql, string rest, long? inspectorateId, params object[] args)
        {
            // The filter's placeholder number is args.Length: with onDate alone it is {1}, with
            // from and to it is {2}. sql must end in a WHERE condition for the AND to narrow it.
            if (inspectorateId.HasValue)
            {
                sql += " AND [Inspectorate_Id] = {" + args.Length + "}";
                args = args.Concat(new object[] { inspectorateId.Value }).ToArray();
            }
            return _unitOfWork.ExecuteQuery<T>(sql + rest, args);
        }
    }
}
