/*
 * Maps each row of ScheduledReportSet to a report's schedule and report settings through Entity
 * Framework's Table attribute.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// A report that is built on a schedule and mailed to its receivers.
    /// </summary>
    [Table("ScheduledReportSet")]
    public class ScheduledReport
    {
        /// <summary>
        /// Named Id, so Entity Framework takes it as the key by convention.
        /// </summary>
        public long Id { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }
        public string Emails { get; set; }
        public string Status { get; set; }
        /// <summary>"monthDay,weekDay,HH:mm"</summary>
        public string ScheduleTimeDay { get; set; }
        /// <summary>
        /// The nullable ids and counts may be absent for a row, so code reading them must handle
        /// null.
        /// </summary>
        public long? SchedulePeriodType_Id { get; set; }
        public int? SchedulePeriodInterval { get; set; }
        public DateTime? LastSendingDate { get; set; }
        public long? ReportType_Id { get; set; }
        public long? ReportPeriodType_Id { get; set; }
        public int? ReportPeriod { get; set; }
        public long? Subtype_Id { get; set; }
    }
}
