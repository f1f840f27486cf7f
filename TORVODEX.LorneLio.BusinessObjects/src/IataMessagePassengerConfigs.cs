/*
 * Holds a list of passenger message configs and finds the entries that apply to one itinerary.
 * GetConfigsByItinerary builds a new result list from up to three matches, in a fixed order:
 * carrier plus origin, then carrier plus destination, then a carrier-only entry.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IataMessagePassengerConfigs : BaseObjectList<IataMessagePassengerConfig>
    {
        #region Constructor

        public IataMessagePassengerConfigs()
        {
        }

        #endregion Constructor

        #region Core Methods

        /// <summary>
        /// Appends without any duplicate check.
        /// </summary>
        public void AddConfig(IataMessagePassengerConfig config)
        {
            this.Add(config);
        }

        public IataMessagePassengerConfigs GetConfigsByItinerary(string carrier, string originAirport, string destinationAirport)
        {
            IataMessagePassengerConfigs results = new IataMessagePassengerConfigs();
            IataMessagePassengerConfig carrierOriginConfig = null;
            IataMessagePassengerConfig carrierDestinationConfig = null;
            IataMessagePassengerConfig carrierConfig = null;

            // Each step takes only the first match, and every comparison ignores case. For carrier
            // XX from AAA to BBB, a single entry XX/AAA/BBB that comes first for both steps is
            // added twice.
            carrierOriginConfig = this.FirstOrDefault(x => x.Carrier.Equals(carrier, StringComparison.OrdinalIgnoreCase) && x.OriginAirport.Equals(originAirport, StringComparison.OrdinalIgnoreCase));
            if (carrierOriginConfig != null) results.Add(carrierOriginConfig);

            carrierDestinationConfig = this.FirstOrDefault(x => x.Carrier.Equals(carrier, StringComparison.OrdinalIgnoreCase) && x.DestinationAirport.Equals(destinationAirport, StringComparison.OrdinalIgnoreCase));
            if (carrierDestinationConfig != null) results.Add(carrierDestinationConfig);
            
            // Only entries with both airports empty count as carrier-wide. An entry with just one
            // airport set is found by the earlier steps or not at all.
            carrierConfig = this.FirstOrDefault(x => x.Carrier.Equals(carrier, StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(x.OriginAirport) && string.IsNullOrEmpty(x.DestinationAirport));
            if (carrierConfig != null) results.Add(carrierConfig);

            return results;
        }

        #endregion Core Methods

        #region BO Properties

        public bool HasConfigs
        {
            get { return this.Count > 0; }
        }

        #endregion BO Properties
    }
}
