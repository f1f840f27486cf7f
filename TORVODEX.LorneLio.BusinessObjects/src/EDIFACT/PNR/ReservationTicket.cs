/*
 * Holds one ticket issued for a reservation, with its number, type, issue time, amounts, payment
 * type and billing address. Each string setter strips characters with
 * RemoveNonAlphaNumericCharacters, normalizes the result and passes it through FormatString before
 * handing it to the base ChangeProperty. The static helpers map a raw payment code to one of five
 * form-of-payment IDs and then test that ID, and FormOfPaymentTypes splits the stored payment type
 * into parts.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class ReservationTicket : BaseObject
    {
        #region Variable Declarations

        private Guid _id;
        private Guid _reservationID;
        Reservation _reservation;
        private string _ticketNo;
        private string _ticketType;
        private DateTime? _issuanceDateTime;
        private string _monetaryAmountType;
        private string _amount;
        private string _tax;
        private string _currency;
        private string _paymentType;
        private string _billingAddressStreet;
        private string _billingAddressCity;
        private string _billingAddressState;
        private string _billingAddressPostalCode;
        private string _billingAddressCountry;

        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;

        #endregion Variable Declarations

        #region Constructor

        /// <summary>
        /// Every string starts empty rather than null, and FormOfPaymentTypes relies on this
        /// because it calls Split on _paymentType directly.
        /// </summary>
        public ReservationTicket()
        {
            _id = Guid.Empty;
            _reservationID = Guid.Empty;
            _reservation = null;
            _ticketNo = string.Empty;
            _ticketType = string.Empty;
            _issuanceDateTime = null;
            _monetaryAmountType = string.Empty;
            _amount = string.Empty;
            _tax = string.Empty;
            _currency = string.Empty;
            _paymentType = string.Empty;
            _billingAddressStreet = string.Empty;
            _billingAddressCity = string.Empty;
            _billingAddressState = string.Empty;
            _billingAddressPostalCode = string.Empty;
            _billingAddressCountry = string.Empty;

            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
        }

        #endregion Constructor

        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public Guid ReservationID
        {
            get { return _reservationID; }
            set { ChangeProperty("ReservationID", ref _reservationID, value); }
        }

        /// <summary>
        /// The Reservation object is a plain field next to ReservationID; setting it neither goes
        /// through ChangeProperty nor updates the ID.
        /// </summary>
        public Reservation Reservation
        {
            get { return _reservation; }
            set { _reservation = value; }
        }

        public string TicketNo
        {
            get { return _ticketNo; }
            set
            {
                // Cleaning runs before FormatString, which gets this field's number, 35. The same
                // three steps repeat in every string setter below, which differ only in the
                // characters passed to the cleaner and in that number.
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("TicketNo", ref _ticketNo,
                    FormatString(value, true, 35));

            }
        }

        public string TicketType
        {
            get { return _ticketType; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("TicketType", ref _ticketType,
                    FormatString(value, true, 3));

            }
        }

        public DateTime? IssuanceDateTime
        {
            get { return _issuanceDateTime; }
            set
            {
                ChangeProperty("IssuanceDateTime", ref _issuanceDateTime, value);
            }
        }

        public string MonetaryAmountType
        {
            get { return _monetaryAmountType; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("MonetaryAmountType", ref _monetaryAmountType,
                    FormatString(value, true, 3));

            }
        }

        /// <summary>
        /// Amount and Tax are kept as strings, so separators other than space, hyphen and the
        /// decimal point are stripped; "12.50" is stored as "12.50".
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set
            {
                // Here and in Tax, '.' is passed to RemoveNonAlphaNumericCharacters along with
                // space and hyphen; the other setters pass only space and hyphen.
                value = value.RemoveNonAlphaNumericCharacters(' ', '-', '.');
                value = value.NormalizeString();

                ChangeProperty("Amount", ref _amount,
                    FormatString(value, true, 35));

            }
        }

        public string Tax
        {
            get { return _tax; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-', '.');
                value = value.NormalizeString();

                ChangeProperty("Tax", ref _tax,
                    FormatString(value, true, 35));

            }
        }

        public string Currency
        {
            get { return _currency; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("Currency", ref _currency,
                    FormatString(value, true, 3));

            }
        }

        /// <summary>
        /// The cleaned value is also what FormOfPaymentTypes and HasPaymentTypes read, since both
        /// use _paymentType directly.
        /// </summary>
        public string PaymentType
        {
            get { return _paymentType; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("PaymentType", ref _paymentType,
                    FormatString(value, true, 20));

            }
        }

        /// <summary>
        /// Splits the stored payment type on space, comma, semicolon and colon without dropping
        /// empty entries. "VI, CA" gives three parts, "VI", "" and "CA", because the comma and
        /// space are next to each other, and an empty payment type gives one empty part.
        /// </summary>
        public string[] FormOfPaymentTypes
        {
            get
            {
                char[] delimiterChars = { ' ', ',', ';', ':' };

                return _paymentType.Split(delimiterChars);
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so FormOfPaymentTypes is only evaluated for a non-empty
        /// payment type. Split always returns at least one element, so the result is true exactly
        /// when _paymentType is non-empty.
        /// </summary>
        public bool HasPaymentTypes
        {
            get
            {
                return (!string.IsNullOrEmpty(_paymentType) && (FormOfPaymentTypes.Length > 0));
            }
        }


        /// <summary>
        /// Maps a raw payment code to CC, CA, CK, EF or MS by an exact, case-sensitive match on the
        /// whole string. Unlisted codes, lower-case input and null all keep the MS default, so
        /// "VICC" gives CC but "vicc" gives MS.
        /// </summary>
        static public string GetFormOfPaymentIDFromPaymentType(string paymentType)
        {
            string result = string.Empty;

            // Default to MS (Miscellaneous Payment)
            result = "MS";

            switch (paymentType) {
                // The input "CA" falls in this card group and returns CC, while the output CA
                // comes only from "CS" or "CASH".
                case "AX":
                case "AXCC":
                case "A1CB":
                case "A2CB":
                case "CG":
                case "CR":
                case "DI":
                case "MC":
                case "CA":
                case "MCCC":
                case "M1CB":
                case "M2CB":
                case "IM":
                case "VI":
                case "VICC":
                case "V1CB":
                case "V2CB":
                    result = "CC";
                    break;

                case "CS":
                case "CASH":
                    result = "CA";
                    break;

                case "CH":
                case "CHEQ":
                    result = "CK";
                    break;

                // This group returns the same MS as the default, so a code gives the same result
                // whether it is listed here or left out.
                case "90TR":
                case "COMM":
                case "FINP":
                case "GC":
                case "GCRD":
				case "GUAR":
				case "HR":
                case "MCDC":
                case "RA":
                case "RIU":
                case "RU":
                case "ST":
                case "VIDC":
                case "VO":
                case "VOCH":
                case "VC":
                    result = "MS";
                    break;

                case "TS":
                case "TRFR":
                    result = "EF";
                    break;
            }
            return result;

        }

        /// <summary>
        /// Looks for the mapped ID as a substring of "CA, CK, EF". The mapping returns only
        /// two-letter IDs, and neither CC nor MS occurs in that text, so the result is true just
        /// for CA, CK and EF. For example, "CHEQ" maps to CK and gives true, while "VI" maps to CC
        /// and gives false.
        /// </summary>
        static public bool IsFormOfPaymentWithoutPaymentCode(string paymentType)
        {
            bool result = false;

            result = "CA, CK, EF".Contains(GetFormOfPaymentIDFromPaymentType(paymentType));
            return result;

        }


        public string BillingAddressStreet
        {
            get { return _billingAddressStreet; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("BillingAddressStreet", ref _billingAddressStreet,
                    FormatString(value, true, 35));

            }
        }

        public string BillingAddressCity
        {
            get { return _billingAddressCity; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("BillingAddressCity", ref _billingAddressCity,
                    FormatString(value, true, 35));

            }
        }

        public string BillingAddressState
        {
            get { return _billingAddressState; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                // State passes 9 to FormatString, against 35 for street and city, 17 for postal
                // code and 3 for country.
                ChangeProperty("BillingAddressState", ref _billingAddressState,
                    FormatString(value, true, 9));

            }
        }

        public string BillingAddressPostalCode
        {
            get { return _billingAddressPostalCode; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("BillingAddressPostalCode", ref _billingAddressPostalCode,
                    FormatString(value, true, 17));

            }
        }

        public string BillingAddressCountry
        {
            get { return _billingAddressCountry; }
            set
            {
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();

                ChangeProperty("BillingAddressCountry", ref _billingAddressCountry,
                    FormatString(value, true, 3));

            }
        }



        /// <summary>
        /// The two timestamps are assigned directly, without ChangeProperty or any cleaning, and
        /// stay null until they are set.
        /// </summary>
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { _createdTimestampUTC = value; }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { _updatedTimestampUTC = value; }
        }

        #endregion Properties

        /// <summary>
        /// Prints only the reservation key and the ticket number; amounts and billing details are
        /// not included.
        /// </summary>
        public override string ToString()
        {
            return $"Reservation ID: {ReservationID}, Ticket No: {TicketNo}";
        }
    }
}
