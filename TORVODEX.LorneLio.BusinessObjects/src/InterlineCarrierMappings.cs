/*
 * Holds a list of interline carrier mappings and offers a lookup that ignores the order of the two
 * codes.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class InterlineCarrierMappings : BaseObjectList<InterlineCarrierMapping>
    {
        #region Constructor

        public InterlineCarrierMappings()
        {
        }

        #endregion Constructor

        #region Core Methods

        /// <summary>
        /// Returns true if any mapping holds the two codes in either order, so the pairs (AA, BB)
        /// and (BB, AA) give the same answer. The string == comparison here is case-sensitive,
        /// unlike the passenger config lookups.
        /// </summary>
        public bool HasInterlineCarrierMapping(string flightCarrierCode, string passengerOntoFlightCarrierCode)
        {
            bool result = false;

            if (this.FirstOrDefault(x => x.CarrierCode1 == flightCarrierCode && x.CarrierCode2 == passengerOntoFlightCarrierCode) != null
                || this.FirstOrDefault(x => x.CarrierCode1 == passengerOntoFlightCarrierCode && x.CarrierCode2 == flightCarrierCode) != null)
            {
                result = true;
            }

            return result;
        }

        #endregion Core Methods
    }
}
