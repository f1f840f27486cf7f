using System;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of carrier site objects.
	/// </summary>
	[Serializable()]
	public class CarrierSites : BaseObjectList<CarrierSite>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public CarrierSites() { }

		#endregion

		#region Object Instance Methods

		/// <summary>
		/// Adds the specified carrier site to the Carrier Sites collection.
		/// </summary>
		/// <param name="carrierSite">CarrierSite object.</param>
		public void AddCarrierSite(CarrierSite carrierSite)
		{
			// No duplicate check, unlike AddCarrier, so the same airport and carrier can appear
			// twice.
			Add(carrierSite);
		}

		/// <summary>
		/// Retrieves a carrier site matching the specified airport and carrier.
		/// </summary>
		/// <param name="airport">A string representing the airport.</param>
		/// <param name="carrier">A string representing the carrier.</param>
		/// <returns>A CarrierSite object; null if not found.</returns>
		public CarrierSite GetCarrierSiteByLocation(string airport, string carrier)
		{
            // Both airport and carrier must match, ignoring case. Only the first match is
            // returned, and null when none matches.
            return this.FirstOrDefault(x => x.Airport.Equals(airport, StringComparison.OrdinalIgnoreCase) && x.Carrier.Equals(carrier, StringComparison.OrdinalIgnoreCase));
		}

		#endregion
	}
}
