using System.Collections.Generic;

namespace SMEVServiceLicense
{
    /// <summary>
    /// Регионы, которым лицензия разрешает сервисы СМЭВ. Списки заполняет только лицензия;
    /// без неё они пусты.
    /// </summary>
    public static class AllowUseSMEV
    {
        public enum TypeOfPortal
        {
            Old,
            New
        }

        public enum IsUsedPayment
        {
            NotUsed,
            Used
        }

        public enum IsUsedSlots
        {
            NotUsed,
            Used
        }

        public static readonly List<int> ListAllowFNS = new List<int>();

        public static readonly List<int> ListGASU = new List<int>();

        public static readonly List<int> ListAllowSMEV3 = new List<int>();

        public static readonly List<int> ListAllowGISGMP3 = new List<int>();

        public static readonly List<int> ListAllowGISGMP = new List<int>();

        public static readonly List<int> ListGEPS = new List<int>();

        public static readonly Dictionary<int, PortalLicense> ListAllowPortal = new Dictionary<int, PortalLicense>();
    }

    /// <summary>
    /// Разрешения региона на портал: тип портала, оплаты, запись на приём.
    /// </summary>
    public class PortalLicense
    {
        public AllowUseSMEV.TypeOfPortal TypeOfPortal { get; set; }

        public AllowUseSMEV.IsUsedPayment IsUsedPayment { get; set; }

        public AllowUseSMEV.IsUsedSlots IsUsedSlots { get; set; }
    }
}
