/*
 * Validates a 13-digit identity number and, when it passes the format and date checks, derives the
 * birth date, age and gender from it. IsValid runs two guards that return a result with only
 * IsValid false set, then decodes YYMMDD and the seventh digit, and finally sets IsValid from the
 * check-digit test in ValidateId. The helpers below are pure and share no state. Both IsValid and
 * IsValidDOB resolve the century against the current clock, so the same number can decode
 * differently as years pass.
 */
using System;
using System.Linq;

namespace MiraLin.Classes
{
    public static class IdValidationService
    {
        public class IDValidationResult
        {
            public bool IsValid { get; set; }
            public DateTime DateOfBirth { get; set; }
            public int Age { get; set; }
            public string Gender { get; set; }
        }

        public static IDValidationResult IsValid(string idNumber)
        {
            // Returned unchanged by the first guard, so a rejected number carries default
            // DateOfBirth, Age 0 and a null Gender.
            var result = new IDValidationResult { IsValid = false };

            // Null or non-numeric input fails TryParseLong first, and the short-circuit keeps
            // ToNumberArray and IsValidDOB from running on it.
            if (!TryParseLong(idNumber, out _) || !idNumber.All(char.IsDigit) || ToNumberArray(idNumber).Length != 13 || !IsValidDOB(idNumber))
            {
                return result;
            }
            if (string.IsNullOrEmpty(idNumber) || idNumber.Length != 13 || !idNumber.All(char.IsDigit))
            {
                return new IDValidationResult
                {
                    IsValid = false
                };
            }

            var year = int.Parse(idNumber.Substring(0, 2));
            var month = int.Parse(idNumber.Substring(2, 2));
            var day = int.Parse(idNumber.Substring(4, 2));
            var currentYearTwoDigits = DateTime.Now.Year % 100;
            // A two-digit year up to the current one maps to the 2000s, anything above to the
            // 1900s: in 2024, "24" gives 2024 and "25" gives 1925.
            var century = year <= currentYearTwoDigits ? 2000 : 1900;
            var birthDate = new DateTime(century + year, month, day);
            // The seventh digit decides gender, with 0–4 Female and 5–9 Male.
            var gender = int.Parse(idNumber.Substring(6, 1)) >= 5 ? "Male" : "Female";
            var age = DateTime.Now.Year - birthDate.Year;
            // Subtracts one when this year's birthday is still ahead: born 2000-06-15 and checked
            // on 2024-03-01, 24 becomes 23.
            if (DateTime.Now < birthDate.AddYears(age))
            {
                age--;
            }

            // Birth date, age and gender are filled in even when the check digit fails, so callers
            // must test IsValid before using them.
            result.IsValid = ValidateId(ToNumberArray(idNumber));
            result.Age = age;
            result.DateOfBirth = birthDate;
            result.Gender = gender;

            return result;
        }

        private static bool IsValidDOB(string id)
        {
            int month;
            int day;
            if (!TryParseInt(id.Substring(2, 2), out month) || !TryParseInt(id.Substring(4, 2), out day))
            {
                return false;
            }

            if (month < 1 || month > 12 || day < 1 || day > 31)
            {
                return false;
            }

            switch (month)
            {
                case 4:
                case 6:
                case 9:
                case 11:
                    if (day > 30)
                    {
                        return false;
                    }

                    break;
            }

            if (month == 2 && day > 29)
            {
                return false;
            }

            // February 29 needs a leap year, and the year is resolved with the same century rule
            // as IsValid: in 2024, "00" becomes 2000 (divisible by 400, valid) and "99" becomes
            // 1999 (invalid).
            if (month == 2 && day == 29)
            {
                var parseSuccess = int.TryParse(id.Substring(0, 2), out int yearDigits);
                var year = parseSuccess ? yearDigits : 0;
                var currentYearTwoDigits = DateTime.Now.Year % 100;
                year += year > currentYearTwoDigits ? 1900 : 2000;
                return year % 400 == 0 || (year % 4 == 0 && year % 100 != 0);
            }

            return true;
        }

        private static int[] ToNumberArray(string id)
        {
            // Throws on any non-digit character, so callers must already have checked the digits.
            return id.Select(c => int.Parse(c.ToString())).ToArray();
        }

        private static bool TryParseInt(string value, out int result)
        {
            return int.TryParse(value, out result);
        }

        private static bool TryParseLong(string value, out long result)
        {
            return long.TryParse(value, out result);
        }

        private static bool ValidateId(int[] idArray)
        {
            // Digits at even indexes (0,2,…,10) are summed as they are. Digits at odd indexes
            // (1,3,…,11) are joined into one number, doubled, and their digits summed. The last
            // digit must equal (10 − total mod 10) mod 10. For 8001015009087 the first sum is
            // 8+0+0+5+0+0=13, and "011098" becomes 11098, then 22196, giving 20. The total is 33,
            // so the check digit is 7 and the number passes.
            var checkDigit = idArray[12];
            var oddSum = GetSum(GetOddValues(idArray));
            var evenSum = GetSum(ToNumberArray((ConcatNumbers(GetEvenValues(idArray)) * 2).ToString()));
            var sum = (oddSum + evenSum) % 10;
            var calculatedCheckDigit = (10 - sum) % 10;
            return checkDigit == calculatedCheckDigit;
        }

        private static int GetSum(System.Collections.Generic.IEnumerable<int> numbers)
        {
            return numbers.Sum();
        }

        private static System.Collections.Generic.IEnumerable<int> GetOddValues(int[] idArray)
        {
            return new[] { idArray[0], idArray[2], idArray[4], idArray[6], idArray[8], idArray[10] };
        }

        private static System.Collections.Generic.IEnumerable<int> GetEvenValues(int[] idArray)
        {
            return new[] { idArray[1], idArray[3], idArray[5], idArray[7], idArray[9], idArray[11] };
        }

        private static int ConcatNumbers(System.Collections.Generic.IEnumerable<int> numbers)
        {
            // A leading zero is lost in parsing, which leaves the digit sum in ValidateId
            // unchanged. Six digits doubled stay within 1999998, so int does not overflow.
            return int.Parse(string.Join("", numbers));
        }
    }
}
