/*
 * Flat rows that the figures of the analytical panel are computed from: machine counts per owner
 * and per inspectorate, single deregistered or registered machines, drivers, and payment sums. Ids
 * are nullable long, so rows lacking an inspectorate, owner or type id still fit. Counts, flags
 * and sums are value types that cannot be null.
 */
namespace IS.GTNExpert.Core.Data
{
    /// <summary>
    /// Cars on record of one owner, by groups of machines.
    /// </summary>
    public class APAccountingByGroups
    {
        public long? Inspectorate_Id { get; set; }
        public long? PersonGroup_Id { get; set; }
        public long? Person_Id { get; set; }
        public long? ActivityType_Id { get; set; }
        /// <summary>
        /// Each of the two type ids must be read against its own constant set, since KFH is 1 among
        /// juridical types and 2 among physical ones.
        /// </summary>
        public long? JuridicalPersonType_Id { get; set; }
        public long? PhysicalPersonType_Id { get; set; }
        public int TractorCount { get; set; }
        public int TrailerCount { get; set; }
        public int RoadBuildingCount { get; set; }
        public int AgriculturalCount { get; set; }
        public int OtherCount { get; set; }
        /// <summary>
        /// The six Other* sub-counts follow APTypeOfValueConsts ids 11 to 16 in order. Nothing here
        /// makes them add up to OtherCount.
        /// </summary>
        public int OtherAutoloaderCount { get; set; }
        public int OtherKvadroCount { get; set; }
        public int OtherMotoCount { get; set; }
        public int OtherSnowmobileCount { get; set; }
        public int OtherSelfmadeCount { get; set; }
        public int OtherOtherCount { get; set; }
        public int TotalCount { get; set; }
    }

    /// <summary>
    /// Cars and enterprises of the agro-industrial complex of one inspectorate.
    /// </summary>
    public class APCarsAndEnterprisesAPK
    {
        public long? Inspectorate_Id { get; set; }
        public int TotalCarsCount { get; set; }
        public int CarsApkCount { get; set; }
        public int EnterprisesTotalCount { get; set; }
        public int EnterprisesApkCount { get; set; }
    }

    /// <summary>
    /// One deregistered (or registered) car with its group and issue year.
    /// </summary>
    public class APDeregistrationDetailed
    {
        public long? Inspectorate_Id { get; set; }
        public int? CarIssueYear { get; set; }
        /// <summary>
        /// The group is given by five separate flags rather than one id, so a row may set several
        /// or none. CarIssueYear is nullable, so a row may lack the year that the age bands are
        /// based on.
        /// </summary>
        public bool Tractor { get; set; }
        public bool Trailer { get; set; }
        public bool RoadBuilding { get; set; }
        public bool Agricultural { get; set; }
        public bool Other { get; set; }
        public long? DeregistrationReason_Id { get; set; }
    }

    /// <summary>
    /// A driver with the categories of the certificate.
    /// </summary>
    public class APDriverInfo
    {
        public int BirthYear { get; set; }
        public int CountryCode { get; set; }
        /// <summary>
        /// Ten flags, one per category id 79 to 88; a driver holding several categories sets
        /// several flags.
        /// </summary>
        public bool A { get; set; }
        public bool AI { get; set; }
        public bool AII { get; set; }
        public bool AIII { get; set; }
        public bool AIV { get; set; }
        public bool B { get; set; }
        public bool C { get; set; }
        public bool D { get; set; }
        public bool E { get; set; }
        public bool F { get; set; }
    }

    /// <summary>
    /// Payments of one inspectorate by kinds of operation.
    /// </summary>
    public class APPaymentsByOperation
    {
        /// <summary>
        /// Nine sums in the order of payment ids 93 to 101; for example, CheckupPayments lines up
        /// with 96.
        /// </summary>
        public decimal RegistrationPayments { get; set; }
        public decimal ChangingRegDocsPayments { get; set; }
        public decimal DeregistrationPayments { get; set; }
        public decimal CheckupPayments { get; set; }
        public decimal CertificatePayments { get; set; }
        public decimal TempCertificatePayments { get; set; }
        public decimal TempPermissionPayments { get; set; }
        public decimal ViolationsPayments { get; set; }
        public decimal OtherPayments { get; set; }
    }
}
