/*
 * Holds one tax line applied to a passenger ancillary charge, linked by
 * PassengerAncillaryChargeID, with its code, number, rate and amount. Every settable property goes
 * through ChangeProperty. Rate and amount are stored independently; nothing here computes the
 * amount from the rate.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class PassengerAncillaryChargeTax : BaseObject
	{
		#region Private Fields
		private Guid _id;
		private Guid _passengerAncillaryChargeID;
		private Guid _taxID;
		private string _taxCode;
		private string _taxNumber;
		private decimal _taxRate;
		private decimal _taxAmount;
		#endregion

		#region constructors and finalizer

		public PassengerAncillaryChargeTax()
		{
			_id = Guid.Empty;
			_passengerAncillaryChargeID = Guid.Empty;
			_taxID = Guid.Empty;
			_taxCode = string.Empty;
			_taxNumber = string.Empty;
			_taxRate = 0;
			_taxAmount = 0;
		}
		#endregion

		#region Public Properties
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}
		public Guid PassengerAncillaryChargeID
		{
			get { return _passengerAncillaryChargeID; }
			set { ChangeProperty("PassengerAncillaryChargeID", ref _passengerAncillaryChargeID, value); }
		}
		public Guid TaxID
		{
			get { return _taxID; }
			set { ChangeProperty("TaxID", ref _taxID, value); }
		}
		public string TaxCode
		{
			get { return _taxCode; }
			set { ChangeProperty("TaxCode", ref _taxCode, value); }
		}
		public string TaxNumber
		{
			get { return _taxNumber; }
			set { ChangeProperty("TaxNumber", ref _taxNumber, value); }
		}
		public decimal TaxRate
		{
			get { return _taxRate; }
			set { ChangeProperty("TaxRate", ref _taxRate, value); }
		}
		public string TaxRateDisplay
		{
			// Formats the stored rate with three decimals and appends a percent sign, e.g. 7.5
			// gives "7.500%". The rate is not scaled, so 0.075 shows as "0.075%". The decimal
			// separator follows the current culture.
			get { return string.Format("{0}%", _taxRate.ToString("0.000")); }
		}
		public decimal TaxAmount
		{
			get { return _taxAmount; }
			set { ChangeProperty("TaxAmount", ref _taxAmount, value); }
		}
		#endregion
	}
}
