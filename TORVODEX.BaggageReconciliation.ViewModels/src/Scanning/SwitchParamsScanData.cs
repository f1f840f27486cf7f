/*
 * Parses a parameter-switch scan made of '|'-separated fields into a flight ID, a cart ID and an
 * airport code. Field 0 is never read. Fields 1 and 2 must parse as GUIDs, and field 3 is the
 * airport code, trimmed.
 */
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels.Scanning
{
    public class SwitchParamsScanData
    {
        private static readonly int EXPECTED_FIELD_SIZE = 4;
        private static readonly int FLIGHT_INDEX = 1;
        private static readonly int CART_INDEX = 2;
        private static readonly int AIRPORT_INDEX = 3;
        private static readonly char SPLIT_CHAR = '|';

        public Guid FlightID { get; set; }
        public Guid CartID { get; set; }
        public string AirportIATA { get; set; }
        public bool IsValidScan { get; set; }

        /// <summary>
        /// The scan needs at least four fields, none of them blank. Fields past index 3 are allowed
        /// but are also checked, e.g. "$SP$|&lt;guid&gt;|&lt;guid&gt;| &lt;code&gt; " is valid with
        /// airport "&lt;code&gt;". A GUID parse failure is caught and marks the scan invalid, and
        /// FlightID may already be set when only the cart ID fails.
        /// </summary>
        public static SwitchParamsScanData BuildFromScanString(string scanString)
        {
            SwitchParamsScanData result = new SwitchParamsScanData();

            string[] fields = scanString.Split(SPLIT_CHAR);
            if(LengthIsInvalid(fields) || FieldsAreInvalid(fields))
            {
                result.IsValidScan = false;
                return result;
            }

            try
            {
                result.FlightID = Guid.Parse(fields[FLIGHT_INDEX]);
                result.CartID = Guid.Parse(fields[CART_INDEX]);
                result.AirportIATA = fields[AIRPORT_INDEX].Trim();
                result.IsValidScan = true;
            }
            catch
            {
                result.IsValidScan = false;
            }
       
            return result;
        }

        private static bool FieldsAreInvalid(string [] fields)
        {
            foreach(string s in fields)
            {
                // Fields holding only whitespace count as blank.
                if (s.Trim() == string.Empty)
                    return true;
            }

            return false;
        }

        private static bool LengthIsInvalid(string[] fields)
        {
            return fields.Length < EXPECTED_FIELD_SIZE;
        }
    }
}
