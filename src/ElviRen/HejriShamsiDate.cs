using System;
using System.Globalization;

namespace ElviRen
{
    public class HejriShamsiDate
    {
        /// <summary>
        /// The Persian (Shamsi) date of a Gregorian date as yyyymmdd, e.g. 2021-03-21 gives 14000101.
        /// </summary>
        public static int Miladi2Shamsi(DateTime date)
        {
            PersianCalendar pc = new PersianCalendar();
            return pc.GetYear(date) * 10000 + pc.GetMonth(date) * 100 + pc.GetDayOfMonth(date);
        }
    }
}
