using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.Core.Data
{
    /// <summary>
    /// A figure of the analytical panel cache (Name null for the whole region).
    /// </summary>
    [Table("DataForAnalyticalPanelSet")]
    public class DataForAnalyticalPanel
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Year { get; set; }
        public int? Month { get; set; }
        public long Section { get; set; }
        public long TypeOfValue { get; set; }
        public string Value { get; set; }
    }
}
