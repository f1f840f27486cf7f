/*
 * Pairs a carrier code with an imported-from source, both fixed when the object is built, and
 * joins them into one display label through ToString.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistImportedFromFilter
    {
        public const string SHOW_ALL_FILTER = "Show All";
        public const string MANUAL_ENTRY_FILTER = "Manual Entry";

        private string _carrierCode = string.Empty;
        private string _importedFrom = string.Empty;

        public WatchlistImportedFromFilter(string carrierCode, string importedFrom)
        {
            _carrierCode = carrierCode;
            _importedFrom = importedFrom;
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
        }

        public string ImportedFrom
        {
            get { return _importedFrom; }
        }

        /// <summary>
        /// ImportedFrom is returned alone when there is no carrier code or when ImportedFrom
        /// already starts with that code, so the code is not shown twice. Otherwise the carrier is
        /// put in front: carrier "XY" with "Manual Entry" gives "XY, Manual Entry", but carrier
        /// "XY" with "XY list" stays "XY list".
        /// </summary>
        public override string ToString()
        {
            if (
                    (string.IsNullOrEmpty(this.CarrierCode)) ||
                    (this.ImportedFrom.StartsWith(this.CarrierCode))
                )
            {
                return this.ImportedFrom;
            }
            else
            {
                return string.Format("{0}, {1}", this.CarrierCode, this.ImportedFrom);
            }
        }

    }
}
