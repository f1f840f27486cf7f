/*
 * Holds one tax line charged with a passenger ancillary payment, linked by
 * PassengerAncillaryPaymentID. It mirrors PassengerAncillaryChargeTax field for field, but hangs
 * off a payment rather than a charge. Every settable property goes through ChangeProperty. Rate
 * and amount are stored separately; nothing here computes one from the other.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class PassengerAncillaryTax : BaseObject
	{
		#region Private Fields
		private Guid _id;
		private Guid _passengerAncillaryPaymentID;
		private Guid _taxID;
		private string _taxCode;
		private string _taxNumber;
		private decimal _taxRate;
		private decimal _taxAmount;
		#endregion

		#region constructors and finalizer

		public PassengerAncillaryTax()
		{
			_id = Guid.Empty;
			_passengerAncillaryPaymentID = Guid.Empty;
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
		public Guid PassengerAncillaryPaymentID
		{
			get { return _passengerAncillaryPaymentID; }
			set { ChangeProperty("PassengerAncillaryPaymentID", ref _passengerAncillaryPaymentID, value); }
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
            // Gives the same text as PassengerAncillaryChargeTax's display, e.g. a rate of 5 shows
            // as "5.000%". The rate is not scaled, and the separator follows the current culture.
            get { return $"{_taxRate.ToString("0.000")}%"; }
        }
		public decimal TaxAmount
		{
			get { return _taxAmount; }
			set { ChangeProperty("TaxAmount", ref _taxAmount, value); }
		}
		#endregion
	}
}
