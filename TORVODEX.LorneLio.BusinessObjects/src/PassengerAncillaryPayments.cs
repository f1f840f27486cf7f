/*
 * A list of ancillary payments that totals amounts and card fees in the default and charge
 * currencies, filters by payment type, and gathers every payment's taxes into one list. Each total
 * adds one column on its own. For example, payments of 10 and 15 in the default currency give
 * TotalPaidDefaultCurrencyAmount 25, and an empty list totals 0. The charge-currency totals add
 * amounts without looking at ChargeCurrencyCode.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PassengerAncillaryPayments : BaseObjectList<PassengerAncillaryPayment>
    {

        #region CONSTRUCTORS
        public PassengerAncillaryPayments() : base()
        {
        }
        #endregion

        #region DERIVED READ-ONLY PROPERTIES

        public decimal TotalPaidDefaultCurrencyAmount
        {
            get { return this.Sum(x => x.DefaultCurrencyAmount); }
        }
        public decimal TotalCreditCardProcessingFeesDefaultCurrencyAmount
        {
            get { return this.Sum(x => x.CreditCardProcessingFeeDefaultCurrencyAmount); }
        }
        public decimal TotalPaidChargeCurrencyAmount
        {
            get { return this.Sum(x => x.ChargeCurrencyAmount); }
        }
        public decimal TotalCreditCardProcessingFeesChargeCurrencyAmount
        {
            get { return this.Sum(x => x.CreditCardProcessingFeeChargeCurrencyAmount); }
        }

        #endregion

        #region UTILITY METHODS
        public PassengerAncillaryPayments FindPaymentsByPaymentType(PaymentType type)
        {
            return this.Where(x => x.PaymentType == type).ToList().ToObjectList<PassengerAncillaryPayment, PassengerAncillaryPayments>();
        }        
        public PassengerAncillaryTaxes GetPassengerAncillaryTaxes()
        {
            // Builds a fresh tax list and appends each payment's taxes in payment order, with no
            // de-duplication. An empty payment list yields an empty tax list.
            PassengerAncillaryTaxes tmpList = new PassengerAncillaryTaxes();
            foreach (PassengerAncillaryPayment payment in this)
            {
                tmpList.AddRange(payment.PassengerAncillaryTaxes);
            }
            return tmpList;
        }

        #endregion
    }
}
