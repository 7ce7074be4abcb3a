/*
 * Date helpers shared by the screens.
 */
using System;

namespace MelvinixDataLib
{
    public static class General
    {
        /// <summary>
        /// The first day of Date's month, at midnight.
        /// </summary>
        public static DateTime GetFirstDayOfMonth(DateTime Date)
        {
            return new DateTime(Date.Year, Date.Month, 1);
        }

        /// <summary>
        /// The last day of Date's month, at midnight: 15 Feb 2024 gives 29 Feb 2024.
        /// </summary>
        public static DateTime GetTheLastDayOfMonth(DateTime Date)
        {
            return GetFirstDayOfMonth(Date).AddMonths(1).AddDays(-1);
        }
    }
}
