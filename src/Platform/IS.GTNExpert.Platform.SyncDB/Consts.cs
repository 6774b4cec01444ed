using System.Collections.Generic;
using System.Data.SqlClient;

namespace IS.GTNExpert.Platform.SyncDB
{
    /// <summary>
    /// Tables exchanged through the file server and the texts used with them.
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// Tables written to the region's full export file, in this order.
        /// </summary>
        public static List<string> TablesToDownload = new List<string>
        {
            "[dbo].[InspectorateSet]",
            "[dbo].[RegionOptionSet]",
            "[dbo].[LogDeleteSet]"
        };

        /// <summary>
        /// Rows per exported block of each table.
        /// </summary>
        public static Dictionary<string, int> TableCountRecords = new Dictionary<string, int>
        {
            { "[dbo].[InspectorateSet]", 1000 },
            { "[dbo].[RegionOptionSet]", 1000 },
            { "[dbo].[LogDeleteSet]", 1000 }
        };

        /// <summary>
        /// Names of the tables shown to the user.
        /// </summary>
        public static Dictionary<string, string> TableNames = new Dictionary<string, string>
        {
            { "[dbo].[InspectorateSet]", "Инспекции" },
            { "[dbo].[RegionOptionSet]", "Настройки региона" },
            { "[dbo].[LogDeleteSet]", "Журнал удалений" }
        };

        /// <summary>
        /// Text of the command that merges one received row into a table, a format whose items are:
        /// {0} the table, {1} the row's values as "@c AS c", {2} "o.c = n.c" for the update, {3} the
        /// columns and {4} the values ("n.c") of the insert.
        /// </summary>
        public static string GetRegionMergeInsertCommand(SqlConnection connection, string tableName)
        {
            return "MERGE {0} AS o USING (SELECT {1}) AS n ON o.Id = n.Id " +
                "WHEN MATCHED THEN UPDATE SET {2} " +
                "WHEN NOT MATCHED THEN INSERT ({3}) VALUES ({4});";
        }

        /// <summary>
        /// Ids of the Windows service's state rows, as reached through this class.
        /// </summary>
        public class WindowsGTNExpertServiceStateConst : IS.GTNExpert.Core.Data.Consts.WindowsGTNExpertServiceStateConst
        {
        }
    }
}
