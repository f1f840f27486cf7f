/*
 * Holds the seats of one flight segment, each identified by a seat number that is compared without
 * regard to case. Seats arrive from an aircraft configuration or one at a time, and both paths go
 * through AddSeat, which drops any seat whose number is already present. The query methods filter
 * this list with LINQ and then sort the result by seat number with AlphaNumericStringComparer, so
 * this list is not changed. SetCabinZone and SetSeatStatus instead change every seat in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Comparers;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class FlightSegmentSeats : BaseObjectList<FlightSegmentSeat>
    {
        #region ************** Constructor **************
        public FlightSegmentSeats()
            : base()
        {
        }

        /// <summary>
        /// A null configuration leaves the list empty. Otherwise each configuration seat is wrapped
        /// in a new FlightSegmentSeat and added through AddSeat, so a seat number that repeats
        /// keeps only its first occurrence.
        /// </summary>
        public FlightSegmentSeats(AircraftConfigurationSeats configurationSeats)
            : this()
        {
            if (configurationSeats != null)
            {
                this.Clear();
                
                configurationSeats.ForEach(x =>
                {
                    this.AddSeat(new FlightSegmentSeat(x));
                });
            }
        }
        #endregion

        #region ************** Public Methods **************
        #region Add/Get/Set Methods
        public void AddSeat(FlightSegmentSeat seat)
        {
            // The match ignores case, so "12a" counts as a duplicate of "12A" and is skipped
            // without any signal to the caller.
            if (this.SingleOrNull(x => x.SeatNo.Equals(seat.SeatNo, StringComparison.OrdinalIgnoreCase)) == null)
            {
                this.Add(seat);
            }
        }

        public void AddSeats(FlightSegmentSeats seats)
        {
            if (seats != null)
            {
                seats.ForEach(x =>
                {
                    this.AddSeat(x);
                });
            }
        }

        /// <summary>
        /// Returns null when no seat number matches. AddSeat's duplicate check keeps at most one
        /// seat per number among seats added through it.
        /// </summary>
        public FlightSegmentSeat GetSeatBySeatNo(string seatNo)
        {
            return this.SingleOrNull(x => x.SeatNo.Equals(seatNo, StringComparison.OrdinalIgnoreCase));
        }

        public AircraftSeatType GetSeatTypeBySeatNo(string seatNo)
        {
            var seat = this.GetSeatBySeatNo(seatNo);
            // A missing seat yields a null seat type, whereas the location lookup below falls back
            // to AircraftSeatLocation.NotSet instead of null.
            return seat == null ? null : seat.SeatType;
        }

        public AircraftSeatLocation GetSeatLocationBySeatNo(string seatNo)
        {
            var seat = this.GetSeatBySeatNo(seatNo);
            return seat == null ? AircraftSeatLocation.NotSet : seat.SeatLocation;
        }

        /// <summary>
        /// Keeps seats whose number appears in seatNumbers, ignoring case. The list must not be
        /// null once any seat is checked, because Any throws on a null source. A SortOrder other
        /// than Ascending or Descending leaves the seats in this list's own order.
        /// </summary>
        public FlightSegmentSeats GetSeatsBySeatNumbers(List<string> seatNumbers, SortOrder sortOrder = SortOrder.Ascending)
        {
            var seats = this.Where(x => seatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase))).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();

            if (sortOrder == SortOrder.Ascending)
            {
                seats = seats.OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seats = seats.OrderByDescending(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            return seats;
        }

        /// <summary>
        /// This is the complement of GetSeatsBySeatNumbers. A seat is kept only when its number
        /// matches none of seatNumbers, so an empty list returns every seat.
        /// </summary>
        public FlightSegmentSeats GetSeatsByNotInSeatNumbers(List<string> seatNumbers, SortOrder sortOrder = SortOrder.Ascending)
        {
            var seats = this.Where(x => !seatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase))).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();

            if (sortOrder == SortOrder.Ascending)
            {
                seats = seats.OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seats = seats.OrderByDescending(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            return seats;
        }

        /// <summary>
        /// Filters on an exact status match. Sorting follows the same rules as the seat-number
        /// queries.
        /// </summary>
        public FlightSegmentSeats GetSeatsByStatus(LorneLio.Enums.AircraftSeatStatus status, SortOrder sortOrder = SortOrder.Ascending)
        {
            var seats = this.Where(x => x.SeatStatus.Equals(status)).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();

            if (sortOrder == SortOrder.Ascending)
            {
                seats = seats.OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seats = seats.OrderByDescending(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            return seats;
        }

        /// <summary>
        /// Uses each seat's SeatRow property, unlike GetSeatRows, which derives rows from the seat
        /// numbers.
        /// </summary>
        public FlightSegmentSeats GetSeatsBySeatRow(int seatRowNo, SortOrder sortOrder = SortOrder.Ascending)
        {
            var seats = this.Where(x => x.SeatRow.Equals(seatRowNo)).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();

            if (sortOrder == SortOrder.Ascending)
            {
                seats = seats.OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seats = seats.OrderByDescending(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            return seats;
        }

        /// <summary>
        /// Both status and row must match. If excludeSeatNumbers is supplied, those numbers are
        /// removed, ignoring case, before sorting. A null excludeSeatNumbers removes nothing.
        /// </summary>
        public FlightSegmentSeats GetSeatsBySeatStatusAndRow(LorneLio.Enums.AircraftSeatStatus status, int seatRowNo, List<string> excludeSeatNumbers = null, SortOrder sortOrder = SortOrder.Ascending)
        {
            var seats = this.Where(x => x.SeatStatus.Equals(status) && x.SeatRow.Equals(seatRowNo)).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();

            if (excludeSeatNumbers != null)
            {
                seats = seats.Where(x => !excludeSeatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase))).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            if (sortOrder == SortOrder.Ascending)
            {
                seats = seats.OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seats = seats.OrderByDescending(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            return seats;
        }

        public FlightSegmentSeats GetSeatsBySeatLetter(string seatLetter, SortOrder sortOrder = SortOrder.Ascending)
        {
            // The letter comparison uses the default string Equals, which is case-sensitive,
            // unlike the seat-number lookups. A seat with a null SeatLetter throws here.
            var seats = this.Where(x => x.SeatLetter.Equals(seatLetter)).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();

            if (sortOrder == SortOrder.Ascending)
            {
                seats = seats.OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seats = seats.OrderByDescending(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<FlightSegmentSeat, FlightSegmentSeats>();
            }

            return seats;
        }

        public List<int> GetSeatRows(SortOrder sortOrder = SortOrder.Ascending)
        {
            // Rows come from GetNumeric applied to each distinct seat number and converted with
            // ToNullSafeInt, not from SeatRow. Distinct then folds seats that share a row number
            // into one entry.
            var seatRows = this.SeatNumbers.Select(x => x.GetNumeric().ToNullSafeInt()).Distinct().ToList();

            if (sortOrder == SortOrder.Ascending)
            {
                seatRows = seatRows.OrderBy(x => x).ToList();
            }
            else if (sortOrder == SortOrder.Descending)
            {
                seatRows = seatRows.OrderByDescending(x => x).ToList();
            }

            return seatRows;
        }

        /// <summary>
        /// Overwrites the cabin zone on every seat in the list, replacing any per-seat value.
        /// </summary>
        public void SetCabinZone(string cabinZone)
        {
            this.ForEach(x =>
            {
                x.CabinZone = cabinZone;
            });
        }

        public void SetSeatStatus(LorneLio.Enums.AircraftSeatStatus seatStatus)
        {
            this.ForEach(x =>
            {
                x.SeatStatus = seatStatus;
            });
        }
        #endregion
        #endregion

        #region ************** Properties **************
        /// <summary>
        /// Builds a new list on each read, so changes to the returned list do not affect the seats.
        /// </summary>
        public List<string> SeatNumbers
        {
            get { return this.Select(x => x.SeatNo).Distinct().ToList(); }
        }
        #endregion
    }
}
