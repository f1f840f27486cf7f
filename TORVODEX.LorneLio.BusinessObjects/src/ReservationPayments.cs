/*
 * A list of ReservationPayment items with two read-only checks. Each check walks the list in order
 * and stops at the first match: one looks for any prepaid payment, the other for any payment coded
 * CA. An empty list gives false for both.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class ReservationPayments : BaseObjectList<ReservationPayment>
    {
        #region Constructors
        public ReservationPayments() { }
        #endregion

        #region Public Properties
        public bool HasPrePaidTicket
        {
            get
            {
                bool hasPrePaid = false;

                foreach (ReservationPayment reservationPayment in this)
                    if (reservationPayment.IsPrePaid) { hasPrePaid = true; break; }

                return hasPrePaid;
            }
        }

        public bool HasCashPaidTicket
        {
            get
            {
                bool hasCashPaid = false;

                foreach (ReservationPayment reservationPayment in this)
                    if (reservationPayment.PaymentCode == Enums.PaymentCodeType.CA) { hasCashPaid = true; break; }

                return hasCashPaid;
            }
        }
        #endregion
    }
}
