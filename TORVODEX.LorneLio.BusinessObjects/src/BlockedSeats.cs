/*
 * Holds BlockedSeat entries whose seat numbers are compared ignoring case, and answers questions
 * about expiry and airport limits across the whole list.
 */
using System.Linq;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;


namespace TORVODEX.LorneLio.BusinessObjects
{
    [System.Serializable]
    public class BlockedSeats : BaseObjectList<BlockedSeat>
    {
        #region Constructors
        public BlockedSeats()
        { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Removes any existing entry with the same seat number before adding, so blocking "12a"
        /// and then "12A" leaves only the newer entry.
        /// </summary>
        public void AddBlockedSeat(BlockedSeat blockedSeat)
        {
            BlockedSeat item = GetBlockedSeatBySeatNo(blockedSeat.SeatNo);
            if (item != null)
                this.Remove(item);

            this.Add(blockedSeat);
        }

        /// <summary>
        /// Builds a separate BlockedSeats from the items whose IsExpired is true at call time;
        /// those items also stay in this list.
        /// </summary>
        public BlockedSeats GetExpiredBlockedSeats()
		{
            return this.Where(x => x.IsExpired).ToObjectList<BlockedSeat, BlockedSeats>();
		}

        public BlockedSeat GetBlockedSeatBySeatNo(string seatNo)
        {
            return this.SingleOrNull(x => x.SeatNo.Equals(seatNo, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Expired blocks still count as blocked here, since IsExpired is not consulted.
        /// </summary>
        public bool IsBlockedSeat(string seatNo)
        {
            return this.Any(x => x.SeatNo.Equals(seatNo, System.StringComparison.OrdinalIgnoreCase));
        }

		public bool HasBlockedSeatsForOrigin
		{
            get { return this.Any(x => !string.IsNullOrEmpty(x.OriginAirport)); }
		}

		public bool HasBlockedSeatsForDestination
		{
            get { return this.Any(x => !string.IsNullOrEmpty(x.DestinationAirport)); }
		}

		/// <summary>
		/// True exactly when some item has IsBlockedForAirport true.
		/// </summary>
		public bool HasBlockedSeatsForOriginOrDestination
		{
			get { return this.Any(x => !string.IsNullOrEmpty(x.OriginAirport) || !string.IsNullOrEmpty(x.DestinationAirport)); }
		}
        #endregion
    }
}
