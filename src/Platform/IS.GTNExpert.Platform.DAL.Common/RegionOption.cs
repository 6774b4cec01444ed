using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.Platform.DAL.Common
{
    /// <summary>
    /// A setting of the whole region, kept as text in RegionOptionSet under its fixed number.
    /// </summary>
    [Table("RegionOptionSet")]
    public class RegionOption
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long Id { get; set; }

        public string ValueData { get; set; }
    }
}
