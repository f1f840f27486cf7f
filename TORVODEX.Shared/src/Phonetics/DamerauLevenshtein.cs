/*
 * Scores how alike two strings are, using their case-insensitive Damerau-Levenshtein distance in
 * the optimal-string-alignment form, normalized so that 1.0 means equal.
 */
using System;

namespace TORVODEX.Shared.Phonetics
{
    public class DamerauLevenshtein
    {
        /// <summary>
        /// The score is 1 - distance / longer length, and ranges from 0 to 1. Example: "ab" vs "ba"
        /// is one transposition, so distance 1, length 2, score 0.5. If either string is empty the
        /// score is 0, even for two empty strings. Null input throws.
        /// </summary>
        public static double ScoreDamLev(string input1, string input2)
        {
            double score = 0.0;
            int distance = 0;
            var l1 = input1.Length;
            var l2 = input2.Length;

            if (l1 != 0 && l2 != 0)
            {
                distance = CalculateDamLev(input1, input2);
                score = 1.0 - (Convert.ToDouble(distance) / (Math.Max(l1, l2)));
            }

            return score;
        }

        private static int CalculateDamLev(string input1, string input2)
        {
            int distance;
            var l1 = input1.Length;
            var l2 = input2.Length;

            // Only reached when called with an empty string, and ScoreDamLev never does that.
            if (l1 == 0 || l2 == 0)
            {
                distance = Math.Max(l1, l2);
            }
            else
            {
                var d = new int[l1 + 1, l2 + 1];
                for (var i = 0; i <= l1; i++)
                {
                    d[i, 0] = i;
                }
                for (var i = 0; i <= l2; i++)
                {
                    d[0, i] = i;
                }

                for (var i = 1; i <= l1; i++)
                {
                    for (var j = 1; j <= l2; j++)
                    {
                        var cost = 0;
                        // Characters are compared after ToUpper, so differences in case cost
                        // nothing.
                        cost = char.ToUpper(input1[i - 1]) == char.ToUpper(input2[j - 1]) ? 0 : 1;
                        d[i, j] = Min3(d[i - 1, j] + 1, d[i, j - 1] + 1, d[i - 1, j - 1] + cost);
                        // Adjacent swap: when the last two characters of both prefixes are
                        // crossed, d[i-2, j-2] plus cost is allowed. For "ab" vs "ba" at (2,2),
                        // this gives 0 + 1 = 1 instead of 2.
                        if (i > 1 && j > 1 && char.ToUpper(input1[i - 1]) == char.ToUpper(input2[j - 2]) && char.ToUpper(input1[i - 2]) == char.ToUpper(input2[j - 1]))
                        {
                            d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + cost);
                        }
                    }
                }
                distance = d[l1, l2];
            }

            return distance;
        }

        private static int Min3(int a, int b, int c)
        {
            return Math.Min(a, Math.Min(b, c));
        }
    }
}
