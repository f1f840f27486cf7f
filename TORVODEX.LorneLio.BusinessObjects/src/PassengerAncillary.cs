/*
 * Groups one passenger's ancillary charges with their transactions, and keeps a separate list of
 * the charges not yet paid. The two-argument constructor derives that unpaid list once, from the
 * charges it receives. Later changes to AncillaryCharges therefore do not reach
 * UnpaidAncillaryCharges unless its setter is used.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PassengerAncillary : BaseObject
    {
        private PassengerAncillaryCharges _unpaidAncillaryCharges;
        private PassengerAncillaryCharges _ancillaryCharges;
        private PassengerAncillaryTransactions _ancillaryTransactions;

        #region constructors and finalizer
        public PassengerAncillary()
        {
            // The parameterless constructor leaves all three lists null, so readers must check for
            // null before using them.
            _unpaidAncillaryCharges = null;
            _ancillaryCharges = null;
            _ancillaryTransactions  = null;
        }
        public PassengerAncillary(PassengerAncillaryCharges ancillaryCharges, PassengerAncillaryTransactions ancillaryTransactions)
        {
            // ancillaryCharges must not be null, because GetUnpaidCharges is called on it before
            // anything is stored.
            _unpaidAncillaryCharges = ancillaryCharges.GetUnpaidCharges();
            _ancillaryCharges = ancillaryCharges;
            _ancillaryTransactions = ancillaryTransactions;
		}
        #endregion

        #region Public Properties
        public PassengerAncillaryCharges UnpaidAncillaryCharges
        {
            get { return _unpaidAncillaryCharges; }
            set { _unpaidAncillaryCharges = value; }
        }
        public PassengerAncillaryCharges AncillaryCharges
        {
            get { return _ancillaryCharges; }
            set { _ancillaryCharges = value; }
        }
        public PassengerAncillaryTransactions AncillaryTransactions
        {
            get { return _ancillaryTransactions; }
            set { _ancillaryTransactions = value; }
        }
        #endregion

    }
}
