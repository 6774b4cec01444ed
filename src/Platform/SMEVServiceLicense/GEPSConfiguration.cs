using System.Collections.Generic;

namespace SMEVServiceLicense
{
    public enum GEPSNotificationTypesEnum
    {
        Certificate,
        CertificateByDays,
        Decree,
        Checkup,
        CheckupByDays
    }

    public enum GEPSAdapterTypeEnum
    {
        Email,
        Sms,
        SMEV3
    }

    /// <summary>
    /// Группы уведомлений и адаптеры ГЭПС, разрешённые региону лицензией.
    /// </summary>
    public class GEPSConfiguration
    {
        public List<GEPSNotificationTypesEnum> Groups { get; } = new List<GEPSNotificationTypesEnum>();

        public List<GEPSAdapterTypeEnum> Adapters { get; } = new List<GEPSAdapterTypeEnum>();

        public static readonly Dictionary<int, GEPSConfiguration> Configurations = new Dictionary<int, GEPSConfiguration>();

        public static GEPSConfiguration GetGEPSConfiguration(int regionCode)
        {
            GEPSConfiguration configuration;
            return Configurations.TryGetValue(regionCode, out configuration) ? configuration : new GEPSConfiguration();
        }
    }
}
