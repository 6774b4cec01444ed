using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace IS.GTNExpert.Platform.Core.Data
{
    /// <summary>
    /// A record of the synchronisation journal.
    /// </summary>
    [Table("SynchronizationLogSet")]
    public class SynchronizationLog
    {
        public long Id { get; set; }
        public DateTime RecordDate { get; set; }
        public string RecordText { get; set; }
        public SynchronizationLogType SynchronizationLogType { get; set; }
        public Inspectorate Inspectorate { get; set; }
    }

    /// <summary>
    /// A type of synchronisation journal record.
    /// </summary>
    [Table("SynchronizationLogTypeSet")]
    public class SynchronizationLogType
    {
        public long Id { get; set; }
    }
}
