/*
 * Reduces a name to two short phonetic codes so that spellings that sound alike compare equal.
 * DoubleMetaphoneEncode normalizes the text to trimmed upper case and hands it to Encode, which
 * walks the string left to right and dispatches on each letter. The per-letter handlers append to
 * one shared Result and return the index where scanning resumes, often skipping two or more
 * letters that form a single sound. Scanning stops at the end of the text or as soon as both codes
 * hold four characters. CharAt, Contains and IsVowel give bounds-checked look-ahead and
 * look-behind, treating positions outside the string as no match.
 */
using System;
using System.Linq;
using System.Text;

namespace TORVODEX.Shared.Phonetics
{
    /// <summary>
    /// Lawrence Philips' Double Metaphone: a primary and an alternate sound code, four characters
    /// each, that allow for names of many origins ("Smith" SM0 / XMT, "Schmidt" XMT / SMT).
    /// </summary>
    public class DoubleMetaphone
    {
        /// <summary>
        /// Both codes are cut at this length: Result's append methods drop anything beyond it, and
        /// Encode stops early once both codes reach it.
        /// </summary>
        private const int MaxLength = 4;

        /// <summary>
        /// The primary code, followed by ';' and the alternate code when the two differ: "Smith"
        /// gives "SM0;XMT", "Thompson" "TMSN". Empty text gives an empty string.
        /// </summary>
        public static string DoubleMetaphoneEncode(string input)
        {
            // Invariant upper-casing lets every later test compare against upper-case letters and
            // fragments only, whatever the input case or current culture; a lower-case ç or ñ
            // becomes the Ç or Ñ the switch looks for.
            string value = (input ?? string.Empty).Trim().ToUpperInvariant();

            if (value.Length == 0)
            {
                return string.Empty;
            }

            Result result = Encode(value);
            string primary = result.Primary.ToString();
            string alternate = result.Alternate.ToString();

            return primary == alternate ? primary : primary + ";" + alternate;
        }

        #region Encoder

        /// <summary>
        /// Holds the two codes side by side; handlers write the same sound to both, or different
        /// sounds to each when a spelling has two pronunciations.
        /// </summary>
        private class Result
        {
            public readonly StringBuilder Primary = new StringBuilder(MaxLength);
            public readonly StringBuilder Alternate = new StringBuilder(MaxLength);

            public bool IsComplete
            {
                // Both codes must be full; while only the primary is full, scanning goes on so the
                // alternate can still grow.
                get { return Primary.Length >= MaxLength && Alternate.Length >= MaxLength; }
            }

            /// <summary>
            /// One-argument forms add the same sound to both codes; two-argument forms take the
            /// primary sound first, then the alternate.
            /// </summary>
            public void Append(char value) { AppendPrimary(value); AppendAlternate(value); }
            public void Append(char primary, char alternate) { AppendPrimary(primary); AppendAlternate(alternate); }
            public void Append(string value) { AppendPrimary(value); AppendAlternate(value); }
            public void Append(string primary, string alternate) { AppendPrimary(primary); AppendAlternate(alternate); }

            /// <summary>
            /// A character append is simply ignored once that code is full.
            /// </summary>
            public void AppendPrimary(char value) { if (Primary.Length < MaxLength) Primary.Append(value); }
            public void AppendAlternate(char value) { if (Alternate.Length < MaxLength) Alternate.Append(value); }
            /// <summary>
            /// A string append keeps only as many leading characters as there is room for: with
            /// three characters present, appending "KS" adds just "K"; Math.Max keeps the count
            /// from going negative.
            /// </summary>
            public void AppendPrimary(string value) { Primary.Append(value.Substring(0, Math.Min(value.Length, Math.Max(0, MaxLength - Primary.Length)))); }
            public void AppendAlternate(string value) { Alternate.Append(value.Substring(0, Math.Min(value.Length, Math.Max(0, MaxLength - Alternate.Length)))); }
        }

        private static Result Encode(string value)
        {
            Result result = new Result();
            // Any W or K anywhere, or the fragments CZ or WITZ, marks the name as Slavo-Germanic;
            // the G, J, R, S and Z handlers then drop or change an alternate pronunciation.
            bool slavoGermanic = value.IndexOf('W') > -1 || value.IndexOf('K') > -1 || value.Contains("CZ") || value.Contains("WITZ");
            // A leading GN, KN, PN, WR or PS starts scanning at the second letter, so the first
            // letter adds nothing: "KNIGHT" begins at the N.
            int index = new[] { "GN", "KN", "PN", "WR", "PS" }.Any(value.StartsWith) ? 1 : 0;

            // Every branch below advances index by at least one, which is what makes this loop
            // end; letters still unread when both codes fill up are ignored.
            while (!result.IsComplete && index <= value.Length - 1)
            {
                switch (value[index])
                {
                    case 'A':
                    case 'E':
                    case 'I':
                    case 'O':
                    case 'U':
                    case 'Y':
                        // A vowel counts only as the first letter, where any of them, Y included,
                        // is written A; elsewhere vowels are skipped, so "OTTO" gives "AT".
                        if (index == 0) result.Append('A');
                        index++;
                        break;
                    case 'B':
                        result.Append('P');
                        // Here and for F, K, N, Q, V and R a doubled letter is consumed as one
                        // sound: "ABBOT" gives A, P, T.
                        index = CharAt(value, index + 1) == 'B' ? index + 2 : index + 1;
                        break;
                    // Ç and Ñ are matched as single characters; any other letter not listed falls
                    // to the default branch and is skipped.
                    case '\u00C7':
                        result.Append('S');
                        index++;
                        break;
                    case 'C':
                        index = HandleC(value, result, index);
                        break;
                    case 'D':
                        index = HandleD(value, result, index);
                        break;
                    case 'F':
                        result.Append('F');
                        index = CharAt(value, index + 1) == 'F' ? index + 2 : index + 1;
                        break;
                    case 'G':
                        index = HandleG(value, result, index, slavoGermanic);
                        break;
                    case 'H':
                        // H counts only when a vowel follows and the H is initial or comes after a
                        // vowel; otherwise it is silent, so "JOHN" gives "JN" with alternate "AN".
                        if ((index == 0 || IsVowel(CharAt(value, index - 1))) && IsVowel(CharAt(value, index + 1)))
                        {
                            result.Append('H');
                            index += 2;
                        }
                        else
                        {
                            index++;
                        }
                        break;
                    case 'J':
                        index = HandleJ(value, result, index, slavoGermanic);
                        break;
                    case 'K':
                        result.Append('K');
                        index = CharAt(value, index + 1) == 'K' ? index + 2 : index + 1;
                        break;
                    case 'L':
                        if (CharAt(value, index + 1) == 'L')
                        {
                            // For Spanish-style LL (see ConditionL0) the L goes into the primary
                            // only, leaving the alternate without it.
                            if (ConditionL0(value, index)) result.AppendPrimary('L');
                            else result.Append('L');
                            index += 2;
                        }
                        else
                        {
                            result.Append('L');
                            index++;
                        }
                        break;
                    case 'M':
                        result.Append('M');
                        // See ConditionM0: an M also swallows a following M, or the B of a final
                        // UMB or of UMBER, so "DUMB" gives "TM".
                        index = ConditionM0(value, index) ? index + 2 : index + 1;
                        break;
                    case 'N':
                        result.Append('N');
                        index = CharAt(value, index + 1) == 'N' ? index + 2 : index + 1;
                        break;
                    case '\u00D1':
                        result.Append('N');
                        index++;
                        break;
                    case 'P':
                        if (CharAt(value, index + 1) == 'H')
                        {
                            result.Append('F');
                            index += 2;
                        }
                        else
                        {
                            result.Append('P');
                            // A P or B right after a P is absorbed into the same sound.
                            index = Contains(value, index + 1, 1, "P", "B") ? index + 2 : index + 1;
                        }
                        break;
                    case 'Q':
                        result.Append('K');
                        index = CharAt(value, index + 1) == 'Q' ? index + 2 : index + 1;
                        break;
                    case 'R':
                        // A final R after IE goes into the alternate only, unless the name is
                        // Slavo-Germanic or the two letters before IE are ME or MA.
                        if (index == value.Length - 1 && !slavoGermanic && Contains(value, index - 2, 2, "IE") && !Contains(value, index - 4, 2, "ME", "MA"))
                            result.AppendAlternate('R');
                        else
                            result.Append('R');
                        index = CharAt(value, index + 1) == 'R' ? index + 2 : index + 1;
                        break;
                    case 'S':
                        index = HandleS(value, result, index, slavoGermanic);
                        break;
                    case 'T':
                        index = HandleT(value, result, index);
                        break;
                    case 'V':
                        result.Append('F');
                        index = CharAt(value, index + 1) == 'V' ? index + 2 : index + 1;
                        break;
                    case 'W':
                        index = HandleW(value, result, index);
                        break;
                    case 'X':
                        index = HandleX(value, result, index);
                        break;
                    case 'Z':
                        index = HandleZ(value, result, index, slavoGermanic);
                        break;
                    default:
                        index++;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Tries the C cases in a fixed order, so earlier fragments win: the ACH/CHIA test, initial
        /// CAESAR, CH, CZ, CCIA, CC, CK/CG/CQ, then CI/CE/CY, and finally plain K. Each branch
        /// returns the index just past the letters it consumed.
        /// </summary>
        private static int HandleC(string value, Result result, int index)
        {
            if (ConditionC0(value, index))
            {
                result.Append('K');
                index += 2;
            }
            else if (index == 0 && Contains(value, index, 6, "CAESAR"))
            {
                result.Append('S');
                index += 2;
            }
            else if (Contains(value, index, 2, "CH"))
            {
                index = HandleCH(value, result, index);
            }
            else if (Contains(value, index, 2, "CZ") && !Contains(value, index - 2, 4, "WICZ"))
            {
                result.Append('S', 'X');
                index += 2;
            }
            else if (Contains(value, index + 1, 3, "CIA"))
            {
                result.Append('X');
                index += 3;
            }
            else if (Contains(value, index, 2, "CC") && !(index == 1 && CharAt(value, 0) == 'M'))
            {
                if (Contains(value, index + 2, 1, "I", "E", "H") && !Contains(value, index + 2, 2, "HU"))
                {
                    if ((index == 1 && CharAt(value, index - 1) == 'A') || Contains(value, index - 1, 5, "UCCEE", "UCCES"))
                        result.Append("KS");
                    else
                        result.Append('X');
                    index += 3;
                }
                else
                {
                    result.Append('K');
                    index += 2;
                }
            }
            else if (Contains(value, index, 2, "CK", "CG", "CQ"))
            {
                result.Append('K');
                index += 2;
            }
            else if (Contains(value, index, 2, "CI", "CE", "CY"))
            {
                // CIO, CIE and CIA give S with an X alternate; other CI, CE and CY give S in both;
                // the vowel is consumed with the C.
                if (Contains(value, index, 3, "CIO", "CIE", "CIA"))
                    result.Append('S', 'X');
                else
                    result.Append('S');
                index += 2;
            }
            else
            {
                // Any other C is K. A following C, K or Q is absorbed unless it starts CE or CI,
                // which need their own soft C, and a space followed by C, Q or G is skipped
                // together with that letter, so "MAC GREGOR" writes one K for the C and the first
                // G.
                result.Append('K');
                if (Contains(value, index + 1, 2, " C", " Q", " G"))
                    index += 3;
                else if (Contains(value, index + 1, 1, "C", "K", "Q") && !Contains(value, index + 1, 2, "CE", "CI"))
                    index += 2;
                else
                    index++;
            }
            return index;
        }

        /// <summary>
        /// Called with index on the C of CH and always consumes both letters. CHAE inside a word
        /// gives K with an X alternate, ConditionCH0 or ConditionCH1 give K, any other CH inside a
        /// word is X with a K alternate (K in both when the name starts with MC), and an initial CH
        /// left over is X.
        /// </summary>
        private static int HandleCH(string value, Result result, int index)
        {
            if (index > 0 && Contains(value, index, 4, "CHAE"))
            {
                result.Append('K', 'X');
            }
            else if (ConditionCH0(value, index) || ConditionCH1(value, index))
            {
                result.Append('K');
            }
            else if (index > 0)
            {
                if (Contains(value, 0, 2, "MC"))
                    result.Append('K');
                else
                    result.Append('X', 'K');
            }
            else
            {
                result.Append('X');
            }
            return index + 2;
        }

        private static int HandleD(string value, Result result, int index)
        {
            // DG before I, E or Y is a J sound taking three letters; any other DG writes TK and
            // leaves the G's follower for the next step.
            if (Contains(value, index, 2, "DG"))
            {
                if (Contains(value, index + 2, 1, "I", "E", "Y"))
                {
                    result.Append('J');
                    index += 3;
                }
                else
                {
                    result.Append("TK");
                    index += 2;
                }
            }
            else if (Contains(value, index, 2, "DT", "DD"))
            {
                result.Append('T');
                index += 2;
            }
            else
            {
                result.Append('T');
                index++;
            }
            return index;
        }

        /// <summary>
        /// Called with index on a G; as in HandleC the order of the tests decides which fragment
        /// wins.
        /// </summary>
        private static int HandleG(string value, Result result, int index, bool slavoGermanic)
        {
            if (CharAt(value, index + 1) == 'H')
            {
                index = HandleGH(value, result, index);
            }
            else if (CharAt(value, index + 1) == 'N')
            {
                // GN after a single initial vowel keeps KN in the primary and N in the alternate;
                // otherwise, unless EY follows or the name is Slavo-Germanic, the primary is N and
                // the alternate KN; Slavo-Germanic names keep KN in both.
                if (index == 1 && IsVowel(CharAt(value, 0)) && !slavoGermanic)
                    result.Append("KN", "N");
                else if (!Contains(value, index + 2, 2, "EY") && CharAt(value, index + 1) != 'Y' && !slavoGermanic)
                    result.Append("N", "KN");
                else
                    result.Append("KN");
                index += 2;
            }
            else if (Contains(value, index + 1, 2, "LI") && !slavoGermanic)
            {
                result.Append("KL", "L");
                index += 2;
            }
            else if (index == 0 && (CharAt(value, index + 1) == 'Y' || Contains(value, index + 1, 2, "ES", "EP", "EB", "EL", "EY", "IB", "IL", "IN", "IE", "EI", "ER")))
            {
                result.Append('K', 'J');
                index += 2;
            }
            else if ((Contains(value, index + 1, 2, "ER") || CharAt(value, index + 1) == 'Y')
                && !Contains(value, 0, 6, "DANGER", "RANGER", "MANGER")
                && !Contains(value, index - 1, 1, "E", "I")
                && !Contains(value, index - 1, 3, "RGY", "OGY"))
            {
                result.Append('K', 'J');
                index += 2;
            }
            else if (Contains(value, index + 1, 1, "E", "I", "Y") || Contains(value, index - 1, 4, "AGGI", "OGGI"))
            {
                if (Contains(value, 0, 4, "VAN ", "VON ") || Contains(value, 0, 3, "SCH") || Contains(value, index + 1, 2, "ET"))
                    result.Append('K');
                else if (Contains(value, index + 1, 3, "IER"))
                    result.Append('J');
                else
                    result.Append('J', 'K');
                index += 2;
            }
            else if (CharAt(value, index + 1) == 'G')
            {
                result.Append('K');
                index += 2;
            }
            else
            {
                result.Append('K');
                index++;
            }
            return index;
        }

        private static int HandleGH(string value, Result result, int index)
        {
            if (index > 0 && !IsVowel(CharAt(value, index - 1)))
            {
                result.Append('K');
            }
            else if (index == 0)
            {
                result.Append(CharAt(value, index + 2) == 'I' ? 'J' : 'K');
            }
            else if ((index > 1 && Contains(value, index - 2, 1, "B", "H", "D"))
                || (index > 2 && Contains(value, index - 3, 1, "B", "H", "D"))
                || (index > 3 && Contains(value, index - 4, 1, "B", "H")))
            {
                // Parker's rule: "hugh"
            }
            else if (index > 2 && CharAt(value, index - 1) == 'U' && Contains(value, index - 3, 1, "C", "G", "L", "R", "T"))
            {
                result.Append('F');
            }
            else if (index > 0 && CharAt(value, index - 1) != 'I')
            {
                result.Append('K');
            }
            return index + 2;
        }

        private static int HandleJ(string value, Result result, int index, bool slavoGermanic)
        {
            // JOSE anywhere or a name starting SAN takes the Spanish sound: H in both codes for an
            // initial JOSE followed by a space, a four-letter name or a SAN prefix, otherwise J
            // with an H alternate. Only the J is consumed here.
            if (Contains(value, index, 4, "JOSE") || Contains(value, 0, 4, "SAN "))
            {
                if ((index == 0 && CharAt(value, index + 4) == ' ') || value.Length == 4 || Contains(value, 0, 4, "SAN "))
                    result.Append('H');
                else
                    result.Append('J', 'H');
                return index + 1;
            }

            // An initial J is J with an A alternate; between a vowel and A or O outside
            // Slavo-Germanic names it is J with an H alternate; in the middle, next to the listed
            // consonants, it appends nothing.
            if (index == 0)
                result.Append('J', 'A');
            else if (IsVowel(CharAt(value, index - 1)) && !slavoGermanic && (CharAt(value, index + 1) == 'A' || CharAt(value, index + 1) == 'O'))
                result.Append('J', 'H');
            else if (index == value.Length - 1)
                result.Append('J', ' ');
            else if (!Contains(value, index + 1, 1, "L", "T", "K", "S", "N", "M", "B", "Z") && !Contains(value, index - 1, 1, "S", "K", "L"))
                result.Append('J');

            // A doubled J is consumed as one sound.
            return CharAt(value, index + 1) == 'J' ? index + 2 : index + 1;
        }

        private static int HandleS(string value, Result result, int index, bool slavoGermanic)
        {
            // The S of ISL or YSL is silent, so "ISLAND" gives "ALNT".
            if (Contains(value, index - 1, 3, "ISL", "YSL"))
            {
                index++;
            }
            else if (index == 0 && Contains(value, index, 5, "SUGAR"))
            {
                result.Append('X', 'S');
                index++;
            }
            else if (Contains(value, index, 2, "SH"))
            {
                if (Contains(value, index + 1, 4, "HEIM", "HOEK", "HOLM", "HOLZ"))
                    result.Append('S');
                else
                    result.Append('X');
                index += 2;
            }
            else if (Contains(value, index, 3, "SIO", "SIA") || Contains(value, index, 4, "SIAN"))
            {
                if (slavoGermanic)
                    result.Append('S');
                else
                    result.Append('S', 'X');
                index += 3;
            }
            else if ((index == 0 && Contains(value, index + 1, 1, "M", "N", "L", "W")) || Contains(value, index + 1, 1, "Z"))
            {
                result.Append('S', 'X');
                index = Contains(value, index + 1, 1, "Z") ? index + 2 : index + 1;
            }
            else if (Contains(value, index, 2, "SC"))
            {
                if (CharAt(value, index + 2) == 'H')
                {
                    if (Contains(value, index + 3, 2, "OO", "ER", "EN", "UY", "ED", "EM"))
                    {
                        if (Contains(value, index + 3, 2, "ER", "EN"))
                            result.Append("X", "SK");
                        else
                            result.Append("SK");
                    }
                    else if (index == 0 && !IsVowel(CharAt(value, 3)) && CharAt(value, 3) != 'W')
                    {
                        result.Append('X', 'S');
                    }
                    else
                    {
                        result.Append('X');
                    }
                }
                else if (Contains(value, index + 2, 1, "I", "E", "Y"))
                {
                    result.Append('S');
                }
                else
                {
                    result.Append("SK");
                }
                index += 3;
            }
            else
            {
                // A final S after AI or OI goes into the alternate only; an SS or SZ pair is
                // consumed as one.
                if (index == value.Length - 1 && Contains(value, index - 2, 2, "AI", "OI"))
                    result.AppendAlternate('S');
                else
                    result.Append('S');
                index = Contains(value, index + 1, 1, "S", "Z") ? index + 2 : index + 1;
            }
            return index;
        }

        private static int HandleT(string value, Result result, int index)
        {
            // TION, TIA and TCH are X and consume three letters, so the N of TION is read next.
            if (Contains(value, index, 4, "TION") || Contains(value, index, 3, "TIA", "TCH"))
            {
                result.Append('X');
                index += 3;
            }
            else if (Contains(value, index, 2, "TH") || Contains(value, index, 3, "TTH"))
            {
                // TH, or TTH, gives '0' with a T alternate, but T in both before OM or AM or in
                // VAN/VON/SCH names; two letters are consumed, and the H of TTH is then silent
                // because it follows a T.
                if (Contains(value, index + 2, 2, "OM", "AM") || Contains(value, 0, 4, "VAN ", "VON ") || Contains(value, 0, 3, "SCH"))
                    result.Append('T');
                else
                    result.Append('0', 'T');
                index += 2;
            }
            else
            {
                result.Append('T');
                index = Contains(value, index + 1, 1, "T", "D") ? index + 2 : index + 1;
            }
            return index;
        }

        private static int HandleW(string value, Result result, int index)
        {
            // WR is R, consuming both letters.
            if (Contains(value, index, 2, "WR"))
            {
                result.Append('R');
                index += 2;
            }
            else if (index == 0 && (IsVowel(CharAt(value, index + 1)) || Contains(value, index, 2, "WH")))
            {
                if (IsVowel(CharAt(value, index + 1)))
                    result.Append('A', 'F');
                else
                    result.Append('A');
                index++;
            }
            else if ((index == value.Length - 1 && IsVowel(CharAt(value, index - 1)))
                || Contains(value, index - 1, 5, "EWSKI", "EWSKY", "OWSKI", "OWSKY")
                || Contains(value, 0, 3, "SCH"))
            {
                result.AppendAlternate('F');
                index++;
            }
            else if (Contains(value, index, 4, "WICZ", "WITZ"))
            {
                result.Append("TS", "FX");
                index += 4;
            }
            else
            {
                index++;
            }
            return index;
        }

        private static int HandleX(string value, Result result, int index)
        {
            // An initial X is S.
            if (index == 0)
            {
                result.Append('S');
                return index + 1;
            }

            // Elsewhere X is KS, except a final X after IAU, EAU, AU or OU, which is silent:
            // "BORDEAUX" gives "PRT". A following C or X is absorbed.
            if (!(index == value.Length - 1 && (Contains(value, index - 3, 3, "IAU", "EAU") || Contains(value, index - 2, 2, "AU", "OU"))))
            {
                result.Append("KS");
            }
            return Contains(value, index + 1, 1, "C", "X") ? index + 2 : index + 1;
        }

        private static int HandleZ(string value, Result result, int index, bool slavoGermanic)
        {
            // ZH is J, consuming both letters.
            if (CharAt(value, index + 1) == 'H')
            {
                result.Append('J');
                return index + 2;
            }

            // These tests look at the two letters after the Z, so they match ZZO, ZZI and ZZA;
            // there, or in a Slavo-Germanic name where the Z is not initial and not after T, the
            // alternate is TS. "PIZZA" gives "PS;PTS".
            if (Contains(value, index + 1, 2, "ZO", "ZI", "ZA") || (slavoGermanic && index > 0 && CharAt(value, index - 1) != 'T'))
                result.Append("S", "TS");
            else
                result.Append('S');
            return CharAt(value, index + 1) == 'Z' ? index + 2 : index + 1;
        }

        private static bool ConditionC0(string value, int index)
        {
            if (Contains(value, index, 4, "CHIA"))
                return true;
            if (index <= 1 || IsVowel(CharAt(value, index - 2)) || !Contains(value, index - 1, 3, "ACH"))
                return false;
            char c = CharAt(value, index + 2);
            return (c != 'I' && c != 'E') || Contains(value, index - 2, 6, "BACHER", "MACHER");
        }

        private static bool ConditionCH0(string value, int index)
        {
            // Only an initial CH followed by HARAC, HARIS, HOR, HYM, HIA or HEM qualifies, and
            // never in a word starting CHORE.
            return index == 0
                && (Contains(value, index + 1, 5, "HARAC", "HARIS") || Contains(value, index + 1, 3, "HOR", "HYM", "HIA", "HEM"))
                && !Contains(value, 0, 5, "CHORE");
        }

        private static bool ConditionCH1(string value, int index)
        {
            // K for CH in VAN/VON or SCH names, in ORCHES, ARCHIT or ORCHID, before T or S, or
            // when the CH is initial or follows A, O, U or E and is followed by one of the listed
            // consonants, a space, or the end of the text.
            return Contains(value, 0, 4, "VAN ", "VON ") || Contains(value, 0, 3, "SCH")
                || Contains(value, index - 2, 6, "ORCHES", "ARCHIT", "ORCHID")
                || Contains(value, index + 2, 1, "T", "S")
                || ((Contains(value, index - 1, 1, "A", "O", "U", "E") || index == 0)
                    && (Contains(value, index + 2, 1, "L", "R", "N", "M", "B", "H", "F", "V", "W", " ") || index + 1 == value.Length - 1));
        }

        private static bool ConditionL0(string value, int index)
        {
            // True when the LL is the third- and second-last letters inside ILLO, ILLA or ALLE, or
            // when the LL sits inside ALLE and the word ends in AS, OS, A or O.
            if (index == value.Length - 3 && Contains(value, index - 1, 4, "ILLO", "ILLA", "ALLE"))
                return true;
            return (Contains(value, value.Length - 2, 2, "AS", "OS") || Contains(value, value.Length - 1, 1, "A", "O"))
                && Contains(value, index - 1, 4, "ALLE");
        }

        private static bool ConditionM0(string value, int index)
        {
            if (CharAt(value, index + 1) == 'M')
                return true;
            // The UMB test asks that the B be the last letter or be followed by ER.
            return Contains(value, index - 1, 3, "UMB") && (index + 1 == value.Length - 1 || Contains(value, index + 2, 2, "ER"));
        }

        private static bool IsVowel(char c)
        {
            // Y counts as a vowel; the '\0' that CharAt returns for out-of-range positions never
            // does.
            return "AEIOUY".IndexOf(c) != -1 && c != '\0';
        }

        private static char CharAt(string value, int index)
        {
            // Out-of-range positions, including the negative ones look-behind produces near the
            // start, read as '\0', which matches no letter the handlers test for.
            return index < 0 || index >= value.Length ? '\0' : value[index];
        }

        private static bool Contains(string value, int start, int length, params string[] criteria)
        {
            // A fragment that would start before the text or run past its end never matches, so
            // handlers can probe positions such as index - 4 or index + 3 without their own bounds
            // checks.
            if (start < 0 || start + length > value.Length)
            {
                return false;
            }

            string target = value.Substring(start, length);
            // The comparison is exact and case-sensitive, which relies on the text being
            // upper-cased in DoubleMetaphoneEncode.
            return criteria.Any(c => c == target);
        }

        #endregion
    }
}
