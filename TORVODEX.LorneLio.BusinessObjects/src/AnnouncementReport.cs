/*
 * Carries one row per announcement for a report, with when it was made in UTC, the action and
 * announcement type, location, remarks, any voucher given with its type and value, a passenger
 * disposition level and who created it. A list type holds the rows in the order they are added.
 * Each property is a plain get and set over its field with no checks, so the row holds whatever
 * the caller loads into it.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.BOs;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// One report row for an announcement, with the voucher given with it, if any.
    /// </summary>
    public class AnnouncementReportItem
    {
        #region Private fields
        private DateTime? _announcementTimestampUTC;
        private string _actionName;
        private string _announcementType;
        private string _location;
        private string _remarks;
        private VoucherType _voucherType;
        private string _voucherValue;
        /// <summary>
        /// A plain int with no range check, so any level is stored as given; a new row starts at 0.
        /// </summary>
        private int _passengerDispositionLevel;
        private string _createdBy;
        #endregion

        #region Constructors
        public AnnouncementReportItem()
        {
            // A null timestamp means no announcement time was recorded.
            _announcementTimestampUTC = null;
            _actionName = string.Empty;
            _announcementType = string.Empty;
            _location = string.Empty;
            _remarks = string.Empty;
            // Unknown stands for no voucher type set; VoucherValue is then empty.
            _voucherType = VoucherType.NotSet;
            // The voucher value is kept as free text rather than a number, so its format is
            // whatever the caller stores.
            _voucherValue = string.Empty;
            _passengerDispositionLevel = 0;
            _createdBy = string.Empty;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Callers must test HasValue before reading Value, since reading Value on a row with no
        /// time throws InvalidOperationException.
        /// </summary>
        public DateTime? AnnouncementTimestampUTC
        {
            get { return _announcementTimestampUTC; }
            set { _announcementTimestampUTC = value; }
        }
        
        public string ActionName
        {
            get { return _actionName; }
            set { _actionName = value; }
        }

        public string AnnouncementType
        {
            get { return _announcementType; }
            set { _announcementType = value; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }

        public VoucherType VoucherType
        {
            get { return _voucherType; }
            set { _voucherType = value; }
        }

        public string VoucherValue
        {
            get { return _voucherValue; }
            set { _voucherValue = value; }
        }

        public int PassengerDispositionLevel
        {
            get { return _passengerDispositionLevel; }
            set { _passengerDispositionLevel = value; }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        #endregion
    }

    public class AnnouncementReportList : List<AnnouncementReportItem>
    {
        public AnnouncementReportList() : base()
        {
        }
    }
}
