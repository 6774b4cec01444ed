using IS.GTNExpert.Platform.Common;

namespace IxvoDex
{
    /// <summary>
    /// Shared connection string used with the server options.
    /// </summary>
    public static class ConnectionConsts
    {
        public static bool Processed;

        /// <summary>
        /// Built from the current options each time it is read, so new settings take effect at once.
        /// </summary>
        public static string ConnectionStringServer => "Data Source=" + OptionManager.ServerName +
                                                      ";Initial Catalog=" + OptionManager.DatabaseName +
                                                      ";User Id=" + OptionManager.AdminLogin +
                                                      ";Password=" + OptionManager.AdminPassword +
                                                      ";Connection Timeout=50";
    }
}
