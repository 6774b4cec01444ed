using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.Platform.Core.Data
{
    /// <summary>
    /// A setting kept in OptionSet, of a type from OptionTypeSet, for one inspectorate or for all.
    /// </summary>
    [Table("OptionSet")]
    public class Option
    {
        public long Id { get; set; }
        public string ValueData { get; set; }
        public long OptionType_Id { get; set; }

        [ForeignKey("OptionType_Id")]
        public OptionType OptionType { get; set; }

        public Inspectorate Inspectorate { get; set; }
    }

    /// <summary>
    /// A type of setting.
    /// </summary>
    [Table("OptionTypeSet")]
    public class OptionType
    {
        public long Id { get; set; }
    }
}
