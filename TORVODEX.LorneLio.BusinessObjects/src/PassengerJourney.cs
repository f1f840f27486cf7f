/*
 * Pairs one flight segment with one passenger as a read-only holder, since neither property has a
 * setter.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects {
    public class PassengerJourney {
        private FlightSegment _flightSegment;
        private Passenger _passenger;

        #region constructor

        /// <summary>
        /// Leaves both references null, so callers must check before use.
        /// </summary>
        public PassengerJourney() {
            _flightSegment = null;
            _passenger = null;
        }

        /// <summary>
        /// Stores the given references without checking them for null.
        /// </summary>
        public PassengerJourney(FlightSegment flightSegment, Passenger passenger) {
            _flightSegment = flightSegment;
            _passenger = passenger;
        }

        #endregion

        #region public properties

        public FlightSegment FlightSegment {
            get { return _flightSegment; }
        }

        public Passenger Passenger {
            get { return _passenger; }
        }

        #endregion

    }
}
