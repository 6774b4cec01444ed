namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// A fine imposed on a person (physical or juridical) in a period.
    /// </summary>
    public class APOffenderSum
    {
        public long? Person_Id { get; set; }
        public decimal Sum { get; set; }
    }
}
