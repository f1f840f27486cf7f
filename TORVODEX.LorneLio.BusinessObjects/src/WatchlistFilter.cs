/*
 * Process-wide static settings, so every caller reads and changes the same values: flags for DOB,
 * Metaphone, NYSIIS and Soundex filtering, a Metaphone threshold, and a list of country codes. By
 * default the filters are off, the threshold is Loose and the list is empty.
 */
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistFilter
    {
        private static bool _dobFilter = false;
        private static bool _metaphoneFilter = false;
        private static MetaPhoneScore _metaphoneThreshold = MetaPhoneScore.Loose;
        private static bool _nysiisFilter = false;
        private static bool _soundexFilter = false;

        private static List<string> _countries = new List<string>();

        public static bool DobFilter
        {
            get { return _dobFilter; }
            set { _dobFilter = value; }
        }

        public static bool MetaPhoneFilter
        {
            get { return _metaphoneFilter; }
            set { _metaphoneFilter = value; }
        }

        public static MetaPhoneScore MetaPhoneThreshold
        {
            get { return _metaphoneThreshold; }
            set { _metaphoneThreshold = value; }
        }

        public static bool NysiisFilter
        {
            get { return _nysiisFilter; }
            set { _nysiisFilter = value; }
        }

        public static bool SoundExFilter
        {
            get { return _soundexFilter; }
            set { _soundexFilter = value; }
        }

        /// <summary>
        /// The getter hands out the live list, so calling Add or Clear on it changes the shared
        /// filter. The setter swaps the whole list and accepts any value, null included.
        /// </summary>
        public static List<string> Countries
        {
            get { return _countries; }
            set { _countries = value; }
        }
    }
}
