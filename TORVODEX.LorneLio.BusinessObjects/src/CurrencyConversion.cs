/*
 * Pairs an amount with a currency and a location type and provides the static rate conversion
 * between two currencies. Validation requires a location other than NotSet and a non-empty
 * currency code.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	///<summary>
	///Manage data for a CurrencyConversion record
	///<para>Namespace: TORVODEX.LorneLio.BusinessObjects</para>
	///</summary>
	[Serializable()] 
	public class CurrencyConversion : BaseObject
	{
		#region Attributes
		
		private CurrencyLocationType		_currencyLocation;
		private string						_currencyCode;
		private Currency					_currency;
		private decimal						_amount;
		#endregion

		public CurrencyConversion() : base()
		{
			_currencyLocation	= CurrencyLocationType.NotSet;
			_currencyCode		= String.Empty;
			_currency			= null;
			_amount				= 0.0M;
		}

		/// <summary>
		/// currency must not be null, because its Code is read at once; CurrencyCode takes that
		/// code here and is not kept in step with the Currency reference afterwards.
		/// </summary>
		public CurrencyConversion(CurrencyLocationType currencyLocation, Currency currency, decimal amount) : this()
		{
			_currencyLocation = currencyLocation;
			_currencyCode = currency.Code;
			_currency = currency;
			_amount = amount;
		}
		
		#region IMPLEMENTATION OF Validation Rules

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
				
			rules.Add(new SimpleValidationRule("CurrencyLocation", "Currency Location is required", IsValidCurrencyLocation));
			rules.Add(new SimpleValidationRule("CurrencyCode", "Currency Code is required", IsValidCurrencyCode));
							
			return rules;
		}

		public bool IsValidCurrencyLocation()
		{
			return (_currencyLocation != CurrencyLocationType.NotSet);
		}

		public bool IsValidCurrencyCode()
		{
			return (!String.IsNullOrEmpty(_currencyCode));
		}

		#endregion

		#region Base Property definitions

		public CurrencyLocationType CurrencyLocation 
		{
			get { return _currencyLocation; }
			set { this.ChangeProperty<CurrencyLocationType>(nameof(CurrencyLocation), ref _currencyLocation, value); }
		}
		public string CurrencyCode
		{
			get { return _currencyCode; }
			set { this.ChangeProperty<string>(nameof(CurrencyCode), ref _currencyCode, value); }
		}

		public Currency Currency
		{
			get { return _currency; }
			// Set directly, without ChangeProperty, and never checked against CurrencyCode.
			set { _currency = value; }
		}

		public decimal Amount
		{
			get { return _amount; }
			set { this.ChangeProperty<decimal>(nameof(Amount), ref _amount, value); }
		}

		#endregion

		#region METHODS

		public override string ToString()
		{
			// The c2 format uses the current culture's currency symbol, not this record's
			// currency.
			return String.Format("Type: {0}, Currency Code: {1}, Amount: {2:c2}", _currencyLocation.GetDescription(), _currencyCode, _amount);
		}

		public static decimal ConvertCurrency(Currency fromCurrency, Currency toCurrency, decimal amount, RoundingMethod roundingMethod)
		{
			decimal convertedAmount = 0.0M;

			if (fromCurrency != null && toCurrency != null)
			{
				// Dividing by the source rate gives the base amount, and multiplying by the target
				// rate gives the result. Example: 10 with source rate 2 and target rate 3 gives 10
				// / 2 * 3 = 15.
				convertedAmount = amount / fromCurrency.ConversionRate * toCurrency.ConversionRate;
			}
			else
			{
				// no conversion required
				convertedAmount = amount;
			}

			// Rounding applies even when no conversion took place. Ceiling and Floor go to whole
			// units, so 15.2 gives 16 or 15; HalfUp keeps one decimal place, so 15.27 gives 15.3.
			// Any other method returns the exact value.
			switch (roundingMethod)
			{
				case RoundingMethod.Ceiling:
					return Math.Ceiling(convertedAmount);

				case RoundingMethod.Floor:
					return Math.Floor(convertedAmount);

				case RoundingMethod.HalfUp:
					return Math.Round(convertedAmount, 1);
			}
			
			return convertedAmount;
		}

		#endregion
	}
}
