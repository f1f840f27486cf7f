using System;
using System.Text;

namespace TORVODEX.Shared.Phonetics
{
    /// <summary>
    /// American Soundex: the first letter, then up to three digits for the consonants that follow
    /// (B F P V 1, C G J K Q S X Z 2, D T 3, L 4, M N 5, R 6). Like codes next to each other, or
    /// apart only by H or W, count once; vowels (and Y) separate them. Padded with zeros: "Robert"
    /// and "Rupert" give R163, "Ashcraft" A261, "Tymczak" T522.
    /// </summary>
    public class SoundEx
    {
        private const string Codes = "01230120022455012623010202"; // A to Z

        /// <summary>
        /// Letters other than A to Z are ignored; text with none gives an empty string.
        /// </summary>
        public static string SoundExEncode(string input)
        {
            StringBuilder result = new StringBuilder(4);
            char lastCode = '\0';

            foreach (char c in (input ?? string.Empty).ToUpperInvariant())
            {
                if (c < 'A' || c > 'Z')
                {
                    continue;
                }

                char code = Codes[c - 'A'];

                if (result.Length == 0)
                {
                    result.Append(c);
                    lastCode = code;
                }
                else if (c == 'H' || c == 'W')
                {
                    // H and W do not separate like codes
                }
                else if (code == '0')
                {
                    lastCode = '0';
                }
                else if (code != lastCode)
                {
                    result.Append(code);
                    lastCode = code;
                    if (result.Length == 4)
                    {
                        break;
                    }
                }
            }

            return result.Length == 0 ? string.Empty : result.ToString().PadRight(4, '0');
        }
    }
}
