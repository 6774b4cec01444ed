using System;

namespace IxvoDex
{
    /// <summary>
    /// Row of the sync journal: a SynchronizationLogSet record with its type name and inspectorate code.
    /// </summary>
    public class SynchronizationLogView
    {
        public long Id { get; set; }

        public string RecordText { get; set; }

        public DateTime? RecordDate { get; set; }

        public long? SynchronizationLogType_Id { get; set; }

        public long? Inspectorate_Id { get; set; }

        public string SynchronizationLogType { get; set; }

        public int? InspectorateCode { get; set; }
    }
}
