/*
 * Holds currency conversions and finds one by currency code.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	///<summary>
	///Manage data for a list of CurrencyConversion records
	///<para>Namespace: TORVODEX.LorneLio.BusinessObjects</para>
	///</summary>
	[Serializable()] 
	public class CurrencyConversions : BaseObjectList<CurrencyConversion>
	{
		public CurrencyConversions() : base()
		{
		}

		public void AddCurrencyConversion(CurrencyConversion currencyConversion)
		{
			// A conversion whose code matches an existing entry, ignoring case, is dropped without
			// error, so "usd" after "USD" is not added. This keeps one entry per code for the
			// lookup below, as long as entries arrive through this method.
			if (this.GetCurrencyConversionByCurrencyCode(currencyConversion.CurrencyCode) == null)
			{
				this.Add(currencyConversion);
			}
		}

		public CurrencyConversion GetCurrencyConversionByCurrencyCode(string currencyCode)
		{
			return this.SingleOrNull(x => x.CurrencyCode.Equals(currencyCode, StringComparison.OrdinalIgnoreCase));
		}
	}
}
