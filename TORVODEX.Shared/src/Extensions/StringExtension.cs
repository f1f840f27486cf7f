using TORVODEX.Shared.Enums;
using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace TORVODEX.Shared.Extensions
{
    public static class StringExtension
    {
        /// <summary>
        /// The first maxLength characters; shorter text and null come back unchanged.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            return value != null && value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        /// <summary>
        /// Removes every leading occurrence of leadingChar: "00120" with "0" gives "120".
        /// </summary>
        public static string StripLeadingChar(this string value, string leadingChar)
        {
            if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(leadingChar))
            {
                return value;
            }

            while (value.StartsWith(leadingChar, StringComparison.Ordinal))
            {
                value = value.Substring(leadingChar.Length);
            }

            return value;
        }

        /// <summary>
        /// The first number in the text: "12A" gives 12, "0045 " gives 45, "1.5kg" gives 1.5;
        /// text with no number gives defaultValue.
        /// </summary>
        public static double GetNumeric(this string value, int defaultValue = 0)
        {
            Match match = Regex.Match(value ?? string.Empty, @"\d+(\.\d+)?");

            return match.Success ? double.Parse(match.Value, CultureInfo.InvariantCulture) : defaultValue;
        }

        /// <summary>
        /// True when the text is a number; isIntegerOnly refuses fractions and isPositiveOnly
        /// refuses negative numbers.
        /// </summary>
        public static bool IsNumeric(this string value, bool isIntegerOnly = false, bool isPositiveOnly = false)
        {
            decimal number;

            if (!decimal.TryParse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }

            return (!isIntegerOnly || number == decimal.Truncate(number)) && (!isPositiveOnly || number >= 0);
        }

        /// <summary>
        /// Keeps only the characters the format allows: Numeric digits, Decimal digits and '.',
        /// Alpha letters, AlphaNumeric letters and digits, NoSpecialCharacters letters, digits
        /// and spaces. Other formats leave the text unchanged.
        /// </summary>
        public static string AlphaNumericReplace(this string value, TextFormatType textFormatType)
        {
            string pattern;

            switch (textFormatType)
            {
                case TextFormatType.Numeric:
                    pattern = "[^0-9]";
                    break;
                case TextFormatType.Decimal:
                    pattern = "[^0-9.]";
                    break;
                case TextFormatType.Alpha:
                    pattern = "[^a-zA-Z]";
                    break;
                case TextFormatType.AlphaNumeric:
                    pattern = "[^a-zA-Z0-9]";
                    break;
                case TextFormatType.NoSpecialCharacters:
                    pattern = "[^a-zA-Z0-9 ]";
                    break;
                default:
                    return value;
            }

            return value == null ? null : Regex.Replace(value, pattern, string.Empty);
        }

        /// <summary>
        /// Replaces each line break (CR LF, CR or LF) with a space, so the text fits on one line.
        /// </summary>
        public static string ReplaceNewLineCharacters(this string value)
        {
            return value == null ? null : Regex.Replace(value, @"\r\n|\r|\n", " ");
        }

        /// <summary>
        /// Removes line breaks (CR and LF) altogether.
        /// </summary>
        public static string RemoveNewLineCharacters(this string value)
        {
            return value == null ? null : value.Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// The last length characters ("12A" with 1 gives "A"); shorter text and null come back
        /// unchanged.
        /// </summary>
        public static string GetLast(this string value, int length)
        {
            return value != null && value.Length > length ? value.Substring(value.Length - length) : value;
        }

        /// <summary>
        /// Null becomes empty, the text is trimmed when isTrim is set, and cut to maxLength when
        /// maxLength is above 0.
        /// </summary>
        public static string FormatString(this string value, bool isTrim = true, int maxLength = 0)
        {
            string result = value ?? string.Empty;

            if (isTrim)
            {
                result = result.Trim();
            }

            return maxLength > 0 ? result.Truncate(maxLength) : result;
        }

        /// <summary>
        /// The run of characters of the given kind (Alpha letters, Numeric digits, AlphaNumeric
        /// both) that starts at startIndex, at most maxLength long (0: no limit); a run shorter
        /// than minLength gives an empty string. "AB1234567" with Alpha, 0, 0, 2 gives "AB".
        /// </summary>
        public static string GetPrefix(this string value, TextFormatType textFormatType, int startIndex, int minLength, int maxLength)
        {
            StringBuilder prefix = new StringBuilder();

            for (int i = startIndex; value != null && i < value.Length && (maxLength <= 0 || prefix.Length < maxLength); i++)
            {
                char c = value[i];
                bool isMatch = textFormatType == TextFormatType.Alpha ? char.IsLetter(c)
                    : textFormatType == TextFormatType.Numeric ? char.IsDigit(c)
                    : char.IsLetterOrDigit(c);

                if (!isMatch)
                {
                    break;
                }
                prefix.Append(c);
            }

            return prefix.Length >= minLength ? prefix.ToString() : string.Empty;
        }

        /// <summary>
        /// Replaces accented letters with their plain form ("José Müller" gives "Jose Muller"),
        /// so names compare alike however they were typed.
        /// </summary>
        public static string NormalizeString(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            StringBuilder result = new StringBuilder();

            foreach (char c in value.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                {
                    result.Append(c);
                }
            }

            return result.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Keeps letters, digits and the characters given: ("O'Neil-Smith Jr.", ' ', '-')
        /// gives "ONeil-Smith Jr".
        /// </summary>
        public static string RemoveNonAlphaNumericCharacters(this string value, params char[] allowedChars)
        {
            if (value == null)
            {
                return null;
            }

            StringBuilder result = new StringBuilder();

            foreach (char c in value)
            {
                if (char.IsLetterOrDigit(c) || Array.IndexOf(allowedChars, c) >= 0)
                {
                    result.Append(c);
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Drops the characters a data element may not hold and trims the result: Name keeps
        /// letters, spaces, '-' and apostrophes; TravelDocNo and ReferenceNo letters and digits; Address
        /// letters, digits, spaces and , . - / #; TelephoneNo digits and a leading '+'; Email
        /// letters, digits and @ . _ - +; CountryCode, AirportCode and CURRENCY letters; Alpha
        /// letters and spaces; AlphaNumeric and AlphaNumericMinusOtherChars letters, digits and
        /// spaces; AlphanumStrict letters and digits. With no element (or Text), control
        /// characters are dropped and runs of spaces become one.
        /// </summary>
        public static string CleanString(this string value, DataElementType? dataElementType = null)
        {
            string pattern;

            if (value == null)
            {
                return null;
            }

            switch (dataElementType)
            {
                case DataElementType.Name:
                    pattern = @"[^\p{L} '\-]";
                    break;
                case DataElementType.TravelDocNo:
                case DataElementType.ReferenceNo:
                    pattern = @"[^\p{L}0-9]";
                    break;
                case DataElementType.Address:
                    pattern = @"[^\p{L}0-9 ,.\-/#]";
                    break;
                case DataElementType.TelephoneNo:
                    pattern = @"(?!^\+)[^0-9]";
                    break;
                case DataElementType.Email:
                    pattern = @"[^\p{L}0-9@._\-+]";
                    break;
                case DataElementType.CountryCode:
                case DataElementType.AirportCode:
                case DataElementType.CURRENCY:
                    pattern = @"[^\p{L}]";
                    break;
                case DataElementType.Alpha:
                    pattern = @"[^\p{L} ]";
                    break;
                case DataElementType.AlphaNumeric:
                case DataElementType.AlphaNumericMinusOtherChars:
                    pattern = @"[^\p{L}0-9 ]";
                    break;
                case DataElementType.AlphanumStrict:
                    pattern = @"[^\p{L}0-9]";
                    break;
                default:
                    return Regex.Replace(Regex.Replace(value, @"\p{C}", string.Empty), " {2,}", " ").Trim();
            }

            return Regex.Replace(value.Trim(), pattern, string.Empty).Trim();
        }
    }
}
