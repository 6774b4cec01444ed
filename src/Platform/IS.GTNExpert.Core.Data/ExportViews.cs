/*
 * Row shapes of the views exported to the public site. All but ReportKCH1ViewExport carry a
 * nullable UpdateTimestamp that works as a row version. An export query keeps only rows above the
 * last version seen and sorts by it, as AttractionExportViewDAO.GetCurrent does, so the largest
 * timestamp in one batch can serve as minVersion for the next. A row whose UpdateTimestamp is NULL
 * fails the SQL comparison and is never picked up.
 */
using System;

namespace IS.GTNExpert.Core.Data
{
    /// <summary>
    /// An EPGU statement prepared for the public site.
    /// </summary>
    public class EPGUStatementExportView
    {
        public long? UpdateTimestamp { get; set; }
        public DateTime? StatementDate { get; set; }
        public string PguId { get; set; }
        public string MFCCode { get; set; }
        public string OperationType { get; set; }
        public string Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
    }

    /// <summary>
    /// An attraction prepared for the public site.
    /// </summary>
    public class AttractionExportView
    {
        public long? UpdateTimestamp { get; set; }
        public string RegistrationNumber { get; set; }
        public string WorkNumber { get; set; }
        public string IssuedDrat { get; set; }
        public string AttractionMarkGroup { get; set; }
        public string AttractionMark { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public int? IssueYear { get; set; }
        public string OriginFactory { get; set; }
        public string InstallationPositionName { get; set; }
        public string InstallationPositionAddress { get; set; }
        public bool? IsArchive { get; set; }
    }

    /// <summary>
    /// A car prepared for the public site.
    /// </summary>
    public class CarExportView
    {
        public long? UpdateTimestamp { get; set; }
        /// <summary>
        /// CarId, like CertificateId, ExamId and RevisionId, is a non-nullable long, so each
        /// exported row carries its record id even when other fields are null.
        /// </summary>
        public long CarId { get; set; }
        public string OperationType { get; set; }
        public string Grz { get; set; }
        public string Svr { get; set; }
        public string Psm { get; set; }
        public string WorkNumber { get; set; }
        public string TransmissionNumber { get; set; }
        public string MainAxleNumber { get; set; }
        public string OtherAxleNumbers { get; set; }
        public DateTime? CheckupDate { get; set; }
        public string MarkGroup { get; set; }
        public string Mark { get; set; }
        public string CarName { get; set; }
        public string Color { get; set; }
        public int? IssueYear { get; set; }
        public string EngineModelName { get; set; }
        /// <summary>
        /// Power is given twice, in LS and in KW, as separate nullable values. Nothing here ties
        /// one to the other, so a row may carry either, both or neither.
        /// </summary>
        public decimal? EnginePowerLS { get; set; }
        public decimal? EnginePowerKW { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public string PersonAddress { get; set; }
        /// <summary>
        /// IsArchive and IsInConstraint are nullable, so a row can leave them unknown rather than
        /// false.
        /// </summary>
        public bool? IsArchive { get; set; }
        public bool? IsInConstraint { get; set; }
    }

    /// <summary>
    /// A driver's certificate prepared for the public site.
    /// </summary>
    public class CertificateExportView
    {
        public long? UpdateTimestamp { get; set; }
        public long CertificateId { get; set; }
        public string SerieNumber { get; set; }
        public string Categories { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? PersonBirthdate { get; set; }
        public string SpecialNotes { get; set; }
        public decimal? ExistsFine { get; set; }
    }

    /// <summary>
    /// An exam prepared for the public site.
    /// </summary>
    public class ExamExportView
    {
        public long? UpdateTimestamp { get; set; }
        public long ExamId { get; set; }
        public DateTime? ProtocolDate { get; set; }
        public string Categories { get; set; }
        public string InstitutionName { get; set; }
        public string ExamPlace { get; set; }
        public string InspectorFIO { get; set; }
        public string Qualification { get; set; }
    }

    /// <summary>
    /// A revision prepared for the public site.
    /// </summary>
    public class RevisionExportView
    {
        public long? UpdateTimestamp { get; set; }
        public long RevisionId { get; set; }
        public DateTime? RevisionDateFrom { get; set; }
        public DateTime? RevisionDateTo { get; set; }
        public string PersonName { get; set; }
        public string PersonAddress { get; set; }
        public string InspectorFIO { get; set; }
    }

    /// <summary>
    /// The KCH-1 report sent whole to the public site: machines on register by kind.
    /// </summary>
    public class ReportKCH1ViewExport
    {
        /// <summary>
        /// Three plain int counts with no version or inspectorate field, so each export covers the
        /// whole report rather than changed rows.
        /// </summary>
        public int TotalCount { get; set; }
        public int TractorCount { get; set; }
        public int TrailerCount { get; set; }
    }
}
