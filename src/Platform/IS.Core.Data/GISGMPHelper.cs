namespace IS.Core.Data
{
    public static class GISGMPHelper
    {
        /// <summary>
        /// Whether the GIS GMP format version belongs to one of the SMEV generations asked for:
        /// 1.16.x goes over SMEV 2, 2.x over SMEV 3; no version goes over SMEV 4 yet.
        /// </summary>
        public static bool CheckVersionGisGmpFromVersionSmev(string version, bool isSmev2, bool isSmev3, bool isSmev4)
        {
            if (string.IsNullOrEmpty(version))
            {
                return false;
            }
            if (version.StartsWith("1.16."))
            {
                return isSmev2;
            }
            if (version.StartsWith("2."))
            {
                return isSmev3;
            }
            return false;
        }
    }
}
