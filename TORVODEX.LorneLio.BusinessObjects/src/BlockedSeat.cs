/*
 * Describes one blocked seat on a flight, optionally tied to a segment, a passenger and
 * origin/destination airports, and records who blocked it and when the block lapses.
 * IsBlockedForAirport and IsExpired are computed from the stored fields on each read. BlockedSeats
 * uses SeatNo and IsExpired to find, replace and list blocks.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;


namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class BlockedSeat : BaseObject
    {
        #region Private Member Variables
        private Guid _id;
        private Guid _flightID;
        private Guid _flightSegmentID;
        private Guid _passengerID;
        private string _seatNo;
        /// <summary>
        /// Set true only by the two-argument constructor; the airport constructor leaves it false.
        /// </summary>
        private bool _isHardBlock;
        private string _originAirport;
        private string _destinationAirport;
        private string _reason;
		private string _blockedBy;
		private DateTime? _blockedTimestampUTC;
		private DateTime? _expiryTimestampUTC;
        #endregion

        #region Constructors
        public BlockedSeat()
        {
            _id = Guid.Empty;
            _flightID = Guid.Empty;
            _flightSegmentID = Guid.Empty;
            _passengerID = Guid.Empty;
            _seatNo = string.Empty;
            _isHardBlock = false;
            _originAirport = string.Empty;
            _destinationAirport = string.Empty;
            _reason = string.Empty;
            _blockedBy = string.Empty;
            _blockedTimestampUTC = null;
            _expiryTimestampUTC = null;
        }

        /// <summary>
        /// Whole-flight block: no airports are set, so IsBlockedForAirport stays false. Fields are
        /// assigned directly, skipping the ChangeProperty and FormatString calls the setters use.
        /// </summary>
        public BlockedSeat(Guid flightID, string seatNo) : this()
        {
            _flightID = flightID;
            _seatNo = seatNo;
            _isHardBlock = true;
        }

        /// <summary>
        /// Airport-limited block, left as a soft block with IsHardBlock false. If the origin and
        /// destination passed in are both empty, IsBlockedForAirport is still false.
        /// </summary>
        public BlockedSeat(Guid flightID, string seatNo, string originAirport, string destinationAirport) : this()
        {
            _flightID = flightID;
            _seatNo = seatNo;
            _originAirport = originAirport;
            _destinationAirport = destinationAirport;
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty<Guid>("ID", ref _id, value); }
        }

        public Guid FlightID
        {
            get { return _flightID; }
            set { ChangeProperty<Guid>("FlightID", ref _flightID, value); }
        }

        public Guid FlightSegmentID
        {
            get { return _flightSegmentID; }
            set { ChangeProperty<Guid>("FlightSegmentID", ref _flightSegmentID, value); }
        }

        public Guid PassengerID
        {
            get { return _passengerID; }
            set { ChangeProperty<Guid>("PassengerID", ref _passengerID, value); }
        }

        public string SeatNo
        {
            get { return _seatNo; }
            set { ChangeProperty<string>("SeatNo", ref _seatNo, FormatString(value)); }
        }

        public bool IsHardBlock
        {
            get { return _isHardBlock; }
            set { ChangeProperty<bool>("IsHardBlock", ref _isHardBlock, value); }
        }

        public string OriginAirport
        {
            get { return _originAirport; }
            set { ChangeProperty<string>("OriginAirport", ref _originAirport, FormatString(value)); }
        }

        public string DestinationAirport
        {
            get { return _destinationAirport; }
            set { ChangeProperty<string>("DestinationAirport", ref _destinationAirport, FormatString(value)); }
        }

        /// <summary>
        /// True when either airport is set. For example, an origin set with an empty destination
        /// gives true, and both empty gives false.
        /// </summary>
        public bool IsBlockedForAirport
		{
			get { return !string.IsNullOrEmpty(OriginAirport) || !string.IsNullOrEmpty(DestinationAirport); }
		}

        public string Reason
        {
            get { return _reason; }
            set { ChangeProperty<string>("Reason", ref _reason, FormatString(value, false, 200)); }
        }

		/// <summary>
		/// This setter and the two timestamp setters below write the field directly without
		/// ChangeProperty, unlike the properties above.
		/// </summary>
		public string BlockedBy
		{
			get { return _blockedBy; }
			set { _blockedBy = value; }
		}

		public DateTime? BlockedTimestampUTC
		{
			get { return _blockedTimestampUTC; }
			set { _blockedTimestampUTC = value; }
		}

		public DateTime? ExpiryTimestampUTC
		{
			get { return _expiryTimestampUTC; }
			set { _expiryTimestampUTC = value; }
		}

		/// <summary>
		/// A null expiry never expires. Otherwise the result is recomputed from DateTime.UtcNow on
		/// each read, and it is false at the exact expiry instant because the test is strictly
		/// greater. DateTime comparison ignores Kind, so the stored value must already be UTC.
		/// </summary>
		public bool IsExpired
		{
			get { return ExpiryTimestampUTC != null ? DateTime.UtcNow > ExpiryTimestampUTC.Value : false; }
		}
        #endregion
    }
}
