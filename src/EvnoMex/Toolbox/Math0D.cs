using System;

namespace EvnoMex
{
    public static class Math0D
    {
        /// <summary>The day, kept within 1 and the number of days of that month.</summary>
        public static int CheckDayOfMonth(int year, int month, int day)
        {
            return Math.Max(1, Math.Min(day, DateTime.DaysInMonth(year, month)));
        }
    }
}
