/*
 * Links one flight of a PNR to a reservation and carries its seat, bag count and SSR text. Key and
 * data properties pass new values to the base object's ChangeProperty together with their property
 * name, and the string setters first run the value through FormatString. The PnrFlight and
 * Reservation objects and the two UTC timestamps are plain fields that are set directly.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class ReservationFlightDetail : BaseObject
    {
        #region Variable Declarations

        private Guid _id;
        private Guid _pnrFlightID;
        PnrFlight _pnrFlight;
        private Guid _reservationID;
        Reservation _reservation;
        private string _seatNo;
        private byte _bags;
        private string _ssr;

        private DateTime? _createdTimestampUTC;
        private DateTime? _updatedTimestampUTC;

        #endregion Variable Declarations

        #region Constructor

        /// <summary>
        /// Starts with Guid.Empty keys, empty strings, null linked objects, zero bags and no
        /// timestamps, so PnrFlight and Reservation must be checked for null before use.
        /// </summary>
        public ReservationFlightDetail()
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

        #endregion Constructor

        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public Guid PnrFlightID
        {
            get { return _pnrFlightID; }
            set { ChangeProperty("PnrFlightID", ref _pnrFlightID, value); }
        }

        /// <summary>
        /// Setting PnrFlight bypasses ChangeProperty and does not update PnrFlightID, so the object
        /// and its key stay independent unless both are set.
        /// </summary>
        public PnrFlight PnrFlight
        {
            get { return _pnrFlight; }
            set { _pnrFlight = value; }
        }

        public Guid ReservationID
        {
            get { return _reservationID; }
            set { ChangeProperty("ReservationID", ref _reservationID, value); }
        }

        public Reservation Reservation
        {
            get { return _reservation; }
            set { _reservation = value; }
        }

        public string SeatNo
        {
            get { return _seatNo; }
            set
            {
                // The value passes through FormatString with a number specific to this field
                // before it is stored; SeatNo uses 3 and SSR uses 100.
                ChangeProperty("SeatNo", ref _seatNo,
                    FormatString(value, true, 3));
            }
        }

        public byte Bags
        {
            get { return _bags; }
            set { ChangeProperty("Bags", ref _bags, value); }
        }

        public string SSR
        {
            get { return _ssr; }
            set
            {
                // SSR is normalized before FormatString, unlike SeatNo, which is formatted as
                // given.
                value = value.NormalizeString();

                ChangeProperty("SSR", ref _ssr,
                    FormatString(value, true, 100));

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

        #endregion Properties

        /// <summary>
        /// Prints only the flight key, reservation key, seat and bag count; ID and SSR are left
        /// out.
        /// </summary>
        public override string ToString()
        {
            return $"PNR Flight ID: {PnrFlightID}, Reservation ID: {ReservationID}, Seat: {SeatNo}, Bags: {Bags}";
        }
    }
}
