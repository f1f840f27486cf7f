/*
 * Holds currency records and looks them up by code or filters them by country code.
 */
using System;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	///<summary>
	///Manage data for a list of Currency records
	///<para>Namespace: TORVODEX.LorneLio.BusinessObjects</para>
	///</summary>
	[Serializable()] 
	public class Currencies : BaseObjectList<Currency>
	{
		public Currencies() : base()
		{
		}

		public Currency GetCurrencyByCode(string code)
		{
			// The code match ignores case, so "usd" finds "USD".
			return this.SingleOrNull(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
		}

		public Currencies GetCurrenciesByCountryCode(string countryCode)
		{
			// Contains is a substring test on the single CountryCodes string, not a lookup in a
			// parsed list.
			return this.Where(x => x.CountryCodes.Contains(countryCode)).ToObjectList<Currency, Currencies>();
		}
	}
}
