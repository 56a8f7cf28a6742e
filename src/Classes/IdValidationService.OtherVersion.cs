/*
 * Checks a 13-digit identity number and, when its date part is usable, derives the holder's birth
 * date, age and gender from it. IsValid runs the checks in order: numeric content, length, then a
 * month/day/leap-year check in IsValidDOB. Only after those pass does it build a DateTime, so the
 * constructor never sees an impossible date. The checksum in ValidateId decides only the IsValid
 * flag. Birth date, age and gender are filled whether or not the check digit matches. Both methods
 * map the two-digit year prefix to a century by comparing it with the current year's last two
 * digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiraLin.Classes
{
    public static class IdValidationService
    {
        /// <summary>
        /// Rejections before the final block return this with IsValid false and the other
        /// properties left at their defaults (DateTime.MinValue, 0 and null).
        /// </summary>
        public class IDValidationResult
        {
            public bool IsValid { get; set; }
            public DateTime DateOfBirth { get; set; }
            public int Age { get; set; }
            public string Gender { get; set; }
        }

        public static IDValidationResult IsValid(string idNumber)
        {
            IDValidationResult result = new IDValidationResult();
            result.IsValid = false;

            // A null or empty string fails TryParseLong first, so the short-circuit keeps All from
            // running on null. A leading sign such as "-123" parses as a long but fails the
            // all-digits test.
            if (!TryParseLong(idNumber, out _) || !idNumber.All(char.IsDigit))
                return result;


            int[] idArray = ToNumberArray(idNumber);

            if (idArray.Length != 13)
                return result;

            // This must run before the DateTime constructor below. That constructor throws on
            // values such as month 13 or 31 April.
            if (!IsValidDOB(idNumber))
                return result;

            if (string.IsNullOrEmpty(idNumber) || idNumber.Length != 13 || !idNumber.All(char.IsDigit))
                return new IDValidationResult { IsValid = false };

            int year = int.Parse(idNumber.Substring(0, 2));
            int month = int.Parse(idNumber.Substring(2, 2));
            int day = int.Parse(idNumber.Substring(4, 2));

            int currentYear = DateTime.Now.Year % 100; // Last two digits of the current year
            // A prefix at or below the current two-digit year becomes 20xx, and anything above it
            // becomes 19xx. For example, 05 maps to 2005 once the current year ends in 05 or
            // later, while 85 maps to 1985.
            int century = year <= currentYear ? 2000 : 1900; // Adjust based on the year's range

            DateTime dob = new DateTime(century + year, month, day);
            // The seventh digit splits the range: 0 to 4 gives "Female" and 5 to 9 gives "Male".
            string gender = (int.Parse(idNumber.Substring(6, 1)) >= 5 ? "Male" : "Female");

            // Age starts as the plain year difference and drops by one if this year's birthday has
            // not come yet. Someone born 15 March is counted one year younger on 1 March.
            int age = DateTime.Now.Year - dob.Year;
            if (DateTime.Now < dob.AddYears(age))
                age--;

            // Only the check-digit result sets IsValid. Age, DateOfBirth and Gender below are
            // assigned even when it is false.
            result.IsValid = ValidateId(idArray);
            result.Age = age;
            result.DateOfBirth = dob;
            result.Gender = gender;

            return result;
        }

        /// <summary>
        /// Checks digits 3 and 4 as a month from 1 to 12 and digits 5 and 6 as a day. Thirty-day
        /// months cap the day at 30, February caps it at 29, and the 29th is accepted only in a
        /// leap year.
        /// </summary>
        private static bool IsValidDOB(string id)
        {
            if (!TryParseInt(id.Substring(2, 2), out int month) || !TryParseInt(id.Substring(4, 2), out int dayOfMonth))
                return false;

            if (month < 1 || month > 12 || dayOfMonth < 1 || dayOfMonth > 31 ||
                (month == 4 || month == 6 || month == 9 || month == 11) && dayOfMonth > 30)
                return false;

            if (month == 2 && dayOfMonth > 29)
                return false;

            if (month == 2 && dayOfMonth == 29)
            {
                // Check for leap year
                int year = TryParseInt(id.Substring(0, 2), out int parsedYear) ? parsedYear : 0;
                int currentYear = DateTime.Now.Year % 100;
                // This uses the same century rule as IsValid, so the leap-year test applies to the
                // year that will actually be built.
                year += year > currentYear ? 1900 : 2000;

                return (year % 400 == 0 || (year % 4 == 0 && year % 100 != 0));
            }

            return true;
        }

        private static int[] ToNumberArray(string id) => id.Select(c => int.Parse(c.ToString())).ToArray();
        private static bool TryParseInt(string value, out int result) => int.TryParse(value, out result);
        private static bool TryParseLong(string value, out long result) => long.TryParse(value, out result);

        /// <summary>
        /// Sums the digits at indexes 0, 2, …, 10, doubles the number formed by indexes 1, 3, …, 11
        /// and adds that product's digits, then requires the last digit to equal (10 − sum % 10) %
        /// 10. For 8001015009087 the odd sum is 13, and 011098 × 2 = 22196 whose digits add to 20.
        /// The total of 33 gives check 7, which matches the final digit.
        /// </summary>
        private static bool ValidateId(int[] idArray)
        {
            int checkDigit = idArray[12];

            var oddValues = GetOddValues(idArray);
            int sumOfOdds = GetSum(oddValues);

            var evenValues = GetEvenValues(idArray);
            var evenConcatenated = ConcatNumbers(evenValues);
            var evenTimesTwo = evenConcatenated * 2;
            var evenStringified = evenTimesTwo.ToString();
            var evenTimesTwoNumbers = ToNumberArray(evenStringified);
            int sumOfEvens = GetSum(evenTimesTwoNumbers);

            int sum = sumOfOdds + sumOfEvens;
            int lowestTeenOrBase = sum % 10;
            int check = (10 - lowestTeenOrBase) % 10;

            return checkDigit == check;
        }

        private static int GetSum(IEnumerable<int> numbers) => numbers.Sum();

        private static IEnumerable<int> GetOddValues(int[] idArray) => new[] {
                idArray[0],
                idArray[2],
                idArray[4],
                idArray[6],
                idArray[8],
                idArray[10]
            };

        private static IEnumerable<int> GetEvenValues(int[] idArray) => new[] {
            idArray[1],
            idArray[3],
            idArray[5],
            idArray[7],
            idArray[9],
            idArray[11]
        };

        /// <summary>
        /// Leading zeros vanish, so 0,1,1,0,9,8 becomes 11098. The doubled value and its digit sum
        /// are unchanged by this, and six digits doubled still fit in an int.
        /// </summary>
        private static int ConcatNumbers(IEnumerable<int> numbers) => int.Parse(string.Join("", numbers));
    }
}
