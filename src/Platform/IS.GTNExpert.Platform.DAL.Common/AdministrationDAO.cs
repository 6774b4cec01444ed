using IxvoDex;

namespace IS.GTNExpert.Platform.DAL.Common
{
    public static class AdministrationDAO
    {
        /// <summary>
        /// The program's folder under the local application data, created when missing; the same
        /// folder that holds the settings file.
        /// </summary>
        public static string GetAppDataFolder()
        {
            return OptionManager.GetAppDataFolder();
        }
    }
}
