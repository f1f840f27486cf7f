/*
 * Holds one passenger's printed voucher for a report: sequence, booking reference, names, serial
 * number, void flag and who printed it and when. The constructor sets each string to empty and the
 * timestamp to null, so fields never assigned read as empty rather than null.
 */
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Extensions;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class PassengerVoucherReportItem
    {
        private short _seqNo;
        private string _pnr;
        private string _lastName;
        private string _firstName;
        private string _serialNumber;
        private bool _isVoid;
        private string _printedBy;
        private System.Nullable<System.DateTime> _printedTimestampUTC;

        public PassengerVoucherReportItem()
        {
            _seqNo = 0;
            _pnr = string.Empty;
            _lastName = string.Empty;
            _firstName = string.Empty;
            _serialNumber = string.Empty;
            _isVoid = false;
            _printedBy = string.Empty;
            _printedTimestampUTC = null;
        }

        public short SeqNo
        {
            get { return _seqNo; }
            set { _seqNo = value; }
        }

        public string PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        /// <summary>
        /// Joins the last and first name with " / ". LastName "X" and FirstName "Y" give "X / Y",
        /// and two empty names give " / ".
        /// </summary>
        public string FullName
        {
            get { return string.Format("{0} / {1}", _lastName, _firstName); }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }

        public bool IsVoid
        {
            get { return _isVoid; }
            set { _isVoid = value; }
        }

        public string PrintedBy
        {
            get { return _printedBy; }
            set { _printedBy = value; }
        }

        /// <summary>
        /// Stays null until a print time is assigned.
        /// </summary>
        public System.Nullable<System.DateTime> PrintedTimestampUTC
        {
            get { return _printedTimestampUTC; }
            set { _printedTimestampUTC = value; }
        }
    }
}
