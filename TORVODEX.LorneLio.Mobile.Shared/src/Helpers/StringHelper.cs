/*
 * Regex checks that each anchor the whole string, so every character must match; all but IsDecimal
 * accept an empty string.
 */
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.Mobile.Shared.Helpers
{
    public class StringHelper
    {

        public static bool IsAlpha(string s)
        {
            Regex r = new Regex("^[a-zA-Z ]*$");
            return r.IsMatch(s);
        }
        public static bool IsAlphaNumeric(string s)
        {
            Regex r = new Regex("^[a-zA-Z0-9 ]*$");
            return r.IsMatch(s);
        }
        public static bool IsNumeric(string s)
        {
            Regex r = new Regex("^[0-9]*$");
            return r.IsMatch(s);
        }
        public static bool IsDecimal(string s)
        {
            // Requires a leading digit 1 to 9, so "10.25" passes while "0.5", "05" and "3." fail.
            Regex r = new Regex("^[1-9]\\d*(\\.\\d+)?$");
            return r.IsMatch(s);
        }
        public static bool IsAlphaNumericNoSpace(string s)
        {
            Regex r = new Regex("^[a-zA-Z0-9]*$");
            return r.IsMatch(s);
        }
    }
}
