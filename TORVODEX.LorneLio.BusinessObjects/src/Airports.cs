/*
 * Keeps a list of airports with lookups by IATA or ICAO code that ignore case. AddAirport uses the
 * same IATA comparison to skip an airport whose code is already present.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class Airports : BaseObjectList<Airport>
	{
		public Airports()
			: base()
		{ }

		public void AddAirport(Airport airport)
		{
			// OrdinalIgnoreCase makes xyz a duplicate of XYZ; the existing entry is kept and the
			// new one dropped without notice.
			Airport addedAirport = this.SingleOrNull(x => x.IATA.Equals(
				airport.IATA, StringComparison.OrdinalIgnoreCase));

			if (addedAirport == null)
				this.Add(airport);
		}

		public Airport GetAirportByIataCode(string iataCode)
		{
			return this.SingleOrNull(x => x.IATA.Equals(
				iataCode, StringComparison.OrdinalIgnoreCase));
		}
		public Airport GetAirportByIcaoCode(string icaoCode)
		{
			return this.SingleOrNull(x => x.ICAO.Equals(
				icaoCode, StringComparison.OrdinalIgnoreCase));
		}
	}
}
