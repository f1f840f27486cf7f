using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a collection of Ofac code data objects.
    /// </summary>
    [Serializable()]
    public class OfacCodes : BaseObjectList<OfacCode>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OfacCodes"/> class.
        /// </summary>
        public OfacCodes()
        {
        }

        /// <summary>
        /// Return the Ofac code item by id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public OfacCode GetOfacByID(Guid id)
        {
            // Matches on ID. Every code that was never given an ID shares Guid.Empty.
            return this.SingleOrNull(x => x.ID.Equals(id));
        }

        /// <summary>
        /// Return the Ofac code item by code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public OfacCode GetOfacByCode(String code)
        {
            // Takes the first match, ignoring case. The match covers active and inactive codes
            // alike.
            return this.FirstOrDefault(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Return the Ofac code id by code.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public Guid GetOfacIdByCode(String code)
        {
            var ofac = GetOfacByCode(code);
            // Guid.Empty means no code matched.
            return ofac != null ? ofac.ID : Guid.Empty;
        }

        /// <summary>
        /// Return the active Ofac codes.
        /// </summary>
        /// <returns></returns>
        public OfacCodes GetActiveOFACs()
        {
            return this.Where(x => x.IsActive).ToObjectList<OfacCode, OfacCodes>();
        }

        /// <summary>
        /// Gets the active ofac codes.
        /// </summary>
        /// <returns></returns>
        public List<String> GetActiveOfacCodes()
        {
            // Distinct compares codes case-sensitively, so codes that differ only in case both
            // appear.
            return this.Where(x => x.IsActive).Select(x => x.Code).Distinct().ToList();
        }

        /// <summary>
        /// Gets the OFACs for flight routing.
        /// </summary>
        /// <param name="originCountryCode">The origin country code.</param>
        /// <param name="destinationCountryCode">The destination country code.</param>
        /// <returns></returns>
        public OfacCodes GetOfacsByFlightRouting(String originCountryCode, String destinationCountryCode)
        {
            // An item matches when it is active and each of its route codes is either empty or
            // equal to the given code, ignoring case. For example, an item with origin empty and
            // destination "XX" matches every route ending in "XX".
            return this.Where(x => x.IsActive &&
                                   (String.IsNullOrEmpty(x.OriginCountryCode) || x.OriginCountryCode.Equals(originCountryCode, StringComparison.OrdinalIgnoreCase)) &&
                                   (String.IsNullOrEmpty(x.DestinationCountryCode) || x.DestinationCountryCode.Equals(destinationCountryCode, StringComparison.OrdinalIgnoreCase))).ToObjectList<OfacCode, OfacCodes>();
        }
    }
}
