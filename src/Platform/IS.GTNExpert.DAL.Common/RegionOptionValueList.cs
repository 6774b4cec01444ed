/*
 * Lists region option ids as long constants for callers to pass wherever an option id is expected.
 * The list is ordered neither by number nor by name.
 */
namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Numbers of the region options (RegionOptionSet.Id) that the settings pages read and write.
    /// </summary>
    public static class RegionOptionValueList
    {
        /// <summary>
        /// Being const, each value is copied into the code that uses it, so changing a number needs
        /// a rebuild of those assemblies. Renumbering also points existing readers and writers at a
        /// different database row.
        /// </summary>
        public const long GepsMaxMessagePerDay = 289;
        public const long GepsMaxMessagePerPersonPerDay = 290;
        public const long GepsIsTesting = 291;
        public const long GepsCertificateCheckPeriodMonth = 292;
        public const long GepsCertificateNotifyPeriodMonth = 293;
        public const long GepsGrzCountInCheckup = 294;
        public const long GepsCheckupPrice = 295;
        public const long GepsCertificateChangePrice = 296;
        public const long GepsDiscountPercent = 297;
        public const long CheckPeriodGeps = 299;
        public const long GepsAdmViolationNotPaidCheckPeriodMonth = 300;
        public const long GepsAdmViolationPaidCheckPeriodMonth = 301;
        public const long GepsSendCheckup = 302;
        public const long GepsSendCertificateBeforeExpire = 304;
        public const long GepsSendCertificateExpired = 305;
        public const long GepsSendAdmViolationNotPaid = 306;
        public const long GepsSendAdmViolationPaid = 307;
        public const long GepsCheckupCheckPeriodMonth = 308;
        public const long GepsSendCheckupExpired = 309;
        /// <summary>
        /// Only the number reaches the database. The names, lowercase ones included, live only in
        /// code and can be renamed without touching stored data.
        /// </summary>
        public const long checkBoxCheckUpAttraction = 320;
        public const long SmsMaxMessagePerDay = 340;
        public const long SmsMaxMessagePerPersonPerDay = 341;
        public const long GepsSendCheckupByDays1Days = 344;
        public const long GepsSendCheckupByDays1 = 345;
        public const long GepsSendCheckupByDays2Days = 346;
        public const long GepsSendCheckupByDays2 = 347;
        public const long UseSmsAdapter = 348;
        public const long UseGepsAdapter = 349;
        public const long checkBoxEndDateUseRight = 354;
        public const long checkBoxEndDatePlacement = 355;
        public const long checkBoxEndDateSertificate = 356;
        public const long checkBoxEndDateSuspense = 357;
        public const long chekBoxCHekAttr = 358;
        public const long SmsIsTesting = 359;
        public const long GepsSendByTime = 360;
        public const long GepsIsDaily = 361;
        public const long GepsSendCertificateByDays1Days = 380;
        public const long GepsSendCertificateByDays1 = 381;
        public const long GepsSendCertificateByDays2Days = 382;
        public const long GepsSendCertificateByDays2 = 383;
        public const long checkBoxCheckUpBeforeAttraction = 391;
        public const long checkBoxEndDateUseRightBefore = 392;
        /// <summary>
        /// The numbers do not ascend throughout. Before choosing a number for a new option, scan
        /// the whole list, and RegionOptionCodes (202, 203) and RegionOptionType (393, 394) as
        /// well.
        /// </summary>
        public const long DoNotShowBackupQuestion = 252;
    }
}
