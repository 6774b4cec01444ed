using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.Platform.Core.Data
{
    /// <summary>
    /// An inspectorate of the region; code 0 is the region's centre.
    /// </summary>
    [Table("InspectorateSet")]
    public class Inspectorate
    {
        public long Id { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public int? RegionCode { get; set; }
    }
}
