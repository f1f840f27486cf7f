/*
 * Filters the seat rows into new SeatReportList results by type, occupancy or blocked state. Each
 * filter scans the list once in order and adds matching items to a fresh list. Results keep the
 * source order and share the same item objects, and the source list is left unchanged.
 */
using System; 
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public class SeatReportList : List<SeatReportItem>
	{
		public SeatReportList() : base()
		{
		}

        public BusinessObjects.SeatReportList GetSeatsOfType(string seatType)
        {
            BusinessObjects.SeatReportList seats = new SeatReportList();

            foreach(BusinessObjects.SeatReportItem seat in this)
            {
                // Both sides are upper-cased for a case-insensitive match, so "Economy" matches
                // "ECONOMY"; a null seatType argument or a null SeatType on any item throws.
                if(seat.SeatType.ToUpper().Equals(seatType.ToUpper()))
                {
                    seats.Add(seat);

                }
            }
            return seats;
        }

        /// <summary>
        /// Rebuilt from the current contents on every read, so each read repeats the full scan.
        /// </summary>
        public BusinessObjects.SeatReportList GetOccupiedSeats
        {
            get
            {
                BusinessObjects.SeatReportList seats = new SeatReportList();

                foreach(BusinessObjects.SeatReportItem seat in this)
                {
                    if(seat.IsOccupied)
                    {
                        seats.Add(seat);

                    }
                }
                return seats;
            }
        }

        public BusinessObjects.SeatReportList GetEmptySeats
        {
            get
            {
                BusinessObjects.SeatReportList seats = new SeatReportList();

                foreach(BusinessObjects.SeatReportItem seat in this)
                {
                    // Empty means only not occupied, so an unoccupied blocked seat appears both
                    // here and in GetBlockedSeats.
                    if(!seat.IsOccupied)
                    {
                        seats.Add(seat);

                    }
                }
                return seats;
            }
        }

        public BusinessObjects.SeatReportList GetBlockedSeats
        {
            get
            {
                BusinessObjects.SeatReportList seats = new SeatReportList();

                foreach(BusinessObjects.SeatReportItem seat in this)
                {
                    if(seat.IsBlocked)
                    {
                        seats.Add(seat);

                    }
                }
                return seats;
            }
        }
	}
}
