/*
 * Records one passenger check-in on a flight: the PNR flight and reservation it belongs to, seat,
 * bag count and SSR text. Scalar setters go through ChangeProperty, while the linked PnrFlight and
 * Reservation objects and the timestamps are assigned directly. The SSR setter cleans its input in
 * a fixed order before storing it.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class CheckInDetail : BaseObject
    {
        #region CheckInDetail members

        /// <summary>
        /// Foreign keys and their loaded objects are separate fields; setting an object does not
        /// update its ID, so callers keep both consistent.
        /// </summary>
        private Guid _id;
        private Guid _pnrFlightID;
        private PnrFlight _pnrFlight;
        private Guid _reservationID;
        private Reservation _reservation;
        private string _seatNo;
        /// <summary>
        /// Bag count is a byte, so it ranges from 0 to 255.
        /// </summary>
        private byte _bags;
        private string _ssr;
        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;

        #endregion

        public CheckInDetail()
        {
            _id = Guid.Empty;
            _pnrFlightID = Guid.Empty;
            _pnrFlight = null;
            _reservationID = Guid.Empty;
            _reservation = null;
            _seatNo = string.Empty;
            _bags = 0;
            _ssr = string.Empty;
            _createdTimestampUTC = null;
            _updatedTimestampUTC = null;
        }

        #region CheckInDetail Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public Guid PnrFlightID
        {
            get { return _pnrFlightID; }
            set { ChangeProperty(nameof(PnrFlightID), ref _pnrFlightID, value); }
        }

        public PnrFlight PnrFlight
        {
            get { return _pnrFlight; }
            // Assigned directly, bypassing ChangeProperty, unlike the ID properties.
            set { _pnrFlight = value; }
        }

        public Guid ReservationID
        {
            get { return _reservationID; }
            set { ChangeProperty(nameof(ReservationID), ref _reservationID, value); }
        }

        public Reservation Reservation
        {
            get { return _reservation; }
            set { _reservation = value; }
        }

        public string SeatNo
        {
            get { return _seatNo; }
            set { ChangeProperty(nameof(SeatNo), ref _seatNo, FormatString(value, true, 3)); }
        }

        public byte Bags
        {
            get { return _bags; }
            set { ChangeProperty(nameof(Bags), ref _bags, value); }
        }

        public string SSR
        {
            get { return _ssr; }
            set
            {
                // Strips every character that is not alphanumeric except space and hyphen, then
                // normalizes, and only then applies FormatString, so the length handling sees the
                // cleaned text.
                value = value.RemoveNonAlphaNumericCharacters(' ', '-');
                value = value.NormalizeString();
                ChangeProperty(nameof(SSR), ref _ssr, FormatString(value, true, 100));
            }
        }

        public DateTime? CreatedTimestampUTC
        {
            get { return _createdTimestampUTC; }
            set { _createdTimestampUTC = value; }
        }

        public DateTime? UpdatedTimestampUTC
        {
            get { return _updatedTimestampUTC; }
            set { _updatedTimestampUTC = value; }
        }

        #endregion

        public override string ToString()
        {
            // Logs IDs rather than the linked objects, which may be null.
            return $"PNR Flight ID: {PnrFlightID}, Reservation ID: {ReservationID}, Seat: {SeatNo}, Bags: {Bags}";
        }
    }
}
