namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Region options switched by the exchange jobs.
    /// </summary>
    public enum RegionOptionCodes : long
    {
        ENABLE_QUERY_FOR_SRG = 202,
        CHECK_PAYMENT_FROM_CHARGES = 203
    }
}
