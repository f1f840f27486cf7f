/*
 * Models a passenger's ancillary purchases: each transaction carries its contact email, who
 * created it and when, its refund state, and its own lists of charges and payments. The taxes list
 * and the transactions list add computed totals on top of the shared base list type. The
 * transactions list sums default-currency payments over transactions that are not refunded, finds
 * one transaction by ID, and flattens every transaction's charges or payments into one new list.
 */
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PassengerAncillaryTaxes : Shared.BOs.BaseObjectList<PassengerAncillaryTax>
    {
        public PassengerAncillaryTaxes() : base()
        {

        }

        public decimal TotalTaxFee
        {
            // Computed on every read rather than stored. An empty list gives 0, and taxes of 1.50
            // and 2.25 give 3.75.
            get { return this.Sum(x => x.TaxAmount); }
        }
    }

    [Serializable]
    public class PassengerAncillaryTransaction : Shared.BOs.BaseObject
    {
        private Guid _id;
        private string _email;
        private string _transactionBy;
        private DateTime? _transactionTimestampUTC;
        private bool _isRefunded;
        private string _refundRemarks;
        private string _refundedBy;
        private DateTime? _refundedTimestampUTC;

        public PassengerAncillaryTransaction()
        {
            _id = Guid.Empty;
            _email = string.Empty;
            // The creator and timestamp are taken when the object is constructed, from the
            // application username and the current UTC time, so a new transaction needs no further
            // setup to record them.
            _transactionBy = DTOs.ContextHelper.ApplicationUsername;
            _transactionTimestampUTC = DateTime.UtcNow;
            _isRefunded = false;
            _refundRemarks = string.Empty;
            _refundedBy = string.Empty;
            _refundedTimestampUTC = null;
            
            //Fully Instantiate Properties
            _passengerAncillaryCharges = new PassengerAncillaryCharges();
            _passengerAncillaryPayments = new PassengerAncillaryPayments();
        }

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public string Email
        {
            get { return _email; }
            set { ChangeProperty(nameof(Email), ref _email, value); }
        }

        public string TransactionBy
        {
            get { return _transactionBy; }
            // Unlike ID, Email and the refund fields, this setter assigns the field directly
            // instead of going through ChangeProperty; the same holds for both timestamp
            // properties.
            set { _transactionBy = value; }
        }

        public DateTime? TransactionTimestampUTC
        {
            get { return _transactionTimestampUTC; }
            set { _transactionTimestampUTC = value; }
        }

        public bool IsRefunded
        {
            get { return _isRefunded; }
            set { ChangeProperty(nameof(IsRefunded), ref _isRefunded, value); }
        }

        public string RefundRemarks
        {
            get { return _refundRemarks; }
            // Remarks pass through FormatString with a 200 length limit before being stored, so
            // the value read back can differ from the value assigned.
            set { ChangeProperty(nameof(RefundRemarks), ref _refundRemarks, FormatString(value, length: 200)); }
        }

        public string RefundedBy
        {
            get { return _refundedBy; }
            set { ChangeProperty(nameof(RefundedBy), ref _refundedBy, value); }
        }

        public DateTime? RefundedTimestampUTC
        {
            get { return _refundedTimestampUTC; }
            // Setting IsRefunded or RefundedBy does not fill this in, so callers recording a
            // refund must set it themselves.
            set { _refundedTimestampUTC = value; }
        }

        private PassengerAncillaryCharges _passengerAncillaryCharges;

        public PassengerAncillaryCharges PassengerAncillaryCharges
        {
            get { return _passengerAncillaryCharges; }
            set { ChangeProperty(nameof(PassengerAncillaryCharges), ref _passengerAncillaryCharges, value); }
        }

        private PassengerAncillaryPayments _passengerAncillaryPayments;

        public PassengerAncillaryPayments PassengerAncillaryPayments
        {
            get { return _passengerAncillaryPayments; }
            set { ChangeProperty(nameof(PassengerAncillaryPayments), ref _passengerAncillaryPayments, value); }
        }
    }

    [Serializable]
    public class PassengerAncillaryTransactions : Shared.BOs.BaseObjectList<PassengerAncillaryTransaction>
    {
        public PassengerAncillaryTransactions() : base()
        {

        }
        public decimal PassengerTotalAncillaryDefaultCurrencyPaidAmount
        {
            // Refunded transactions are left out. For payments of 40 and 60 where the second
            // transaction is refunded, the total is 40; an empty list gives 0.
            get { return this.Where(x => x.IsRefunded == false).Sum(x => x.PassengerAncillaryPayments.TotalPaidDefaultCurrencyAmount); }
        }

        public PassengerAncillaryTransaction GetPassengerAncillaryTransactionByID(Guid id)
        {
            return this.SingleOrNull(x => x.ID == id);
        }

        public PassengerAncillaryCharges GetPassengerAncillaryCharges()
        {
            // A fresh list is built on each call, so adding to or removing from the result does
            // not change any transaction's own charge list.
            PassengerAncillaryCharges passengerAncillaryCharges = new PassengerAncillaryCharges();

            foreach (PassengerAncillaryTransaction passengerAncillaryTransaction in this)
                passengerAncillaryCharges.AddRange(passengerAncillaryTransaction.PassengerAncillaryCharges);

            return passengerAncillaryCharges;
        }

        public PassengerAncillaryPayments GetPassengerAncillaryPayments()
        {
            // Built the same way as the charge list above: a new list that holds every
            // transaction's payments, in transaction order.
            PassengerAncillaryPayments passengerAncillaryPayments = new PassengerAncillaryPayments();

            foreach (PassengerAncillaryTransaction passengerAncillaryTransaction in this)
                passengerAncillaryPayments.AddRange(passengerAncillaryTransaction.PassengerAncillaryPayments);

            return passengerAncillaryPayments;
        }
    }
}
