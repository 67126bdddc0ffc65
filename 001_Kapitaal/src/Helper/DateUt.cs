/*
 * Date helpers for ISO week numbers, calendar quarters and parsing dates written day-first with
 * dashes. Several quarter methods first call GOOD_DATE_CONFIG, which replaces the current thread's
 * culture with a modified en-GB one. Every later culture-dependent parse or ToString on that
 * thread then uses dd-MM-yyyy dates and "." decimals. NUMB_OF_THIS_Q maps a date to quarter 1 to
 * 4, the NUMB_OF_Q_BACK overloads step to the previous quarter, and RANGE_OF_THIS_Q and
 * STRING_THIS_Q_RANGE turn a quarter and a year back into its first and last day.
 */
namespace Kapitaal.Helper
{
    public static class DateUt
    {
        /// <summary>
        /// Invariant culture's Gregorian calendar, so week numbers do not depend on the user's
        /// culture.
        /// </summary>
        static System.Globalization.Calendar cal = System.Globalization.CultureInfo.InvariantCulture.Calendar;
        public static int GetIso8601WeekOfYear(DateTime time)
        {
            // Note that the time is being adjusted to the next Thursday if is is prior to this.

            DayOfWeek day = cal.GetDayOfWeek(time);
            // With FirstFourDayWeek, GetWeekOfYear can give a Monday to Wednesday late in December
            // week 53 when ISO puts it in week 1. Moving the date three days ahead keeps it in the
            // same ISO week and gives the ISO number.
            if (day >= DayOfWeek.Monday && day <= DayOfWeek.Wednesday)
            {
                time = time.AddDays(3);
            }

            // Return the week of our adjusted day

            return cal.GetWeekOfYear(time, System.Globalization.CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
        }

        /// <summary>
        /// The null provider means the current culture is used, and a string that does not match
        /// the format throws FormatException.
        /// </summary>
        public static DateTime ToDateTime(this string s, string format)
        {
            return DateTime.ParseExact(s, format, null);
        }

        public static DateTime SET_TIME_TO_ZERO(DateTime CURENT)
        {
            // Subtracting TimeOfDay gives midnight of the same day and keeps the Kind.
            return CURENT.Add(-CURENT.TimeOfDay);
        }

        public static bool IS_MARGE()
        {
            var x = false;
            var start = DateTime.Now;
            // True in months 1, 4, 7 and 10, the first month of each quarter, judged by local time
            // now.
            if (start.Month == 4 || start.Month == 7 || start.Month == 10 || start.Month == 1)
            {
                x = true;
            }
            return x;
        }

        public static void GOOD_DATE_CONFIG()
        {
            // The thread is set to en-GB before cloning so the copy starts from en-GB. The clone's
            // patterns are then overwritten so that short and long dates both show as dd-MM-yyyy
            // with 24-hour times.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
            System.Globalization.CultureInfo ci = (System.Globalization.CultureInfo)System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            ci.DateTimeFormat.ShortDatePattern = ShortDateFormat;
            ci.DateTimeFormat.ShortTimePattern = "HH:mm";
            ci.DateTimeFormat.LongDatePattern = ShortDateFormat;
            ci.DateTimeFormat.FullDateTimePattern = LoingDateFormat;
            ci.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            ci.DateTimeFormat.DateSeparator = "-";
            ci.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = ci;

            System.Globalization.CultureInfo.CurrentCulture = ci;
        }
        public enum RangeDate
        {
            Start = 1,
            End = 2
        }
        /// <summary>
        /// Unix epoch as a UTC DateTime.
        /// </summary>
        public static DateTime EpochStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public const string ShortDateFormat = "dd-MM-yyyy";
        public const string DefaultDateFormat = "dd-MM-yyyy HH:mm";
        public const string LoingDateFormat = "dd-MM-yyyy HH:mm:ss";

        public static int NUMB_OF_THIS_Q(DateTime TH_DATE)
        {
            DateUt.GOOD_DATE_CONFIG();
            // The time is cleared because each quarter ends at midnight of its last day. Without
            // this, 31-03 at 18:00 would be past that bound, match no quarter and return 0.
            TH_DATE = DateUt.SET_TIME_TO_ZERO(TH_DATE);
            var YEAR = TH_DATE.Year;
            var NUMB_Q = 0;
            // ParseExact with the invariant culture keeps these bounds independent of the culture
            // that GOOD_DATE_CONFIG has just set.
            var date_from_1 = DateTime.ParseExact("01-01-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);
            var date_from_2 = DateTime.ParseExact("31-03-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);

            var date_from_3 = DateTime.ParseExact("01-04-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);
            var date_from_4 = DateTime.ParseExact("30-06-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);

            var date_from_5 = DateTime.ParseExact("01-07-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);
            var date_from_6 = DateTime.ParseExact("30-09-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);

            var date_from_7 = DateTime.ParseExact("01-10-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);
            var date_from_8 = DateTime.ParseExact("31-12-" + YEAR.ToString(), DateUt.ShortDateFormat, System.Globalization.CultureInfo.InvariantCulture);

            // The four ranges do not overlap and cover every day once the time is zeroed, so
            // exactly one branch sets the result; 15-05 gives 2.
            if (TH_DATE >= date_from_1 && TH_DATE <= date_from_2) { NUMB_Q = 1; }
            if (TH_DATE >= date_from_3 && TH_DATE <= date_from_4) { NUMB_Q = 2; }
            if (TH_DATE >= date_from_5 && TH_DATE <= date_from_6) { NUMB_Q = 3; }
            if (TH_DATE >= date_from_7 && TH_DATE <= date_from_8) { NUMB_Q = 4; }

            return NUMB_Q;
        }

        public static void NUMB_OF_Q_BACK(int NUMB_Q, int YEARin, ref int Q_NUMBout, ref int YEARout)
        {
            DateUt.GOOD_DATE_CONFIG();
            YEARout = YEARin;
            // Steps back one quarter: 3 in year Y gives 2 in Y, while 1 wraps to 4 in Y - 1.
            NUMB_Q = NUMB_Q - 1;
            if (NUMB_Q == 0) { NUMB_Q = 4; YEARout = YEARin - 1; }
            Q_NUMBout = NUMB_Q;
        }

        public static void NUMB_OF_Q_BACK(DateTime TH_DATE, out int Q_NUMB, out int YEAR)
        {
            DateUt.GOOD_DATE_CONFIG();
            // Same stepping as the int overload, starting from the quarter that contains TH_DATE.
            Q_NUMB = DateUt.NUMB_OF_THIS_Q(TH_DATE);
            YEAR = TH_DATE.Year;
            Q_NUMB = Q_NUMB - 1;
            if (Q_NUMB == 0) { Q_NUMB = 4; YEAR = YEAR - 1; }
        }

        /// <summary>
        /// Returns false and default dates when NUMB_Q is not 1 to 4. DATE_TO is midnight of the
        /// quarter's last day.
        /// </summary>
        public static bool RANGE_OF_THIS_Q(int NUMB_Q, int YEAR, out DateTime DATE_FROM, out DateTime DATE_TO)
        {
            DATE_FROM = default;
            DATE_TO = default;
            DateUt.GOOD_DATE_CONFIG();
            int year_f = YEAR;
            bool is_find = false;

            // Plain Parse uses the current culture, so these day-first strings depend on
            // GOOD_DATE_CONFIG having just set a day-first en-GB culture.
            var date_from_1 = DateTime.Parse("01-01-" + year_f.ToString());
            var date_from_2 = DateTime.Parse("31-03-" + year_f.ToString());

            var date_from_3 = DateTime.Parse("01-04-" + year_f.ToString());
            var date_from_4 = DateTime.Parse("30-06-" + year_f.ToString());

            var date_from_5 = DateTime.Parse("01-07-" + year_f.ToString());
            var date_from_6 = DateTime.Parse("30-09-" + year_f.ToString());

            var date_from_7 = DateTime.Parse("01-10-" + year_f.ToString());
            var date_from_8 = DateTime.Parse("31-12-" + year_f.ToString());

            // Quarter 2 of year Y gives 01-04-Y and 30-06-Y, both at midnight.
            if (NUMB_Q == 1) { DATE_FROM = date_from_1; DATE_TO = date_from_2; is_find = true; }
            if (NUMB_Q == 2) { DATE_FROM = date_from_3; DATE_TO = date_from_4; is_find = true; }
            if (NUMB_Q == 3) { DATE_FROM = date_from_5; DATE_TO = date_from_6; is_find = true; }
            if (NUMB_Q == 4) { DATE_FROM = date_from_7; DATE_TO = date_from_8; is_find = true; }

            return is_find;
        }

        public static DateTime Q_Date(int Q_Number, RangeDate Start_Or_End)
        {
            DateTime date_to_out_put = default(DateTime);

            // Always uses the current year; a quarter outside 1 to 4 leaves default(DateTime).
            if (Q_Number == 1 && Start_Or_End == RangeDate.Start)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 1, 1);
            }
            if (Q_Number == 1 && Start_Or_End == RangeDate.End)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 3, 31);
            }
            if (Q_Number == 2 && Start_Or_End == RangeDate.Start)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 4, 1);
            }
            if (Q_Number == 2 && Start_Or_End == RangeDate.End)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 06, 30);
            }
            if (Q_Number == 3 && Start_Or_End == RangeDate.Start)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 07, 1);
            }
            if (Q_Number == 3 && Start_Or_End == RangeDate.End)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 09, 30);
            }
            if (Q_Number == 4 && Start_Or_End == RangeDate.Start)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 10, 1);
            }
            if (Q_Number == 4 && Start_Or_End == RangeDate.End)
            {
                date_to_out_put = new DateTime(DateTime.Now.Year, 12, 31);
            }
            return date_to_out_put;
        }

        public static string STRING_THIS_Q_RANGE(int NUMB_Q, int YEAR, RangeDate REQUIST)
        {
            DateTime DATE_FROM = default(DateTime);
            DateTime DATE_TO = default(DateTime);
            // The bool result is ignored, so for a quarter outside 1 to 4 the default dates are
            // formatted as "01-01-0001".
            DateUt.RANGE_OF_THIS_Q(NUMB_Q, YEAR, out DATE_FROM, out DATE_TO);
            var get_string = "";

            if (REQUIST == RangeDate.Start) { get_string = DATE_FROM.ToString(DateUt.ShortDateFormat); }
            if (REQUIST == RangeDate.End) { get_string = DATE_TO.ToString(DateUt.ShortDateFormat); }
            return get_string;
        }

        public static DateTime? ParseDateSafelyWithTrimming(string dateString)
        {
            // Null, empty or whitespace input returns null without any parsing.
            if (string.IsNullOrWhiteSpace(dateString))
                return null;

            // Trim the string to expected length
            dateString = TrimToExpectedFormat(dateString);

            // Formats are tried longest first, dash forms before slash forms, and the first exact
            // match wins. The string has already been cut to 19, 16, 13 or 10 characters where it
            // was long enough.
            var formats = new[] { LoingDateFormat, DefaultDateFormat, "dd-MM-yyyy HH", DateUt.ShortDateFormat, "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm", "dd/MM/yyyy HH", "dd/MM/yyyy" };

            foreach (var format in formats)
            {
                try
                {
                    // Parsing with the invariant culture makes the "/" in the slash formats match
                    // a literal slash, whatever culture GOOD_DATE_CONFIG has put on the thread.
                    if (DateTime.TryParseExact(dateString, format, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var result))
                        return result;
                }
                catch (Exception ex)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Cuts the string to the longest of 19, 16, 13 or 10 characters that fits, matching the
        /// lengths of dd-MM-yyyy with HH:mm:ss, with HH:mm, with HH, and date only. A 23-character
        /// value with fractional seconds becomes 19 characters and a 17-character value becomes 16.
        /// Anything under 10 characters is returned unchanged.
        /// </summary>
        private static string TrimToExpectedFormat(string dateString)
        {
            // Define the lengths of various formats
            var lengths = new[] { 19, 16, 13, 10 };

            foreach (var length in lengths)
            {
                if (dateString.Length >= length)
                {
                    return dateString.Substring(0, length);
                }
            }

            // If no valid format is found, return the original string
            return dateString;
        }


    }
}
