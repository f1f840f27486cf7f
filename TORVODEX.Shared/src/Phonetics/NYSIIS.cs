/*
 * Reduces a name to a phonetic key of at most six letters. NysiisEncode strips all but A to Z and
 * rewrites set prefixes and suffixes. It then translates the letters one by one inside a char
 * array, appending each to the key only when it differs from the key's last letter. Finally it
 * trims a trailing S, A and the A of AY.
 */
using System;
using System.Linq;
using System.Text;

namespace TORVODEX.Shared.Phonetics
{
    /// <summary>
    /// The New York State Identification and Intelligence System name code (the original
    /// algorithm, key cut to six characters): "Macintosh" gives MCANT, "Knight" NAGT, "Brown" BRAN.
    /// </summary>
    public class NYSIIS
    {
        private const int MaxLength = 6;

        /// <summary>
        /// Letters other than A to Z are ignored; text with none gives an empty string.
        /// </summary>
        public static string NysiisEncode(string input)
        {
            // Null counts as empty, and case is folded before filtering, so "O'Brien" becomes
            // OBRIEN.
            string name = new string((input ?? string.Empty).ToUpperInvariant().Where(c => c >= 'A' && c <= 'Z').ToArray());

            if (name.Length == 0)
            {
                return string.Empty;
            }

            // first letters
            if (name.StartsWith("MAC")) name = "MCC" + name.Substring(3);
            else if (name.StartsWith("KN")) name = "NN" + name.Substring(2);
            else if (name.StartsWith("K")) name = "C" + name.Substring(1);
            else if (name.StartsWith("PH") || name.StartsWith("PF")) name = "FF" + name.Substring(2);
            else if (name.StartsWith("SCH")) name = "SSS" + name.Substring(3);

            // last letters
            if (name.EndsWith("EE") || name.EndsWith("IE")) name = name.Substring(0, name.Length - 2) + "Y";
            else if (name.EndsWith("DT") || name.EndsWith("RT") || name.EndsWith("RD") || name.EndsWith("NT") || name.EndsWith("ND")) name = name.Substring(0, name.Length - 2) + "D";

            // After the rewrites "Schmidt" is SSSMID (SCH to SSS, DT to D) and ends as SNAD. The
            // rewrites never leave the name empty (EE alone becomes Y), so chars[0] below exists.
            char[] chars = name.ToCharArray();
            StringBuilder key = new StringBuilder();
            // The first letter enters the key untranslated, so a leading vowel stays as it is.
            key.Append(chars[0]);

            for (int i = 1; i < chars.Length; i++)
            {
                char c = chars[i];
                char next = i + 1 < chars.Length ? chars[i + 1] : '\0';

                // The EV, SCH and PH rules also overwrite letters ahead of i, which are then read
                // in their new form when the loop reaches them.
                if (IsVowel(c))
                {
                    if (c == 'E' && next == 'V')
                    {
                        chars[i + 1] = 'F';
                    }
                    chars[i] = 'A';
                }
                else if (c == 'Q') chars[i] = 'G';
                else if (c == 'Z') chars[i] = 'S';
                else if (c == 'M') chars[i] = 'N';
                else if (c == 'K') chars[i] = next == 'N' ? 'N' : 'C';
                else if (c == 'S' && next == 'C' && i + 2 < chars.Length && chars[i + 2] == 'H')
                {
                    chars[i + 1] = 'S';
                    chars[i + 2] = 'S';
                }
                else if (c == 'P' && next == 'H')
                {
                    chars[i] = 'F';
                    chars[i + 1] = 'F';
                }
                else if (c == 'H' && (!IsVowel(chars[i - 1]) || (next != '\0' && !IsVowel(next)))) chars[i] = chars[i - 1];
                else if (c == 'W' && IsVowel(chars[i - 1])) chars[i] = chars[i - 1];

                // Compares with the key rather than the input, so a run such as the three S of SSS
                // collapses to one.
                if (chars[i] != key[key.Length - 1])
                {
                    key.Append(chars[i]);
                }
            }

            // Order matters: S goes first, so MCANTAS becomes MCANTA and then MCANT. The length
            // guards keep a one-letter key intact.
            if (key.Length > 1 && key[key.Length - 1] == 'S') key.Length--;
            if (key.Length > 2 && key[key.Length - 2] == 'A' && key[key.Length - 1] == 'Y') key.Remove(key.Length - 2, 1);
            if (key.Length > 1 && key[key.Length - 1] == 'A') key.Length--;

            return key.Length > MaxLength ? key.ToString(0, MaxLength) : key.ToString();
        }

        private static bool IsVowel(char c)
        {
            return c == 'A' || c == 'E' || c == 'I' || c == 'O' || c == 'U';
        }
    }
}
