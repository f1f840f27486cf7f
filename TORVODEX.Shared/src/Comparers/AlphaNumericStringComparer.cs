using System;
using System.Collections.Generic;

namespace TORVODEX.Shared.Comparers
{
    /// <summary>
    /// Orders strings the way people read them: runs of digits compare by their number, the rest
    /// as text ignoring case, so "2A" comes before "10A" and "10A" before "10B".
    /// </summary>
    public class AlphaNumericStringComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                return (x == null ? 0 : 1) - (y == null ? 0 : 1);
            }

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                int result;
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int xStart = i, yStart = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;

                    string xNumber = x.Substring(xStart, i - xStart).TrimStart('0');
                    string yNumber = y.Substring(yStart, j - yStart).TrimStart('0');
                    result = xNumber.Length != yNumber.Length ? xNumber.Length.CompareTo(yNumber.Length) : string.CompareOrdinal(xNumber, yNumber);
                }
                else
                {
                    result = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                    i++;
                    j++;
                }

                if (result != 0)
                {
                    return result;
                }
            }

            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
