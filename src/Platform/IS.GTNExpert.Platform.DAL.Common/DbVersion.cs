using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.Platform.DAL.Common
{
    /// <summary>
    /// The version record of the region database.
    /// </summary>
    [Table("DbVersionSet")]
    public class DbVersion
    {
        public long Id { get; set; }

        public int? RegionCode { get; set; }
    }
}
