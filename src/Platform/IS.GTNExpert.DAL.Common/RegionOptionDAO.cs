/*
 * Every getter except GetOptionBoolean reads through GetValue, which throws
 * InvalidOperationException for an option that does not exist. Every setter writes through
 * SetValue, which adds the option when it is missing.
 */
using System;
using System.Globalization;
using IS.GTNExpert.Platform.DAL.Common;

namespace IS.GTNExpert.DAL.Common
{
    /// <summary>
    /// Typed reading and writing of region options. Flags are "1"/"0", numbers are invariant text
    /// and times are "HH:mm". Written values are saved by the unit of work's SaveChanges.
    /// </summary>
    public class RegionOptionDAO : PlatformRegionOptionDAO
    {
        public RegionOptionDAO(UnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public bool GetOptionBoolean(long id)
        {
            var option = Get(id);
            // A missing option reads as false, and so does any text other than exactly "1".
            return option != null && option.ValueData == "1";
        }

        public int GetIntOption(long id)
        {
            // Text that is not a whole number throws FormatException.
            return int.Parse(GetValue(id), CultureInfo.InvariantCulture);
        }

        public decimal GetDecimalOption(long id)
        {
            // The comma is swapped for a dot, so "12,5" and "12.5" both give 12.5.
            return decimal.Parse(GetValue(id).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        public int GetTimeOptionHour(long id)
        {
            // "08:30" gives 8 here and 30 in GetTimeOptionMinute. Text without a colon makes the
            // minute read throw IndexOutOfRangeException.
            return int.Parse(GetValue(id).Split(':')[0], CultureInfo.InvariantCulture);
        }

        public int GetTimeOptionMinute(long id)
        {
            return int.Parse(GetValue(id).Split(':')[1], CultureInfo.InvariantCulture);
        }

        public void SetOption(long id, bool value)
        {
            SetValue(id, value ? "1" : "0");
        }

        public void SetOption(long id, int value)
        {
            SetValue(id, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetOption(long id, decimal value)
        {
            SetValue(id, value.ToString(CultureInfo.InvariantCulture));
        }

        public void SetTimeOption(long id, int hour, int minute)
        {
            // Pads both parts to two digits: 8 and 5 give "08:05", which the two readers split
            // back.
            SetValue(id, string.Format("{0:00}:{1:00}", hour, minute));
        }

        private string GetValue(long id)
        {
            var option = Get(id);
            if (option == null)
            {
                throw new InvalidOperationException(string.Format("Параметр региона {0} не найден.", id));
            }
            return option.ValueData;
        }

        private void SetValue(long id, string value)
        {
            var option = Get(id);
            if (option == null)
            {
                // A new option gets the given Id; its value is then set on the next line, the same
                // as for an existing one.
                option = UnitOfWork.DbSet<RegionOption>().Add(new RegionOption { Id = id });
            }
            option.ValueData = value;
        }
    }
}
