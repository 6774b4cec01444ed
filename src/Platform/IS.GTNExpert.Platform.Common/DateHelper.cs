using System;

namespace IS.GTNExpert.Platform.Common
{
    public static class DateHelper
    {
        /// <summary>
        /// Earliest date of the program's records, the default start of date checks.
        /// </summary>
        public static readonly DateTime GtnBeginDate = new DateTime(2000, 1, 1);

        public static DateTime StartOfDay(DateTime date)
        {
            return date.Date;
        }

        public static DateTime EndOfDay(DateTime date)
        {
            return date.Date.AddDays(1).AddMilliseconds(-3);
        }
    }
}
