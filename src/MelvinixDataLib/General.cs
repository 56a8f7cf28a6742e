using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace MelvinixDataLib
{
    public static class General
    {
        /// <summary>
        /// Reads the date of birth from a 13-digit identity number (YYMMDD SSSS C A Z, checked by
        /// its Luhn check digit) into DOB as yyyy-MM-dd, or "Invalid ID Number".
        /// </summary>
        public static void GetDateOfBirthFromIDNumber(string IDNumber, ref string DOB)
        {
            string id = (IDNumber ?? "").Trim();
            DateTime born;
            if (id.Length != 13 || !id.All(char.IsDigit) || !LuhnValid(id)
                || !DateTime.TryParseExact(id.Substring(0, 6), "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out born))
            {
                DOB = "Invalid ID Number";
                return;
            }
            if (born > DateTime.Today) born = born.AddYears(-100);
            DOB = born.ToString("yyyy-MM-dd");
        }

        static bool LuhnValid(string digits)
        {
            int sum = 0;
            for (int i = 0; i < digits.Length; i++)
            {
                int d = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1) { d *= 2; if (d > 9) d -= 9; }
                sum += d;
            }
            return sum % 10 == 0;
        }

        public static DateTime GetFirstDayOfMonth(DateTime Date)
        {
            return new DateTime(Date.Year, Date.Month, 1);
        }

        public static DateTime GetTheLastDayOfMonth(DateTime Date)
        {
            return new DateTime(Date.Year, Date.Month, DateTime.DaysInMonth(Date.Year, Date.Month));
        }

        /// <summary>
        /// A document number split into its letters before the digits, the digits, and what follows
        /// them (e.g. "RC001234" gives "RC", "001234", "").
        /// </summary>
        public static string[] SplitMyString(string Value)
        {
            string v = (Value ?? "").Trim();
            int start = 0;
            while (start < v.Length && !char.IsDigit(v[start])) start++;
            int end = start;
            while (end < v.Length && char.IsDigit(v[end])) end++;
            return new[] { v.Substring(0, start), v.Substring(start, end - start), v.Substring(end) };
        }

        public static bool IsNumeric(string Value)
        {
            double d;
            return double.TryParse((Value ?? "").Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d);
        }

        public static bool IsValidEmail(string Email)
        {
            return Regex.IsMatch((Email ?? "").Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>The digits of a phone or account number, spaces, dashes and brackets dropped.</summary>
        public static string CleanNumber(string Number)
        {
            return new string((Number ?? "").Where(char.IsDigit).ToArray());
        }
        /// <summary>
        /// A cell number in international form for messages: digits only, a leading 0 replaced by
        /// the country code 27 (082 555 1234 gives 27825551234); numbers already starting 27 stay.
        /// </summary>
        public static string FormatMobileNumber(string Number)
        {
            string digits = CleanNumber(Number);
            if (digits.StartsWith("00")) return digits.Substring(2);
            if (digits.StartsWith("0")) return "27" + digits.Substring(1);
            return digits;
        }
    }
}
