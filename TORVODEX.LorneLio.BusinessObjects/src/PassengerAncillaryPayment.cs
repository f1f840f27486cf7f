/*
 * Records one payment against a passenger ancillary transaction. It holds amounts in the default
 * and the charged currency, the gateway and refund IDs, card details and gateway responses, where
 * and by whom the payment was taken, and the taxes charged with it. A new payment starts as
 * Credit, stamped with the current application user and the current UTC time. Most text setters,
 * but not ChargeCurrencyCode, pass their value through FormatString before ChangeProperty.
 * PassengerAncillaryTransaction, PaymentBy, PaymentTimestampUTC and PassengerAncillaryTaxes are
 * plain assignments.
 */
using System;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
	public class PassengerAncillaryPayment : BaseObject
	{

		#region Private Fields
		private Guid _id;
		private Guid _paxAncillaryTransactionID;
        private PassengerAncillaryTransaction _passengerAncillaryTransaction;
        private string _gatewayTransactionID;
		private string _gatewayRefundTransactionID;
		/// <summary>
		/// The two amounts are stored side by side with no conversion between them here.
		/// PassengerAncillaryPayments totals each one separately.
		/// </summary>
		private decimal _defaultCurrencyAmount;
		private decimal _chargeCurrencyAmount;
		private string _chargeCurrencyCode;
		private string _status;
		private string _message;
		private PaymentType _paymentType;
		private CreditCardType _creditCardType;
		/// <summary>
		/// The card processing fee is kept apart from the payment amounts, again in both
		/// currencies. The list totals it on its own, not inside the paid totals.
		/// </summary>
		private decimal _creditCardProcessingFeeDefaultCurrencyAmount;
		private decimal _creditCardProcessingFeeChargeCurrencyAmount;
		private string _paymentAccount;
		private string _avsResponse;
		private string _cvvResponse;
		private string _authorizationCode;
		private CheckInType _paymentLocation;
		private string _paymentBy;
		private DateTime? _paymentTimestampUTC;
        private PassengerAncillaryTaxes _passengerAncillaryTaxes;
        #endregion

        #region constructors and finalizer

        public PassengerAncillaryPayment()
		{
			_id = Guid.Empty;
			_paxAncillaryTransactionID = Guid.Empty;
            // Unlike PassengerAncillaryCharge, which creates an empty transaction object, a
            // payment starts with no transaction object.
            _passengerAncillaryTransaction = null;
            _gatewayTransactionID = String.Empty;
			_gatewayRefundTransactionID = String.Empty;
			_defaultCurrencyAmount = 0;
			_chargeCurrencyAmount = 0;
			_chargeCurrencyCode = String.Empty;
			_status = String.Empty;
			_message = String.Empty;
			// New payments default to Credit. FindPaymentsByPaymentType filters on this value.
			_paymentType = PaymentType.Credit;
			_creditCardType = new CreditCardType();
			_paymentAccount = String.Empty;
			_creditCardProcessingFeeDefaultCurrencyAmount = 0;
			_creditCardProcessingFeeChargeCurrencyAmount = 0;
			_avsResponse = String.Empty;
			_cvvResponse = String.Empty;
			_authorizationCode = String.Empty;
			_paymentLocation = new CheckInType(); ;
			// The user name is read once, at construction, so it reflects the context at that
			// moment. Later changes need the PaymentBy setter.
			_paymentBy = ContextHelper.ApplicationUsername;
			// The timestamp is the moment this object was built, in UTC, rather than any time
			// reported by the gateway.
			_paymentTimestampUTC = DateTime.UtcNow;
			// Taxes start null. They are assigned through PassengerAncillaryTaxes and gathered
			// across payments by PassengerAncillaryPayments.GetPassengerAncillaryTaxes.
			_passengerAncillaryTaxes = null;
        }
		#endregion

		#region Public Properties
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}
		public Guid PaxAncillaryTransactionID
		{
			get { return _paxAncillaryTransactionID; }
			set { ChangeProperty("PaxAncillaryTransactionID", ref _paxAncillaryTransactionID, value); }
		}
        public PassengerAncillaryTransaction PassengerAncillaryTransaction
        {
            get { return _passengerAncillaryTransaction; }
            set {  _passengerAncillaryTransaction = value; }
        }
        public string GatewayTransactionID
		{
			get { return _gatewayTransactionID; }
			// Both gateway IDs store FormatString's result for (value, false, 100) rather than the
			// raw gateway text.
			set { ChangeProperty("GatewayTransactionID", ref _gatewayTransactionID, FormatString(value, false, 100)); }
		}
		public string GatewayRefundTransactionID
		{
			get { return _gatewayRefundTransactionID; }
			set { ChangeProperty("GatewayRefundTransactionID", ref _gatewayRefundTransactionID, FormatString(value, false, 100)); }
		}
		public decimal DefaultCurrencyAmount
		{
			get { return _defaultCurrencyAmount; }
			set { ChangeProperty("DefaultCurrencyAmount", ref _defaultCurrencyAmount, value); }
		}
		public decimal ChargeCurrencyAmount
		{
			get { return _chargeCurrencyAmount; }
			set { ChangeProperty("ChargeCurrencyAmount", ref _chargeCurrencyAmount, value); }
		}
		public string ChargeCurrencyCode
		{
			get { return _chargeCurrencyCode; }
			set { ChangeProperty("ChargeCurrencyCode", ref _chargeCurrencyCode, value); }
		}
		public string Status
		{
			get { return _status; }
			set { ChangeProperty("Status", ref _status, FormatString(value, false, 30)); }
		}
		public string Message
		{
			get { return _message; }
			set { ChangeProperty("Message", ref _message, FormatString(value, false, 200)); }
		}
		public PaymentType PaymentType
		{
			get { return _paymentType; }
			set { ChangeProperty("PaymentType", ref _paymentType, value); }
		}
		public string PaymentAccount
		{
			get { return _paymentAccount; }
			set { ChangeProperty("PaymentAccount", ref _paymentAccount, FormatString(value, false, 20)); }
		}
		public CreditCardType CreditCardType
		{
			get { return _creditCardType; }
			set { ChangeProperty("CreditCardType", ref _creditCardType, value); }
		}
		public decimal CreditCardProcessingFeeDefaultCurrencyAmount
		{
			get { return _creditCardProcessingFeeDefaultCurrencyAmount; }
			set { ChangeProperty("CreditCardProcessingFeeDefaultCurrencyAmount", ref _creditCardProcessingFeeDefaultCurrencyAmount, value); }
		}
		public decimal CreditCardProcessingFeeChargeCurrencyAmount
		{
			get { return _creditCardProcessingFeeChargeCurrencyAmount; }
			set { ChangeProperty("CreditCardProcessingFeeChargeCurrencyAmount", ref _creditCardProcessingFeeChargeCurrencyAmount, value); }
		}
		public string AvsResponse
		{
			get { return _avsResponse; }
			// The AVS, CVV and authorization setters each pass a different numeric argument to
			// FormatString (1, 5 and 10), so each field's stored form is shaped separately.
			set { ChangeProperty("AvsResponse", ref _avsResponse, FormatString(value, false, 1)); }
		}
		public string CvvResponse
		{
			get { return _cvvResponse; }
			set { ChangeProperty("CvvResponse", ref _cvvResponse, FormatString(value, false, 5)); }
		}
		public string AuthorizationCode
		{
			get { return _authorizationCode; }
			set { ChangeProperty("AuthorizationCode", ref _authorizationCode, FormatString(value, false, 10)); }
		}
		public CheckInType PaymentLocation
		{
			get { return _paymentLocation; }
			set { ChangeProperty("PaymentLocation", ref _paymentLocation, value); }
		}
		public string PaymentBy
        {
            get { return _paymentBy; }
            set {_paymentBy = value; }
        }
        public DateTime? PaymentTimestampUTC
        {
            get { return _paymentTimestampUTC; }
            set { _paymentTimestampUTC = value; }
        }
        public PassengerAncillaryTaxes PassengerAncillaryTaxes
        {
            get { return _passengerAncillaryTaxes; }
            set { _passengerAncillaryTaxes = value; }
        }
		#endregion
	}
}
