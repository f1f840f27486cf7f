/*
 * Holds one ancillary charge for a passenger: a seat or bag item with its amount, waiver and
 * prepaid details, and its link to the transaction that settled it. Every setter except
 * PaxAncillaryTransaction's goes through BaseObject's ChangeProperty under its property name. Paid
 * status is decided only by PaxAncillaryTransactionID, not by the transaction object. PaidAmount
 * is always derived rather than stored.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class PassengerAncillaryCharge : BaseObject
    {

        #region Private Fields

        private Guid _id;
        private Guid _paxID;
        private Guid _paxAncillaryTransactionID;
        private PassengerAncillaryTransaction _paxAncillaryTransaction;
        private AncillaryChargeType _chargeType;
        private Guid _chargeID;
        private string _chargeName;
        private string _seatNo;
        private Guid _bagID;
        private decimal _originalAmount;
        private bool _isPrepaid;
        private decimal _prepaidAmount;
        private decimal _waivedAmount;
        private string _waivedBy;
        private string _waivedRemarks;
        private DateTime? _createdTimestampUTC;
        #endregion

        #region constructors and finalizer

        public PassengerAncillaryCharge()
        {
            _id = Guid.Empty;
            _paxID = Guid.Empty;
            _paxAncillaryTransactionID = Guid.Empty;
            // The transaction object starts as an empty, non-null instance.
            // PassengerAncillaryCharges' null checks on it only matter once null is assigned.
            _paxAncillaryTransaction = new PassengerAncillaryTransaction();
            _chargeType = new AncillaryChargeType();
            _chargeID = Guid.Empty;
            _chargeName = String.Empty;
            _seatNo = String.Empty;
            _bagID = Guid.Empty;
            _originalAmount = 0;
            _isPrepaid = false;
            _prepaidAmount = 0;
            _waivedAmount = 0;
            _waivedBy = String.Empty;
            _waivedRemarks = String.Empty;
            // The creation time stays null until it is set explicitly.
            _createdTimestampUTC = null;
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }
        public Guid PaxID
        {
            get { return _paxID; }
            set { ChangeProperty("PaxID", ref _paxID, value); }
        }
        public Guid PaxAncillaryTransactionID
        {
            get { return _paxAncillaryTransactionID; }
            set { ChangeProperty("PaxAncillaryTransactionID", ref _paxAncillaryTransactionID, value); }
        }
		public PassengerAncillaryTransaction PaxAncillaryTransaction
		{
            get { return _paxAncillaryTransaction; }
            // This setter skips ChangeProperty and does not touch PaxAncillaryTransactionID.
            // Assigning an object here does not change IsPaid, so the caller keeps the ID and the
            // object in step.
            set { _paxAncillaryTransaction = value; }
        }
        public bool IsPaid
        {
            // A charge is paid as soon as it carries any transaction ID other than Guid.Empty,
            // even if that transaction was later refunded. The refund check is made by the list's
            // HasPaid and TotalChargesPaid members.
            get { return _paxAncillaryTransactionID != Guid.Empty; }
        }
        public AncillaryChargeType ChargeType
        {
            get { return _chargeType; }
            set { ChangeProperty("ChargeType", ref _chargeType, value); }
        }
        public Guid ChargeID
        {
            get { return _chargeID; }
            set { ChangeProperty("ChargeID", ref _chargeID, value); }
        }
        public string ChargeName
        {
            get { return _chargeName; }
            set { ChangeProperty("ChargeName", ref _chargeName, value); }
        }
        public Guid BagID
        {
            get { return _bagID; }
            set { ChangeProperty("BagID", ref _bagID, value); }
        }
        public string SeatNo
        {
            get { return _seatNo; }
            set { ChangeProperty("SeatNo", ref _seatNo, value); }
        }
        public decimal OriginalAmount
        {
            get { return _originalAmount; }
            set { ChangeProperty("OriginalAmount", ref _originalAmount, value); }
        }
        public bool IsPrepaid
        {
            get { return _isPrepaid; }
            set { ChangeProperty("IsPrepaid", ref _isPrepaid, value); }
        }
        public decimal PrepaidAmount
        {
            get { return _prepaidAmount; }
            set { ChangeProperty("PrepaidAmount", ref _prepaidAmount, value); }
        }
        public decimal WaivedAmount
        {
            get { return _waivedAmount; }
            set { ChangeProperty("WaivedAmount", ref _waivedAmount, value); }
        }
        public string WaivedBy
        {
            get { return _waivedBy; }
            set { ChangeProperty("WaivedBy", ref _waivedBy, value); }
        }
        public string WaivedRemarks
        {
            get { return _waivedRemarks; }
            // The stored remark is FormatString's result for (value, false, 200), not the raw
            // input. ChangeProperty compares and stores that result.
            set { ChangeProperty("WaivedRemarks", ref _waivedRemarks, FormatString(value, false, 200)); }
        }
        public decimal PaidAmount
        {
            // Computed as original minus waived, e.g. 30 - 10 = 20. It is worked out whether or
            // not the charge is paid, and it ignores PrepaidAmount and IsPrepaid.
            get { return OriginalAmount - WaivedAmount; }
        }
        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
        }
		#endregion
	}
}
