/*
 * Classifies raw scan text as a parameter-switch code or a bag scan by its first four characters.
 */
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels.Scanning
{
    public static class ScanDataTypeParser
    {
        private static readonly string SWITCH_PARAMS_PREFIX = "$SP$";
        private static readonly Enums.ScanDataType DEFAULT_SCAN_TYPE = Enums.ScanDataType.Bag; 

        public static Enums.ScanDataType Parse(string scanDataString)
        {
            if(scanDataString.Length < 4)
            {
                return DEFAULT_SCAN_TYPE;
            }

            // This is an ordinal, case-sensitive match on "$SP$". Anything else, including text
            // shorter than four characters, is treated as a bag scan.
            if(scanDataString.Substring(0,4).Equals(SWITCH_PARAMS_PREFIX))
            {
                return Enums.ScanDataType.SwitchParams;
            }

            return Enums.ScanDataType.Bag;
        }
    }
}
