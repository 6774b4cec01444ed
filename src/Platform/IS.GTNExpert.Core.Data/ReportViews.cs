using System;

namespace IS.GTNExpert.Core.Data
{
    /// <summary>
    /// A row of the car reports (registrations by groups, planned checkups).
    /// </summary>
    public class CarReportView
    {
        public long? Inspectorate_Id { get; set; }
        public int? InspectorateCode { get; set; }
        public string AddressObjectName { get; set; }
        public DateTime? NextCheckupDate { get; set; }
        public string PersonGroupName { get; set; }
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string Address { get; set; }
        public int? TotalCount { get; set; }
        public int? CarCount { get; set; }
        public int? TractorCount { get; set; }
        public int? TrailerCount { get; set; }
        public int? RoadBuildingCount { get; set; }
        public int? AgriculturalCount { get; set; }
        public int? OtherCount { get; set; }
    }

    /// <summary>
    /// Checkups of one inspectorate for the period of the consolidated checkup report, by kind.
    /// </summary>
    public class CheckupReportView
    {
        public int? InspectorateCode { get; set; }
        public string InspectorateName { get; set; }
        public int? TotalCount { get; set; }
        public int? TractorCount { get; set; }
        public int? TrailerCount { get; set; }
        public int? CarCount { get; set; }
        public int? RoadBuildingCount { get; set; }
        public int? AgriculturalCount { get; set; }
        public int? MiniousCount { get; set; }
        public int? OtherCount { get; set; }
        public int? PassedCount { get; set; }
    }

    /// <summary>
    /// Certificates issued by one inspectorate.
    /// </summary>
    public class ReportMediumView
    {
        public long? Inspectorate_Id { get; set; }
        public int? CertificateCount { get; set; }
    }

    /// <summary>
    /// Sum of payments of one inspectorate (Id) for the period.
    /// </summary>
    public class ReportPaymentSDView
    {
        public long Id { get; set; }
        public decimal? PeriodPaymentSum { get; set; }
    }
}
