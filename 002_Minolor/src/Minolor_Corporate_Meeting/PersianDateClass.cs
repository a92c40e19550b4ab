/*
 * Formats a DateTime as "weekday day month" text in the Persian calendar, the Hijri calendar, or
 * the Gregorian values of the DateTime itself. Each method passes the weekday's enum name and the
 * month number, as text, to Minolor.Program.Lang to get the displayed names. The year is left out.
 * The static constructor builds both calendars once, and all methods share them.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;

namespace Minolor_Corporate_Meeting
{
    internal static class PersianDateClass
    {
        static System.Globalization.PersianCalendar M_PC;
        static System.Globalization.HijriCalendar M_HC;

        static PersianDateClass()
        {
            M_PC = new System.Globalization.PersianCalendar();
            System.Globalization.HijriCalendar h = new HijriCalendar();
            // Zero keeps the tabular Hijri date as it is, with no shift of days.
            h.HijriAdjustment = 0;
            M_HC = h;
        }

        public static string MiladiTarikhToShamsi(DateTime dt)
        {
            int day_number = M_PC.GetDayOfMonth(dt);
            int month_number = M_PC.GetMonth(dt);
            DayOfWeek day_of_week = M_PC.GetDayOfWeek(dt);
            string month_name;

            // The key is only the month number, so month 7 looks up "7". The Hijri and Gregorian
            // methods use the same keys.
            month_name = Minolor.Program.Lang(string.Format("{0}", (object)month_number));

            // A Monday on day 5 of month 7 gives Lang("Monday") + " 5 " + Lang("7").
            return new StringBuilder()
                .Append(Minolor.Program.Lang(day_of_week.ToString()))
                .Append(" ")
                .Append(day_number)
                .Append(" ")
                .Append(month_name)
                .ToString();
        }

        public static string ToQamariDate(DateTime dt)
        {
            int DayofMonth = M_HC.GetDayOfMonth(dt);
            int MonthofYear = M_HC.GetMonth(dt);
            DayOfWeek DayofWeek = M_HC.GetDayOfWeek(dt);

            string NamrooMrooz = Minolor.Program.Lang(string.Format("{0}", (object)MonthofYear));

            return new StringBuilder()
                .Append(Minolor.Program.Lang(DayofWeek.ToString()))
                .Append(" ")
                .Append(DayofMonth)
                .Append(" ")
                .Append(NamrooMrooz)
                .ToString();
        }

        public static string ToFinanceDate(DateTime dt)
        {
            // These values come straight from DateTime, so they are Gregorian, with no calendar
            // conversion.
            int day_number = dt.Day;
            int month_number = dt.Month;
            DayOfWeek day_of_week = dt.DayOfWeek;
            string month_name;

            month_name = Minolor.Program.Lang(string.Format("{0}", (object)month_number));

            return new StringBuilder()
                .Append(Minolor.Program.Lang(day_of_week.ToString()))
                .Append(" ")
                .Append(day_number)
                .Append(" ")
                .Append(month_name)
                .ToString();
        }
    }
}
