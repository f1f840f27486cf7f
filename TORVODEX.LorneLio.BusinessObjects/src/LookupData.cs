/*
 * Keeps flat collections of flight segments, passengers, crew members and bags, and links them
 * into a tree. Each segment gets its matching passengers and crew, and each attached passenger
 * gets the bags it owns. Assigning any of the four collections through its property rebuilds the
 * links at once, so the collections can be set in any order and the links reflect them after the
 * last assignment. Writing the public fields directly skips this rebuild and leaves the segment
 * lists as they were.
 */
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class LookupData
    {
        #region Public Fields

        public FlightSegments _flightSegments;
        public Passengers _passengers;
        public CrewMembers _crewMembers;
        public Bags _bags;

        #endregion Public Fields

        #region Constructors

        /// <summary>
        /// Starts with empty collections rather than null. They are assigned to the fields, so no
        /// linking runs yet.
        /// </summary>
        public LookupData()
        {
            _flightSegments = new FlightSegments();
            _passengers = new Passengers();
            _crewMembers = new CrewMembers();
            _bags = new Bags();
        }

        #endregion Constructors

        #region Public Properties

        public FlightSegments FlightSegments
        {
            get { return _flightSegments; }
            // Every setter triggers a full relink, so assigning all four collections runs the
            // linking four times.
            set
            {
                _flightSegments = value;
                CombineLookupData();
            }
        }

        public bool HasFlightSegments
        {
            get { return (_flightSegments != null && _flightSegments.Count > 0); }
        }

        public Passengers Passengers
        {
            get { return _passengers; }
            set
            {
                _passengers = value;
                CombineLookupData();
            }
        }

        public bool HasPassengers
        {
            get { return (_passengers != null && _passengers.Count > 0); }
        }

        public CrewMembers CrewMembers
        {
            get { return _crewMembers; }
            set
            {
                _crewMembers = value;
                CombineLookupData();
            }
        }

        public bool HasCrewMembers
        {
            get { return (_crewMembers != null && _crewMembers.Count > 0); }
        }

        public Bags Bags
        {
            get { return _bags; }
            set
            {
                _bags = value;
                CombineLookupData();
            }
        }

        public bool HasBags
        {
            get { return (_bags != null && _bags.Count > 0); }
        }
        #endregion Public Properties

        #region Private Methods
        /// <summary>
        /// Clears each segment's passenger and crew lists and refills them, matching on both the
        /// flight ID and the segment number. For example, a passenger with the segment's flight ID
        /// but segment number 2 is left off segment 1. Nothing happens when there are no segments.
        /// </summary>
        private void CombineLookupData()
        {
            if (HasFlightSegments)
            {
                foreach (FlightSegment flightSegment in FlightSegments)
                {
                    flightSegment.Passengers.Clear();
                    flightSegment.Crew.Clear();

                    if (HasPassengers)
                    {
                        flightSegment.Passengers.AddRange(
                            Passengers.Where(x =>
                                x.FlightID == flightSegment.ID &&
                                x.FlightSegmentNo == flightSegment.SegmentNo).ToList());

                        // Bags are rebuilt only for passengers attached in this pass, by matching
                        // each bag's OwnerID against the passenger ID. When there are no bags this
                        // step is skipped, and existing passenger bag lists are left as they are.
                        if (HasBags)
                        {
                            foreach (Passenger passenger in flightSegment.Passengers)
                            {
                                passenger.Bags.Clear();
                                passenger.Bags.AddRange(Bags.Where(x => x.OwnerID == passenger.ID).ToList());
                            }
                        }
                    }

                    if (HasCrewMembers)
                    {
                        flightSegment.Crew.AddRange(
                            CrewMembers.Where(x =>
                                x.FlightID == flightSegment.ID &&
                                x.FlightSegmentNo == flightSegment.SegmentNo).ToList());
                    }
                }
            }
        }
        #endregion Private Methods
    }
}
