/*
 * Keeps baggage configs for many airports and picks the one that fits an airport and carrier.
 */
using System;
using TORVODEX.Shared.BOs;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IataMessageBaggageConfigs : BaseObjectList<IataMessageBaggageConfig>
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="IataMessageBaggageConfigs">iataMessageBaggageConfigs</see> class.
        /// </summary>
        public IataMessageBaggageConfigs() { }

        #endregion
        #region Routines

        /// <summary>
        /// Appends without any duplicate check, so list order decides which config
        /// GetConfigByLocation finds first.
        /// </summary>
        public void AddConfig(IataMessageBaggageConfig config)
        {
            this.Add(config);
        }

        /// <summary>
        /// An exact airport and carrier match, ignoring case, wins. Failing that, the first config
        /// for the airport in list order is returned whatever its carrier, and null when the
        /// airport has none.
        /// </summary>
        public IataMessageBaggageConfig GetConfigByLocation(string airport, string carrier)
        {
            IataMessageBaggageConfig cfg = this.FirstOrDefault(x => x.Airport.Equals(airport, StringComparison.OrdinalIgnoreCase) && x.Carrier.Equals(carrier, StringComparison.OrdinalIgnoreCase));

            if (cfg == null)
                cfg = this.FirstOrDefault(x => x.Airport.Equals(airport, StringComparison.OrdinalIgnoreCase));

            return cfg;
        }

        public bool HasConfigs
        {
            get { return (this.Count > 0); }
        }
        #endregion
    }
}
