/*
 * Computes Visual Basic-style DateDiff counts from dt1 to dt2, positive when dt2 is later. Year,
 * month and quarter compare calendar fields only, while day, hour, minute, second and week
 * intervals truncate the elapsed TimeSpan toward zero through Round.
 */
using System;
using System.Globalization;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;


namespace Torbeto.Sim.Interfaz.Comun
{
    public class DateAndTime
    {
        // Methods
        public static long DateDiff(DateInterval interval, DateTime dt1, DateTime dt2)
        {
            // Weeks start on the current culture's first day of week.
            return DateAndTime.DateDiff(interval, dt1, dt2, DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek);
        }

        private static int GetQuarter(int nMonth)
        {
            // Maps months 1–12 to quarters: 1–3 gives 1, 4–6 gives 2, 7–9 gives 3, and any other
            // value gives 4.
            if (nMonth <= 3)
            {
                return 1;
            }
            if (nMonth <= 6)
            {
                return 2;
            }
            if (nMonth <= 9)
            {
                return 3;
            }
            return 4;
        }

        

        public static long DateDiff(DateInterval interval, DateTime dt1, DateTime dt2, DayOfWeek eFirstDayOfWeek)
        {
            if (interval == DateInterval.Year)
            {
                // Only the year fields count, so December 31 to the following January 1 gives 1.
                return dt2.Year - dt1.Year;
            }
            if (interval == DateInterval.Month)
            {
                // March of one year to February of the next gives (2 − 3) + 12 = 11.
                return (dt2.Month - dt1.Month) + (12 * (dt2.Year - dt1.Year));
            }
            TimeSpan span = dt2 - dt1;

            if (interval == DateInterval.Day || interval == DateInterval.DayOfYear)
            {
                return DateAndTime.Round(span.TotalDays);
            }
            if (interval == DateInterval.Hour)
            {
                return DateAndTime.Round(span.TotalHours);
            }
            if (interval == DateInterval.Minute)
            {
                return DateAndTime.Round(span.TotalMinutes);
            }
            if (interval == DateInterval.Second)
            {
                return DateAndTime.Round(span.TotalSeconds);
            }
            if (interval == DateInterval.Weekday)
            {
                // Weekday counts whole 7-day spans, so 20 days gives 2.
                return DateAndTime.Round((double)(span.TotalDays / 7.0));
            }

            if (interval == DateInterval.WeekOfYear)
            {
                // Both dates step back to the start of their week, so only week boundaries crossed
                // count; with Sunday first, a Saturday to the next day gives 1.
                while (dt2.DayOfWeek != eFirstDayOfWeek)
                {
                    dt2 = dt2.AddDays(-1.0);
                }
                while (dt1.DayOfWeek != eFirstDayOfWeek)
                {
                    dt1 = dt1.AddDays(-1.0);
                }
                span = dt2 - dt1;
                return DateAndTime.Round((double)(span.TotalDays / 7.0));
            }
            if (interval == DateInterval.Quarter)
            {
                double num = DateAndTime.GetQuarter(dt1.Month);
                double num2 = DateAndTime.GetQuarter(dt2.Month);
                // November to the next February uses quarters 4 and 1, giving (1 − 4) + 4 = 1.
                double num3 = num2 - num;
                double num4 = 4 * (dt2.Year - dt1.Year);
                return DateAndTime.Round(num3 + num4);
            }
            // Intervals not handled above give 0.
            return 0;
        }

        private static long Round(double dVal)
        {
            // Truncates toward zero: 1.9 gives 1 and −1.9 gives −1.
            if (dVal >= 0.0)
            {
                return (long)Math.Floor(dVal);
            }
            return (long)Math.Ceiling(dVal);
        }
    }
}
