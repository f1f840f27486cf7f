/*
 * Groups eight lookup collections from the DTOs namespace into one object with no logic, marked
 * [Serializable] so runtime serializers that honor the attribute can write it.
 */
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Object for holding local version of cachable data
    /// </summary>
    [System.SerializableAttribute()]
    public class LocalCache
    {
        #region Properties

        /// <summary>
        /// No constructor assigns these, so every property starts null and readers must check
        /// before use.
        /// </summary>
        public Airports Airports { get; set; }
        public Carriers Carriers { get; set; }
        public Countries Countries { get; set; }
        public OfacCodes OfacCodes { get; set; }
        public PassengerTravelCategories PassengerTravelCategories { get; set; }
        public SsrCodes SsrCodes { get; set; }
        public States States { get; set; }
        public TravelDocumentTypes TravelDocumentTypes { get; set; }

        #endregion
    }
}
