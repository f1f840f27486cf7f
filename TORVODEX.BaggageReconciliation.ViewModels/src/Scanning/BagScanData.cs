/*
 * Parses a scanned bag tag. After trimming, the text must be exactly 10 characters long, and the
 * bag number is whatever follows the first four characters.
 */
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels.Scanning
{
    public class BagScanData
    {
        static readonly int EXPECTED_STRING_SIZE = 10;

        public string BagNumber { get; set; }
        public bool IsValidScan { get; set; }
        public string OriginalScanString { get; set; }

        /// <summary>
        /// The untrimmed input is kept in OriginalScanString, and an invalid scan leaves BagNumber
        /// null. scanString must not be null.
        /// </summary>
        public static BagScanData BuildFromScanString(string scanString)
        {
            var result = new BagScanData();

            result.OriginalScanString = scanString;

            scanString = scanString.Trim();
            if(scanString.Length != EXPECTED_STRING_SIZE)
            {
                result.IsValidScan = false;
                return result;
            }
            
            result.BagNumber = RemovePrefix(scanString);
            result.IsValidScan = true;

            return result;
        }

        private static string RemovePrefix(string scanString)
        {
            // E.g. "ABCD123456" gives "123456".
            return scanString.Substring(4).Trim();
        }
    }
}
