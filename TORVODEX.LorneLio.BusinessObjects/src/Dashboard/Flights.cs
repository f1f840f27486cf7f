using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects.Dashboard
{
    /// <summary>
    /// This class represents a list of flights
    /// </summary>
    [
        Serializable()       
    ]
    public class Flights : BaseObjectList<Flight>
    {
        #region Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        public Flights()
            : base()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the total records
        /// </summary>
        public int TotalRecords
        {
            // This is set by whoever loads the list. It can exceed Count when the list holds one
            // page of results.
            get;
            set;
        }
        
        /// <summary>
        /// Gets the flight ids (unique records from flights)
        /// </summary>
        public List<Guid> FlightIDs
        {
            get
            {
                // Duplicate IDs are removed. Order follows first appearance in the list.
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets the origin and destination airport codes
        /// </summary>
        public List<string> OriginAndDestinationAirportCodes
        {
            get
            {
                // Origin and destination codes are combined into one list without duplicates. The
                // comparison is case-sensitive, so "abc" and "ABC" both stay.
                return this.OriginAirportCodes.Concat(this.DestinationAirportCodes).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets the origin airport codes
        /// </summary>
        public List<string> OriginAirportCodes
        {
            get
            {
                return this.Select(x => x.OriginIATA).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets the destination airport codes
        /// </summary>
        public List<string> DestinationAirportCodes
        {
            get
            {
                return this.Select(x => x.DestinationIATA).Distinct().ToList();
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Set airports
        /// </summary>
        public void SetAirports(Airports airports)
        {
            // A null or empty airport list leaves the flights' existing airports untouched. It
            // does not clear them to null.
            if (airports != null && airports.Count > 0)
            {
                foreach (Flight flight in this)
                {
                    // IATA codes are matched without regard to case. An unknown code gives a null
                    // airport, and with it null UTC times. How duplicate codes are handled depends
                    // on SingleOrNull.
                    flight.OriginAirport = airports.SingleOrNull(x => x.IATA.Equals(flight.OriginIATA, StringComparison.OrdinalIgnoreCase));
                    flight.DestinationAirport = airports.SingleOrNull(x => x.IATA.Equals(flight.DestinationIATA, StringComparison.OrdinalIgnoreCase));
                }
            }
        }

        /// <summary>
        /// Set passengers
        /// </summary>
        public void SetPassengers(Passengers passengers)
        {
            // A null or empty passenger list leaves every Flight.Passengers as it was, usually
            // null.
            if (passengers != null && passengers.Count > 0)
            {
                foreach (Flight flight in this)
                {
                    // Every flight gets a new list, which may be empty, holding only the
                    // passengers whose FlightID matches its ID.
                    flight.Passengers = passengers.Where(x => x.FlightID.Equals(flight.ID)).ToObjectList<Passenger, Passengers>();
                }
            }
        }
        #endregion
    }
}
