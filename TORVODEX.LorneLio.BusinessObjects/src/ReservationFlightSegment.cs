/*
 * Holds one leg of a reservation's itinerary: carrier, origin and destination codes with scheduled
 * times, fare class, seat, a transit flag and notes. It has no ID of its own; ReservationID and
 * SegmentNo tie it to its reservation. String setters pass values through the inherited
 * FormatString with true and a small number before ChangeProperty stores them. Notes is the
 * exception and uses false and 255.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// This is a basic <see cref="ReservationFlightSegment" /> business object.
	/// </summary>
	[Serializable]
	public class ReservationFlightSegment : BaseObject
    {
        #region Private Vars
        private Guid _reservationID = Guid.Empty;
        /// <summary>
        /// A byte, so segment numbers run from 0 to 255. ReservationFlightSegments does not order
        /// by this value; it uses list position instead.
        /// </summary>
        private byte _segmentNo = 0;
        private string _carrierCode = string.Empty;
        private string _originIATA = string.Empty;
        /// <summary>
        /// Both scheduled times are nullable. GetRoutingDetails leaves the date slot empty when the
        /// departure time is null.
        /// </summary>
        private DateTime? _scheduledDepartureTime;
        private string _destinationIATA = string.Empty;
        private DateTime? _scheduledArrivalTime;
        /// <summary>
        /// ReservationFlightSegments.HasFirstOrBusinessClass compares this as an exact string.
        /// Routing text shows "N/A" when it is empty.
        /// </summary>
        private string _fareClass = string.Empty;
        private string _seat = string.Empty;
        private bool _isTransit = false;
        private string _notes = string.Empty;
        #endregion

        #region Constructor
        public ReservationFlightSegment()
        {
        }

        #endregion

        #region Public Properties
        public Guid ReservationID
        {
            get { return _reservationID; }
            set { ChangeProperty<Guid>("ReservationID", ref _reservationID, value); }
        }

        public byte SegmentNo
        {
            get { return _segmentNo; }
            set { ChangeProperty<byte>("SegmentNo", ref _segmentNo, value); }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty<string>("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
        }

        public string OriginIATA
        {
            get { return _originIATA; }
            set { ChangeProperty<string>("OriginIATA", ref _originIATA, FormatString(value, true, 3)); }
        }

        public DateTime? ScheduledDepartureTime
	    {
	        get { return _scheduledDepartureTime; }
            set { ChangeProperty<DateTime?>("ScheduledDepartureTime", ref _scheduledDepartureTime, value); }
	    }

        public string DestinationIATA
        {
            get { return _destinationIATA; }
            set { ChangeProperty<string>("DestinationIATA", ref _destinationIATA, FormatString(value, true, 3)); }
        }

        public DateTime? ScheduledArrivalTime
        {
            get { return _scheduledArrivalTime; }
            set { ChangeProperty<DateTime?>("ScheduledArrivalTime", ref _scheduledArrivalTime, value); }
        }

        public string FareClass
        {
            get { return _fareClass; }
            set { ChangeProperty<string>("FareClass", ref _fareClass, FormatString(value, true, 3)); }
        }

        public string Seat
        {
            get { return _seat; }
            set { ChangeProperty<string>("Seat", ref _seat, FormatString(value, true, 4)); }
        }

        public bool IsTransit
        {
            get { return _isTransit; }
            set { ChangeProperty<bool>("IsTransit", ref _isTransit, value); }
        }

        public string Notes
	    {
	        get { return _notes; }
            // The only string in this class formatted with false as the flag, and with the largest
            // number, 255.
            set { ChangeProperty<string>("Notes", ref _notes, FormatString(value, false, 255)); }
	    }
        #endregion   
    }
}
