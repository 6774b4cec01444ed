using System;

namespace IS.GTNExpert.Core.Data
{
    /// <summary>
    /// State of EPGU statement requests, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class EPGUStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? BeginDate { get; set; }
        public int TotalCount { get; set; }
        public int TotalErrorCount { get; set; }
        public int ProceduraOneEPGU { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of GIS GMP auto-queries, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class GISGPMStatistica
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? BeginDate { get; set; }
        public int TotalCount { get; set; }
        public int TotalErrorCount { get; set; }
        public int PaymentCountQueries { get; set; }
        public int ErrorPaymentCountQueries { get; set; }
        public int QuitanceCountQueries { get; set; }
        public int ErrorQuitanceCountQueries { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of payment requests by charges, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class PaymentByChargesStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public int CountQueryPaymentByCharges { get; set; }
        public int CountErrorPaymentByCharges { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of EPGU statements through SMEV 3, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class SMEV3EPGUStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public int PeriodQueryEpguSmev3 { get; set; }
        public int PeriodEmpty { get; set; }
        public int PeriodError { get; set; }
        public int TotalCount { get; set; }
        public int CreatedStatements { get; set; }
        public int CanceledStatements { get; set; }
        public int TotalErrorCount { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of SMEV 3 auto-queries, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class SMEV3Statistica
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? BeginDate { get; set; }
        public int FNSULCountQueries { get; set; }
        public int FNSIPCountQueries { get; set; }
        public int MVDCountQueries { get; set; }
        public int FederalLicenseCountQueries { get; set; }
        public int AccreditationCerCountQueries { get; set; }
        public int AccreditationDerCountQueries { get; set; }
        public int StatusQueries { get; set; }
        public int ChargeQueries { get; set; }
        public int PaymentQueries { get; set; }
        public int QuittancesQueries { get; set; }
        public int TotalCount { get; set; }
        public int TotalErrorCount { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of the GIS GMP charge sender, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class GisGmpChargesStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? BeginDate { get; set; }
        public int TotalCount { get; set; }
        public int CountChargeFromEPGU { get; set; }
        public int CountCharge { get; set; }
        public int TotalErrorCount { get; set; }
        public int ErrorCountChargeFromEPGU { get; set; }
        public int ErrorCountCharge { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of sending to GASU, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class GasuStatistica
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of sending to FNS, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class SendFNSStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of RPGU mail, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class SendMailStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? DateMailLast { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of the notifications cleanup, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class NotificationsCleanStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public int CountNotificationsDeleted { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of the backup-file cleanup, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class BackupClearStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? NextClearDate { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of the SMEV-log cleanup, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class SmevLogsCleanStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public int CountSmevLogsDeleted { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of appointment slots, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class SlotsStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public int TotalCount { get; set; }
        public int CountRecordSlots { get; set; }
        public int TotalErrorCount { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of GEPS notifications, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class GEPSStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public DateTime? BeginDate { get; set; }
        public int TotalCount { get; set; }
        public int TotalErrorCount { get; set; }
        public int CheckupMessageCount { get; set; }
        public int CertificateBeforeExpireMessageCount { get; set; }
        public int CertificateExpiredMessageCount { get; set; }
        public int PenaltyNotPaidMessageCount { get; set; }
        public int PenaltPaidMessageCount { get; set; }
        public string Error { get; set; }
    }

    /// <summary>
    /// State of the USMT information exchange, kept as XML in [dbo].[WindowsGTNExpertServiceState].
    /// </summary>
    public class USMTInformationStatistics
    {
        public string State { get; set; }
        public DateTime? LastDate { get; set; }
        public int TotalCount { get; set; }
        public int TotalErrorCount { get; set; }
        public int SendMessage { get; set; }
        public int SendDeleteMessage { get; set; }
        public int ReaddMessage { get; set; }
        public string Error { get; set; }
    }
}
