/*
 * Holds one payment record tied to a reservation: the reservation's GUID, a payment code, a
 * prepaid flag, a sold-ticket indicator, a payment location and a fare base. Every setter hands
 * its new value to the inherited ChangeProperty along with the property's name, so the change
 * handling comes from BaseObject. The two string setters first pass the value through
 * FormatString, with a numeric argument of 3 for PaymentLocation and 15 for FareBase. A new
 * instance starts with empty strings, Guid.Empty and NotSet enums, not nulls.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class ReservationPayment : BaseObject
    {
        #region Private Members
        private Guid _reservationID;
        private PaymentCodeType _paymentCode;
        private bool _isPrePaid;
        private SoldTicketType _soldTicketIndicator;
        private string _paymentLocation;
        private string _fareBase;
        #endregion

        #region Constructors
        /// <summary>
        /// Guid.Empty here means the payment is not yet linked to a reservation, and NotSet marks
        /// both enums as not yet chosen.
        /// </summary>
        public ReservationPayment()
        {
            _reservationID = Guid.Empty;
            _paymentCode = PaymentCodeType.NotSet;
            _isPrePaid = false;
            _soldTicketIndicator = SoldTicketType.NotSet;
            _paymentLocation = string.Empty;
            _fareBase = string.Empty;
        }
        #endregion

        #region Public Properties
        public Guid ReservationID
        {
            get { return _reservationID; }
            set 
            { 
                // The name string is not checked by the compiler, so it has to be renamed along
                // with the property.
                ChangeProperty<Guid>("ReservationID", ref _reservationID, value); 
            }
        }

        public PaymentCodeType PaymentCode
        {
            get { return _paymentCode; }
            set 
            { 
                ChangeProperty<PaymentCodeType>("PaymentCode", ref _paymentCode, value); 
            }
        }

        public bool IsPrePaid
        {
            get { return _isPrePaid; }
            set 
            { 
                ChangeProperty<bool>("IsPrePaid", ref _isPrePaid, value); 
            }
        }

        public SoldTicketType SoldTicketIndicator
        {
            get { return _soldTicketIndicator; }
            set 
            { 
                ChangeProperty<SoldTicketType>("SoldTicketIndicator", ref _soldTicketIndicator, value); 
            }
        }

        public string PaymentLocation
        {
            get { return _paymentLocation; }
            set 
            { 
                // The stored value is the output of FormatString with true and 3, which may differ
                // from what the caller assigned.
                ChangeProperty<string>("PaymentLocation", ref _paymentLocation, FormatString(value, true, 3)); 
            }
        }

        public string FareBase
        {
            get { return _fareBase; }
            set 
            { 
                // Same pattern as PaymentLocation, but with 15 as the numeric argument.
                ChangeProperty<string>("FareBase", ref _fareBase, FormatString(value, true, 15)); 
            }
        }
        #endregion

    }
}
