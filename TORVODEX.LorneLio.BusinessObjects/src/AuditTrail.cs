/*
 * Holds one audit record: when it happened (UTC timestamp), the device name, the device and
 * application user names, the item it concerns (an AuditType plus an ID), the flight number and
 * date, the passenger's last and first names, and a message with longer details. AuditTrail is a
 * serializable set of get/set properties with no validation or normalisation of its own.
 * AuditTrails is the list type that groups these records.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class AuditTrail : BaseObject
    {
        private DateTime? _timestampUTC;

        private string _deviceName;
        private string _deviceUserName;
        private string _appUserName;

        private AuditType _itemType;
        private string _itemID;

        private string _flightNo;
        private string _message;
        private string _details;

        private DateTime? _flightDate;

        private string _paxLastName;
        private string _paxFirstName;

        /// <summary>
        /// Strings start empty and both dates start null, so an unset timestamp or flight date can
        /// be told apart from a real value. ItemType defaults to PassengerRegistration, so a record
        /// whose type is never assigned reports that type.
        /// </summary>
        public AuditTrail()
        {
            _timestampUTC = null;

            _deviceName = String.Empty;
            _deviceUserName = String.Empty;
            _appUserName = String.Empty;

            _itemType = AuditType.PassengerRegistration;
            _itemID = String.Empty;

            _message = String.Empty;
            _details = String.Empty;

            _flightNo = String.Empty;
            _flightDate = null;

            _paxLastName = String.Empty;
            _paxFirstName = String.Empty;
        }

        /// <summary>
        /// These are plain setters with no ChangeProperty call or formatting, so a null assigned to
        /// any string property is stored as is and replaces the empty default.
        /// </summary>
        public DateTime? TimestampUTC
        {
            get { return _timestampUTC; }
            set { _timestampUTC = value; }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }

        }

        public string DeviceUsername
        {
            get { return _deviceUserName; }
            set { _deviceUserName = value; }

        }

        public string AppUsername
        {
            get { return _appUserName; }
            set { _appUserName = value; }
        }

        public AuditType ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        public string ItemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string Details
        {
            get { return _details; }
            set { _details = value; }
        }

        public string FlightNo
        {
            get { return _flightNo; }
            set { _flightNo = value; }
        }

        public DateTime? FlightDate
        {
            get { return _flightDate; }
            set { _flightDate = value; }
        }

        public string PaxLastName
        {
            get { return _paxLastName; }
            set { _paxLastName = value; }
        }

        public string PaxFirstName
        {
            get { return _paxFirstName; }
            set { _paxFirstName = value; }
        }
    }
    /// <summary>
    /// Adds no members; it gives a list of audit records its own serializable type on top of
    /// BaseObjectList.
    /// </summary>
    [Serializable()]
    public class AuditTrails : BaseObjectList<AuditTrail>
    {
        public AuditTrails()
        { }

    }
}
