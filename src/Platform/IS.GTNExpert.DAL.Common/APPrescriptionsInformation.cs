namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Prescriptions of an inspectorate in a period.
    /// </summary>
    public class APPrescriptionsInformation
    {
        public int IssuedCount { get; set; }
        public int ExecutedCount { get; set; }
        public int OverdueCount { get; set; }
    }
}
