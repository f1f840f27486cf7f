/*
 * Holds a voucher record that links a passenger to a flight voucher by Guid, with a serial number,
 * a void flag, a print count, and who printed it and when. It also defines a serializable list
 * type for these records. Every setter routes through the base ChangeProperty under the property's
 * name. Unlike the category type's setters, none of them reformats a value before it is stored.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class PassengerVoucher : BaseObject
    {
        #region Variables

        private Guid _id;
        private Guid _passengerID;
        private Guid _flightVoucherID;
        private string _serialNumber;
        private bool _isVoid;
        private Int16 _printCount;
        private string _printedBy;
        private DateTime? _printedTimestampUTC;

        #endregion

        #region Constructors

        public PassengerVoucher()
        {
            // Both links and the ID start as Guid.Empty and must be assigned before the voucher
            // points at a passenger or flight voucher.
            _id = Guid.Empty;
            _passengerID = Guid.Empty;
            _flightVoucherID = Guid.Empty;
            _serialNumber = String.Empty;
            _isVoid = false;
            // The count starts at zero; as an Int16 it can hold values up to 32767.
            _printCount = 0;
            _printedBy = String.Empty;
            // Null, rather than DateTime.MinValue, stands for "no print time recorded" until one
            // is set.
            _printedTimestampUTC = null;
        }

        #endregion

        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { base.ChangeProperty<Guid>("ID", ref _id, value); }
        }

        public Guid PassengerID
        {
            get { return _passengerID; }
            set { base.ChangeProperty<Guid>("PassengerID", ref _passengerID, value); }
        }

        public Guid FlightVoucherID
        {
            get { return _flightVoucherID; }
            set { base.ChangeProperty<Guid>("FlightVoucherID", ref _flightVoucherID, value); }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            // The serial number is stored exactly as given, with no trimming or length limit
            // applied here.
            set { base.ChangeProperty<string>("SerialNumber", ref _serialNumber, value); }
        }

        public bool IsVoid
        {
            get { return _isVoid; }
            set { base.ChangeProperty<bool>("IsVoid", ref _isVoid, value); }
        }

        public Int16 PrintCount
        {
            get { return _printCount; }
            set { base.ChangeProperty<Int16>("PrintCount", ref _printCount, value); }
        }

        public string PrintedBy
        {
            get { return _printedBy; }
            set { base.ChangeProperty<string>("PrintedBy", ref _printedBy, value); }
        }

        public DateTime? PrintedTimestampUTC
        {
            get { return _printedTimestampUTC; }
            set { base.ChangeProperty<DateTime?>("PrintedTimestampUTC", ref _printedTimestampUTC, value); }
        }

        #endregion
    }

    [Serializable()]
    public class PassengerVouchers : BaseObjectList<PassengerVoucher>
    {
        #region Constructors

        public PassengerVouchers() { }

        #endregion

        #region Collection Methods

        /// <summary>
        /// Adds a Passenger Voucher object to the collection.
        /// This method is used rather then OnAddComplete so the collection can be cloned
        /// without all the look up tables being rebuilt.
        /// </summary>
        /// <param name="passengerVoucher"></param>
        public void AddPassengerVoucher(PassengerVoucher passengerVoucher)
        {
            this.Add(passengerVoucher);
        }

        #endregion
    }
}
