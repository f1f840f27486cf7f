/*
 * Holds the seats of one aircraft configuration as a list and answers lookups on it by seat
 * number, row and seat type. Seat numbers are matched ignoring case throughout, and AddSeat uses
 * that match to keep each number once. Results that are lists come back as new
 * AircraftConfigurationSeats built by ToObjectList. GetEmergencySeats and GetPremiumSeats only
 * return seats whose AircraftSeatType is populated, which SetAircraftSeatTypes does by matching
 * each seat's AircraftSeatTypeID against a supplied type list.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Comparers;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftConfigurationSeats : BaseObjectList<AircraftConfigurationSeat>
    {
        #region Constructors

        public AircraftConfigurationSeats()
            : base()
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Adds the seat only when no seat with the same SeatNo, compared ignoring case, is found,
        /// so "12a" is skipped when "12A" is already present.
        /// </summary>
        public void AddSeat(AircraftConfigurationSeat seat)
        {
            var existingAircraftConfigurationSeat = this.SingleOrNull(x => x.SeatNo.Equals(seat.SeatNo, StringComparison.OrdinalIgnoreCase));

            if (existingAircraftConfigurationSeat == null)
            {
                this.Add(seat);
            }
        }

        /// <summary>
        /// A null list is ignored; each incoming seat goes through AddSeat, so duplicates within
        /// the incoming list are also filtered.
        /// </summary>
        public void AddSeats(AircraftConfigurationSeats seats)
        {
            if (seats != null)
            {
                seats.ForEach(x => this.AddSeat(x));
            }
        }

        /// <summary>
        /// Builds a new list from each seat's own Copy, so the list is independent of this one; it
        /// uses Add directly, so AddSeat's duplicate check is not applied.
        /// </summary>
        public AircraftConfigurationSeats Copy()
        {
            AircraftConfigurationSeats aircraftConfigurationSeats = new AircraftConfigurationSeats();

            foreach (AircraftConfigurationSeat aircraftConfigurationSeat in this)
            {
                aircraftConfigurationSeats.Add(aircraftConfigurationSeat.Copy());
            }

            return aircraftConfigurationSeats;
        }

        public AircraftConfigurationSeat GetSeatBySeatNo(string seatNo)
        {
            return this.SingleOrNull(x => x.SeatNo.Equals(seatNo, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Keeps seats whose number matches any entry ignoring case and sorts them with
        /// AlphaNumericStringComparer; seatNumbers must not be null because it is enumerated for
        /// every seat.
        /// </summary>
        public AircraftConfigurationSeats GetSeatsBySeatNumbers(List<string> seatNumbers)
        {
            return this.Where(x => seatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase))).OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<AircraftConfigurationSeat, AircraftConfigurationSeats>();
        }

        public AircraftConfigurationSeats GetSeatsByNotInSeatNumbers(List<string> seatNumbers)
        {
            return this.Where(x => !seatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase))).OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<AircraftConfigurationSeat, AircraftConfigurationSeats>();
        }

        /// <summary>
        /// A seat counts only when its number is listed, its AircraftSeatType is set and that type
        /// is flagged IsEmergencySeat.
        /// </summary>
        public AircraftConfigurationSeats GetEmergencySeats(List<string> seatNumbers)
        {
            return this.Where(x => seatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase)) && x.AircraftSeatType != null && x.AircraftSeatType.IsEmergencySeat).OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<AircraftConfigurationSeat, AircraftConfigurationSeats>();
        }

        public AircraftConfigurationSeats GetPremiumSeats(List<string> seatNumbers)
        {
            // Requires AircraftSeatType to be set and then compares AircraftSeatTypeCode with "P"
            // ignoring case.
            return this.Where(x => seatNumbers.Any(y => x.SeatNo.Equals(y, StringComparison.OrdinalIgnoreCase)) && x.AircraftSeatType != null && x.AircraftSeatTypeCode.Equals("P", StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.SeatNo, new AlphaNumericStringComparer()).ToObjectList<AircraftConfigurationSeat, AircraftConfigurationSeats>();
        }

        public AircraftConfigurationSeats GetSeatsBySeatRow(int seatRow)
        {
            // Sorts by SeatNo with the default string ordering, not with
            // AlphaNumericStringComparer as the other seat filters do.
            return this.Where(x => x.SeatRow.Equals(seatRow)).OrderBy(x => x.SeatNo).ToObjectList<AircraftConfigurationSeat, AircraftConfigurationSeats>();
        }

        public List<int> GetSeatRows()
        {
            // Derives the rows from the seat number strings through GetNumeric and ToNullSafeInt
            // rather than from SeatRow, so it can differ from AircraftConfigurationSeatRows.
            return this.AircraftConfigurationSeatNumbers.Select(x => x.GetNumeric().ToNullSafeInt()).Distinct().OrderBy(x => x).ToList();
        }

        public AircraftSeatType GetSeatTypeBySeatNo(string seatNo)
        {
            AircraftConfigurationSeat aircraftConfigurationSeat = this.GetSeatBySeatNo(seatNo);

            return aircraftConfigurationSeat == null ? null : aircraftConfigurationSeat.AircraftSeatType;
        }

        public AircraftSeatLocation GetSeatLocationBySeatNo(string seatNo)
        {
            AircraftConfigurationSeat aircraftConfigurationSeat = this.GetSeatBySeatNo(seatNo);

            // Returns NotSet when no seat has that number.
            return aircraftConfigurationSeat == null ? AircraftSeatLocation.NotSet : aircraftConfigurationSeat.SeatLocation;
        }

        #endregion

        #region Properties

        public List<Guid> AircraftConfigurationSeatIDs
        {
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        public List<string> AircraftConfigurationSeatNumbers
        {
            // Distinct seat numbers in default string order, so "10A" sorts before "9A".
            get { return this.Select(x => x.SeatNo).Distinct().OrderBy(x => x).ToList(); }
        }

        public List<int> AircraftConfigurationSeatRows
        {
            get { return this.Select(x => x.SeatRow).Distinct().OrderBy(x => x).ToList(); }
        }

        public List<string> AircraftConfigurationSeatLetters
        {
            get { return this.Select(x => x.SeatLetter).Distinct().OrderBy(x => x).ToList(); }
        }

        public List<Guid> AircraftSeatTypeIDs
        {
            get { return this.Select(x => x.AircraftSeatTypeID).Distinct().ToList(); }
        }
               
        /// <summary>
        /// A null or empty type list leaves every seat unchanged; otherwise each seat's
        /// AircraftSeatType is overwritten with the SingleOrNull lookup on its AircraftSeatTypeID.
        /// </summary>
        public void SetAircraftSeatTypes(AircraftSeatTypes aircraftSeatTypes)
        {
            if (aircraftSeatTypes != null && aircraftSeatTypes.Count > 0)
            {
                foreach (AircraftConfigurationSeat aircraftConfigurationSeat in this)
                {
                    aircraftConfigurationSeat.AircraftSeatType = aircraftSeatTypes.SingleOrNull(x => x.ID.Equals(aircraftConfigurationSeat.AircraftSeatTypeID));
                }
            }
        }

        #endregion
    }
}
