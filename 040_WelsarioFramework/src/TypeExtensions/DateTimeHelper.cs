/*
 * Computes whole-day, whole-month and whole-year differences between two dates and builds age
 * strings from them. The age methods call DateDiff several times on the same pair of dates and
 * keep no state.
 */
using System;

namespace Welsario.Framework.TypeExtensions
{
    public static class DateTimeHelper
    {
        public enum DatePart
        {
            Day,
            Month,
            Year
        }

        public static int DateDiff(DatePart datepart, DateTime begindate, DateTime enddate)
        {
            int iRet;
            switch (datepart)
            {
                case DatePart.Day:
                    // TimeSpan.Days truncates toward zero, so a 23-hour span gives 0.
                    iRet = enddate.Subtract(begindate).Days;
                    break;
                case DatePart.Month:
                    // Counts whole years first, one fewer when the end's day of year is earlier.
                    // The remaining days become months by dividing by 30.4375 (365.25/12) and
                    // truncating, so 45 days within one year give 1.
                    int y = enddate.Year - begindate.Year;

                    if (y > 0 && enddate.DayOfYear < begindate.DayOfYear)
                        y--;

                    iRet = (int) (enddate.AddYears(-y).Subtract(begindate).Days/30.4375) + 12*y;
                    break;
                default:
                    // Year and any other value land here. A positive year gap drops by one when
                    // the end's month and day come before the begin's; negative gaps are left as
                    // they are.
                    iRet = enddate.Year - begindate.Year;

					if (iRet > 0)
					{
						if (enddate.Month < begindate.Month || (enddate.Month == begindate.Month && enddate.Day < begindate.Day))
							iRet--;
					}
                    break;
            }
            return iRet;
        }

        public static string GetAgeString(DateTime birthdate, DateTime date, bool longstring)
        {
            string ret;
            int nYears = DateDiff(DatePart.Year, birthdate, date);
            // The largest unit that is at least one is used: years, then months, then days.
            if (nYears > 0)
            {
                ret = nYears.ToString();

                if (longstring)
                {
                    // The suffix is picked by the last digit. Ages 10–19 and endings 0 or 5–9 take
                    // the first form, and endings 1–4 take the second, so 21 gives the second and
                    // 25 the first.
                    int n = nYears % 10;
                    if ((nYears / 10 == 1) || (n == 0) || (n > 4))
                        ret += " л.";
                    else
                        ret += " г.";
                }
            }
            else
            {
                int nMonth = DateDiff(DatePart.Month, birthdate, date);
                if (nMonth > 0)
                    ret = nMonth + " мес.";
                else
                    ret = DateDiff(DatePart.Day, birthdate, date) + " дн.";
            }

            return ret;
        }

        public static string GetAgeString_YearsMonths(DateTime birthdate, DateTime date, bool longstring)
        {
            string ret = "";
            int nYears = DateDiff(DatePart.Year, birthdate, date);
            int nMonth = DateDiff(DatePart.Month, birthdate, date);
            if (nYears > 0)
            {
                // Only the months past the whole years are kept, so 3 years and 40 months give
                // "3.4" in the short form. With no whole year, only the month count is written.
                nMonth -= nYears * 12;
                ret = nYears.ToString();
                if (longstring)
                {
                    int n = nYears % 10;
                    if ((nYears / 10 == 1) || (n == 0) || (n > 4))
                        ret += " л. ";
                    else
                        ret += " г. ";
                }
                else
                    ret += ".";
            }

            ret += nMonth.ToString();
            if (longstring)
                ret += " мес.";

            return ret;
        }
    }
}
