/*
 * Holds the APIS compliance requirements for one flight segment as six objects: a batch pre-vet
 * for passengers and one for crew, plus a close-out for each personnel type before and after
 * departure. The segment constructor derives every one from the same segment, and the calls differ
 * only in personnel type and timeline. The properties read and write the fields directly, with no
 * checks or change notification, so whatever a caller assigns, null included, is what the next
 * reader gets.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using TORVODEX.Shared.BOs;
    using TORVODEX.Shared.Enums;
    using TORVODEX.LorneLio.Enums;

    /// <summary>
    /// Groups the passenger and crew batch pre-vet requirements with their pre- and post-departure
    /// close-out requirements for one flight segment.
    /// </summary>
    [Serializable]
    public class FlightApisComplianceRequirement
    {
        /// <summary>
        /// The passenger and crew pre-vet objects share one type, and only the FlightPersonnelType
        /// they were built with tells them apart.
        /// </summary>
        private FlightBatchPreVetRequirement _passengerBatchPreVetRequirement;
        private FlightBatchPreVetRequirement _crewMemberBatchPreVetRequirement;
        /// <summary>
        /// The four close-out fields also share one type and differ only by personnel type and
        /// FlightCloseOutTimeline.
        /// </summary>
        private FlightCloseOutRequirement _passengerPreDepartureCloseOutRequirement;
        private FlightCloseOutRequirement _crewMemberPreDepartureCloseOutRequirement;
        private FlightCloseOutRequirement _passengerPostDepartureCloseOutRequirement;
        private FlightCloseOutRequirement _crewMemberPostDepartureCloseOutRequirement;

        /// <summary>
        /// All six requirements stay null here. Only the segment constructor fills them.
        /// </summary>
        public FlightApisComplianceRequirement()
        {
            _passengerBatchPreVetRequirement = null;
            _crewMemberBatchPreVetRequirement = null;
            _passengerPreDepartureCloseOutRequirement = null;
            _crewMemberPreDepartureCloseOutRequirement = null;
            _passengerPostDepartureCloseOutRequirement = null;
            _crewMemberPostDepartureCloseOutRequirement = null;
        }

        /// <summary>
        /// All six are built even when APIS is off for a personnel type. Those objects then keep
        /// their default values but are never null.
        /// </summary>
        public FlightApisComplianceRequirement(FlightSegment flightSegment)
        {
            // Only the enum arguments differ between these six calls, so swapping a personnel type
            // or timeline here puts a requirement under the wrong property without any error.
            _passengerBatchPreVetRequirement        = new FlightBatchPreVetRequirement(flightSegment, FlightPersonnelType.Passengers);
            _crewMemberBatchPreVetRequirement       = new FlightBatchPreVetRequirement(flightSegment, FlightPersonnelType.Crew);
            _passengerPreDepartureCloseOutRequirement  = new FlightCloseOutRequirement(flightSegment, FlightPersonnelType.Passengers, FlightCloseOutTimeline.PreDeparture);
            _crewMemberPreDepartureCloseOutRequirement = new FlightCloseOutRequirement(flightSegment, FlightPersonnelType.Crew, FlightCloseOutTimeline.PreDeparture);
            _passengerPostDepartureCloseOutRequirement = new FlightCloseOutRequirement(flightSegment, FlightPersonnelType.Passengers, FlightCloseOutTimeline.PostDeparture);
            _crewMemberPostDepartureCloseOutRequirement = new FlightCloseOutRequirement(flightSegment, FlightPersonnelType.Crew, FlightCloseOutTimeline.PostDeparture);
        }

        /// <summary>
        /// Assigning null here undoes the non-null state that the segment constructor sets up, so
        /// code reading an object that may have been edited should still check for null.
        /// </summary>
        public FlightBatchPreVetRequirement PassengerBatchPreVetRequirement
        {
            get { return _passengerBatchPreVetRequirement; }
            set { _passengerBatchPreVetRequirement = value; }
        }

        public FlightBatchPreVetRequirement CrewMemberBatchPreVetRequirement
        {
            get { return _crewMemberBatchPreVetRequirement; }
            set { _crewMemberBatchPreVetRequirement = value; }
        }

        public FlightCloseOutRequirement PassengerPreDepartureCloseOutRequirement
        {
            get { return _passengerPreDepartureCloseOutRequirement; }
            set { _passengerPreDepartureCloseOutRequirement = value; }
        }

        public FlightCloseOutRequirement CrewMemberPreDepartureCloseOutRequirement
        {
            get { return _crewMemberPreDepartureCloseOutRequirement; }
            set { _crewMemberPreDepartureCloseOutRequirement = value; }
        }

        /// <summary>
        /// Post-departure requirements are kept apart from pre-departure ones, so code that checks
        /// both timelines must read both properties.
        /// </summary>
        public FlightCloseOutRequirement PassengerPostDepartureCloseOutRequirement
        {
            get { return _passengerPostDepartureCloseOutRequirement; }
            set { _passengerPostDepartureCloseOutRequirement = value; }
        }

        public FlightCloseOutRequirement CrewMemberPostDepartureCloseOutRequirement
        {
            get { return _crewMemberPostDepartureCloseOutRequirement; }
            set { _crewMemberPostDepartureCloseOutRequirement = value; }
        }
    }
}
