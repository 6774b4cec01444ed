using IS.GTNExpert.DAL.Common;
using IS.GTNExpert.Platform.Core.Data;

namespace IS.GTNExpert.Platform.DAL.Common
{
    /// <summary>
    /// Connection settings and session data shared by the units of work created without arguments.
    /// </summary>
    public static class Current
    {
        public static string ServerName { get; set; }
        public static string DatabaseName { get; set; }
        public static string DbAdminLogin { get; set; }
        public static string DbAdminPassword { get; set; }
        public static Inspector Inspector { get; set; }
        public static byte RegionCode { get; set; }
        public static int? DbRegionCode { get; private set; }

        /// <summary>
        /// Reads the region code of the database (DbVersionSet) into DbRegionCode.
        /// </summary>
        public static void SetDbRegionCode()
        {
            using (var unitOfWork = new UnitOfWork(false))
            {
                DbRegionCode = new DbVersionDAO(unitOfWork).Get().RegionCode;
            }
        }
    }
}
