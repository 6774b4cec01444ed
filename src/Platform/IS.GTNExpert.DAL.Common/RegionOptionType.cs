namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Region options of the USMT exchange.
    /// </summary>
    public enum RegionOptionType : long
    {
        SyncDBStatus = 393,
        USMTStopFlag = 394
    }
}
