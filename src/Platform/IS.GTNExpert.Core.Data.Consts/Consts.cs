/*
 * Fixed long ids of service-state rows and lookup values, one set per class, each set running from
 * 1 with no gaps. The same small numbers recur across sets with unrelated meanings, so a value
 * means something only beside the class it came from. Being const, each value is compiled into
 * every assembly that uses it, so changing one means rebuilding those assemblies, and a value must
 * keep matching the id held in the database.
 */
namespace IS.GTNExpert.Core.Data.Consts
{
    /// <summary>
    /// Ids of the rows of [dbo].[WindowsGTNExpertServiceState] written by the Windows service.
    /// </summary>
    public class WindowsGTNExpertServiceStateConst
    {
        /// <summary>
        /// Each value picks one row of the service-state table. That row's XML state can be read
        /// back into one of the statistics classes with StringExtensions.Deserialize, and the id
        /// and the target type have to agree, since nothing here links them.
        /// </summary>
        public const long GisGmp = 1;
        public const long EPGU = 2;
        public const long PaymentForCharges = 3;
        public const long SMEV3 = 4;
        public const long EpguSmev3 = 5;
        public const long GisGmpCharges = 6;
        public const long Buckup = 7;
        public const long USMT = 8;
        public const long ReadInformationMessage = 9;
        public const long NotificationsClean = 10;
        public const long BackupClear = 11;
        public const long SmevClean = 12;
        public const long Slots = 13;
        public const long Gasu = 14;
        public const long SendImns = 15;
        public const long SendMailRPGU = 16;
        public const long GEPS = 17;
    }

    /// <summary>
    /// Ids of the schedule period types of scheduled reports.
    /// </summary>
    public static class ScheduledPeriodTypeConsts
    {
        /// <summary>
        /// How often a scheduled report runs. ScheduledReportPeriodTypeConsts reuses 1 to 3 for the
        /// span a report covers, so 1 is ForSomeDays here but ForLastSomeDays there, and values
        /// from the two sets must not be compared.
        /// </summary>
        public const long ForSomeDays = 1;
        public const long EveryWeek = 2;
        public const long EveryMonth = 3;
    }

    /// <summary>
    /// Ids of the scheduled report types.
    /// </summary>
    public static class ScheduledReportTypeConsts
    {
        /// <summary>
        /// The single report type, whose per-inspectorate rows are CheckupReportView.
        /// </summary>
        public const long ConsolidatedCheckupReport = 1;
    }

    /// <summary>
    /// Ids of the report period types of scheduled reports.
    /// </summary>
    public static class ScheduledReportPeriodTypeConsts
    {
        public const long ForLastSomeDays = 1;
        public const long ForLastMonth = 2;
        public const long ForLastYear = 3;
    }

    /// <summary>
    /// Ids of the activity types of owners.
    /// </summary>
    public static class ActivityTypeConsts
    {
        public const long APK = 1;
    }

    /// <summary>
    /// Ids of the juridical person types.
    /// </summary>
    public static class JuridicalPersonTypeConsts
    {
        /// <summary>
        /// KFH is 1 here but 2 in PhysicalPersonTypeConsts, so a type id has to be checked against
        /// the set for the owner's kind. APAccountingByGroups keeps JuridicalPersonType_Id and
        /// PhysicalPersonType_Id as separate fields.
        /// </summary>
        public const long KFH = 1;
    }

    /// <summary>
    /// Ids of the physical person types.
    /// </summary>
    public static class PhysicalPersonTypeConsts
    {
        /// <summary>
        /// IP and KFH split physical owners, in line with PhysicalOwnersIeCount (38) and
        /// PhysicalOwnersKfhCount (39).
        /// </summary>
        public const long IP = 1;
        public const long KFH = 2;
    }

    /// <summary>
    /// Ids of the deregistration reasons.
    /// </summary>
    public static class DeregistrationReasonConsts
    {
        /// <summary>
        /// Sale, WriteOff and EditPlace line up in order with the deregistration counts 55, 56 and
        /// 57 of APTypeOfValueConsts.
        /// </summary>
        public const long Sale = 1;
        public const long WriteOff = 2;
        public const long EditPlace = 3;
    }

    /// <summary>
    /// Sections of the analytical panel.
    /// </summary>
    public static class APSectionsTypesConsts
    {
        /// <summary>
        /// Stored in DataForAnalyticalPanel.Section beside a TypeOfValue. The kinds in
        /// APTypeOfValueConsts run in blocks in this same order, from accounting at 1–32 to
        /// violations at 102–120.
        /// </summary>
        public const long Accounting = 1;
        public const long Owners = 2;
        public const long Registration = 3;
        public const long AgeOfCars = 4;
        public const long Certificates = 5;
        public const long Payments = 6;
        public const long Violations = 7;
    }

    /// <summary>
    /// Kinds of the figures kept in the analytical panel cache.
    /// </summary>
    public static class APTypeOfValueConsts
    {
        /// <summary>
        /// Kinds are unique across all sections, 1 to 120, so TypeOfValue alone identifies a figure
        /// and Section only groups it. Every figure, whether a count, a sum or an average, is
        /// written as text in DataForAnalyticalPanel.Value, so a reader has to parse it according
        /// to its kind.
        /// </summary>
        public const long TotalAccountingPhysicalCount = 1;
        public const long TotalAccountingJuridicalCount = 2;
        public const long TotalAccountingCount = 3;
        public const long ApkAccountingPhysicalCount = 4;
        public const long ApkAccountingJuridicalCount = 5;
        public const long TrailersAccountingCount = 6;
        public const long TractorsAccountingCount = 7;
        public const long RoadBuildingAccountingCount = 8;
        public const long AgriculturalAccountingCount = 9;
        public const long OthersTotalAccountingCount = 10;
        /// <summary>
        /// Ids 11 to 16 split the others group in the order of the six Other* counts of
        /// APAccountingByGroups, from auto-loaders to OtherOtherCount.
        /// </summary>
        public const long OthersAutoLoadersAccountingCount = 11;
        public const long OthersQuadracyclesAccountingCount = 12;
        public const long OthersMotosAccountingCount = 13;
        public const long OthersSnowMobilesAccountingCount = 14;
        public const long OthersSelfmadeAccountingCount = 15;
        public const long OthersAccountingCount = 16;
        public const long ApkAccountingTotalCount = 17;
        /// <summary>
        /// From 18 to 32 each machine group takes three ids in the order physical, juridical, APK;
        /// trailers, for example, take 21, 22 and 23.
        /// </summary>
        public const long TractorsAccountingPhysicalCount = 18;
        public const long TractorsAccountingJuridicalCount = 19;
        public const long TractorsAccountingApkCount = 20;
        public const long TrailersAccountingPhysicalCount = 21;
        public const long TrailersAccountingJuridicalCount = 22;
        public const long TrailersAccountingApkCount = 23;
        public const long RoadBuildingAccountingPhysicalCount = 24;
        public const long RoadBuildingAccountingJuridicalCount = 25;
        public const long RoadBuildingAccountingApkCount = 26;
        public const long AgriculturalAccountingPhysicalCount = 27;
        public const long AgriculturalAccountingJuridicalCount = 28;
        public const long AgriculturalAccountingApkCount = 29;
        public const long OthersAccountingPhysicalCount = 30;
        public const long OthersAccountingJuridicalCount = 31;
        public const long OthersAccountingApkCount = 32;
        public const long PhysicalOwnersCount = 33;
        public const long JuridicalOwnersCount = 34;
        public const long OwnersTotalCount = 35;
        public const long JuridicalOwnersApkCount = 36;
        public const long JuridicalOwnersKfhCount = 37;
        public const long PhysicalOwnersIeCount = 38;
        public const long PhysicalOwnersKfhCount = 39;
        public const long TopTenEnterprises = 40;
        public const long TotalRegistrationNewCount = 41;
        public const long TotalRegistrationOldCount = 42;
        public const long TotalRegistrationCount = 43;
        public const long TotalDeregistrationCount = 44;
        public const long TractorsDeregistrationCount = 45;
        public const long TrailersDeregistrationCount = 46;
        public const long RoadBuildingDeregistrationCount = 47;
        public const long AgriculturalDeregistrationCount = 48;
        public const long OthersDeregistrationCount = 49;
        /// <summary>
        /// Five age bands, which return as 63 to 67 in the age section. The ids fix only the order
        /// of the bands, not where their edges lie.
        /// </summary>
        public const long DeregistrationLessThanTwoYearsCount = 50;
        public const long DeregistrationFromTwoTillFiveYearsCount = 51;
        public const long DeregistrationFromFiveTillTenYearsCount = 52;
        public const long DeregistrationFromTenTillFifteenYearsCount = 53;
        public const long DeregistrationMoreThanFifteenYearsCount = 54;
        public const long DeregistrationBySaleCount = 55;
        public const long DeregistrationByWriteOffCount = 56;
        public const long DeregistrationByChangingResidenceCount = 57;
        public const long TractorsRegistrationTotalCount = 58;
        public const long TrailersRegistrationTotalCount = 59;
        public const long RoadBuildingRegistrationTotalCount = 60;
        public const long AgriculturalRegistrationTotalCount = 61;
        public const long OthersRegistrationTotalCount = 62;
        public const long AverageAgeOfCarsLessThanTwoYearsCount = 63;
        public const long AverageAgeOfCarsFromTwoTillFiveYearsCount = 64;
        public const long AverageAgeOfCarsFromFiveTillTenYearsCount = 65;
        public const long AverageAgeOfCarsFromTenTillFifteenYearsCount = 66;
        public const long AverageAgeOfCarsMoreThanFifteenYearsCount = 67;
        public const long AverageAgeTotalNumberOfCars = 68;
        public const long AverageAgeOfCar = 69;
        public const long TractorsAverageAge = 70;
        public const long TrailersAverageAge = 71;
        public const long RoadBuildingAverageAge = 72;
        public const long AgriculturalAverageAge = 73;
        public const long OthersAverageAge = 74;
        public const long TotalCertificatesCount = 75;
        public const long TotalDriversCount = 76;
        public const long DriverAverageAge = 77;
        public const long ForeignCitizensCount = 78;
        /// <summary>
        /// Ten ids, 79 to 88, in the order of the ten flags of APDriverInfo from A to F.
        /// </summary>
        public const long CategoryACount = 79;
        public const long CategoryA1Count = 80;
        public const long CategoryA2Count = 81;
        public const long CategoryA3Count = 82;
        public const long CategoryA4Count = 83;
        public const long CategoryBCount = 84;
        public const long CategoryCCount = 85;
        public const long CategoryDCount = 86;
        public const long CategoryECount = 87;
        public const long CategoryFCount = 88;
        /// <summary>
        /// Payment kinds. Ids 93 to 101 follow the nine fields of APPaymentsByOperation in order,
        /// so CheckupPayments lines up with 96.
        /// </summary>
        public const long Duties = 89;
        public const long Dues = 90;
        public const long Fines = 91;
        public const long TotalPaymentsSum = 92;
        public const long RegistrationPaymentsSum = 93;
        public const long RegistrationDocumentsReplacementPaymentsSum = 94;
        public const long DeregistrationPaymentsSum = 95;
        public const long CheckupPaymentsSum = 96;
        public const long IssueReplacementCertificatePaymentsSum = 97;
        public const long IssueReplacementTempCertificatePaymentsSum = 98;
        public const long IssueTempPermissionPaymentsSum = 99;
        public const long FinesPaymentsSum = 100;
        public const long OtherPaymentsSum = 101;
        /// <summary>
        /// Violations run to the last id, 120. Because kinds are unique across sections, a new kind
        /// in any section needs an unused id such as 121.
        /// </summary>
        public const long CitizensProtocolsMadeCount = 102;
        public const long OfficialsProtocolsMadeCount = 103;
        public const long JuridicalProtocolsCount = 104;
        public const long IndividualEntrepreneursProtocolsCount = 105;
        public const long WarningsConsideredInGtn = 106;
        public const long FinesConsideredInGtn = 107;
        public const long StoppedInGtn = 108;
        public const long WarningsConsideredInCourt = 109;
        public const long FinesConsideredInCourt = 110;
        public const long StoppedInCourt = 111;
        public const long DeprivationsConsideredInCourt = 112;
        public const long SubmittedToCourtCount = 113;
        public const long IssuedPrescriptionsCount = 114;
        public const long ExecutedPrescriptionsCount = 115;
        public const long ExceededPrescriptionsCount = 116;
        public const long FinesImposedSum = 117;
        public const long FinesPaidSum = 118;
        public const long ViolationsByArticlesCount = 119;
        public const long OffendersTopTen = 120;
    }
}
