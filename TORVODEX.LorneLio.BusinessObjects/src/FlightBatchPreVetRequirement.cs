/*
 * Holds, for one personnel type on one flight segment, whether a batch pre-vet is required and
 * what its status is for each of five routings: domestic, outbound, inbound,
 * international-to-international and overflight. It also holds a mask and an overall progress
 * status and description. The parameterless constructor sets every flag to false, every status to
 * NotSent and both strings to empty. The segment constructor instead copies each value from the
 * segment's query methods, but only when APIS is enabled on that segment for the given personnel
 * type. After construction every value is a plain read/write property, so callers may overwrite
 * any of them in any order.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using TORVODEX.Shared.BOs;
    using TORVODEX.Shared.Enums;
    using TORVODEX.LorneLio.Enums;

    /// <summary>
    /// Batch pre-vet need and status for one personnel type on a segment, per routing type, with an
    /// overall progress status and description.
    /// </summary>
    [Serializable]
    public class FlightBatchPreVetRequirement
    {
        /// <summary>
        /// Mask text is copied from the segment as is; nothing in this class reads or parses it.
        /// </summary>
        private String _mask;
        /// <summary>
        /// Each routing has a required flag followed by its status. The segment constructor fills
        /// the two with separate calls, and no code here keeps them consistent with each other.
        /// </summary>
        private Boolean _isDomesticRequired;
        private FlightBatchPreVetStatus _domesticStatus;
        private Boolean _isOutboundRequired;
        private FlightBatchPreVetStatus _outboundStatus;
        private Boolean _isInboundRequired;
        private FlightBatchPreVetStatus _inboundStatus;
        private Boolean _isIntToIntRequired;
        private FlightBatchPreVetStatus _intToIntStatus;
        private Boolean _isOverflightRequired;
        private FlightBatchPreVetStatus _overflightStatus;
        /// <summary>
        /// Overall status for the personnel type; it is set on its own and is never computed from
        /// the five routing statuses here.
        /// </summary>
        private FlightBatchPreVetStatus _progressStatus;
        private String _progressDescription;

        /// <summary>
        /// The defaults mean nothing is required and every status is None. The segment constructor
        /// keeps these same values when it reads nothing.
        /// </summary>
        public FlightBatchPreVetRequirement()
        {
            _mask = String.Empty;
            _isDomesticRequired = false;
            // All six statuses start at NotSent, the same value whatever the routing.
            _domesticStatus = FlightBatchPreVetStatus.NotSent;
            _isOutboundRequired = false;
            _outboundStatus = FlightBatchPreVetStatus.NotSent;
            _isInboundRequired = false;
            _inboundStatus = FlightBatchPreVetStatus.NotSent;
            _isIntToIntRequired = false;
            _intToIntStatus = FlightBatchPreVetStatus.NotSent;
            _isOverflightRequired = false;
            _overflightStatus = FlightBatchPreVetStatus.NotSent;
            _progressStatus = FlightBatchPreVetStatus.NotSent;
            _progressDescription = String.Empty;
        }
        
        /// <summary>
        /// Takes values from the segment only when APIS is on for the given personnel type.
        /// </summary>
        public FlightBatchPreVetRequirement(FlightSegment flightSegment, FlightPersonnelType personnelType)
        {
            // With a null segment, or APIS off, nothing is assigned. The mask and description are
            // then left null, not String.Empty as in the parameterless constructor, and each
            // status keeps its enum default value.
            if (flightSegment != null)
            {
                // Only Passengers and Crew are tested. Any other personnel type fails both tests
                // and leaves every field unassigned, as when APIS is off. For example, Passengers
                // with IsPassengerApisEnabled true passes even if crew APIS is off.
                if ((personnelType == FlightPersonnelType.Passengers && flightSegment.IsPassengerApisEnabled) || (personnelType == FlightPersonnelType.Crew && flightSegment.IsCrewApisEnabled))
                {
                    // When this branch runs it makes thirteen calls on the segment: one for the
                    // mask, two per routing for the five routings, and two for the overall status
                    // and description.
                    _mask = flightSegment.GetBatchPreVetMask(personnelType);
                    _isDomesticRequired = flightSegment.HasBatchPreVetRequirement(personnelType, FlightRouting.Domestic);
                    _domesticStatus = flightSegment.GetBatchPreVetStatus(personnelType, FlightRouting.Domestic);
                    _isOutboundRequired = flightSegment.HasBatchPreVetRequirement(personnelType, FlightRouting.Outbound);
                    _outboundStatus = flightSegment.GetBatchPreVetStatus(personnelType, FlightRouting.Outbound);
                    _isInboundRequired = flightSegment.HasBatchPreVetRequirement(personnelType, FlightRouting.Inbound);
                    _inboundStatus = flightSegment.GetBatchPreVetStatus(personnelType, FlightRouting.Inbound);
                    _isIntToIntRequired = flightSegment.HasBatchPreVetRequirement(personnelType, FlightRouting.InternationalToInternational);
                    _intToIntStatus = flightSegment.GetBatchPreVetStatus(personnelType, FlightRouting.InternationalToInternational);
                    _isOverflightRequired = flightSegment.HasBatchPreVetRequirement(personnelType, FlightRouting.Overflight);
                    _overflightStatus = flightSegment.GetBatchPreVetStatus(personnelType, FlightRouting.Overflight);
                    // The overload without a routing gives the status across the whole segment,
                    // not for a single routing.
                    _progressStatus = flightSegment.GetBatchPreVetStatus(personnelType);
                    // The description is requested for the personnel type alone, with no routing,
                    // matching the overall status above.
                    _progressDescription = flightSegment.GetBatchPreVetProgressDescription(personnelType);
                }
            }
        }

        /// <summary>
        /// This and every property below is a bare get and set over its field, with no validation
        /// and no change tracking, so a null or any enum value assigned is stored unchanged.
        /// </summary>
        public String Mask
        {
            get { return _mask; }
            set { _mask = value; }
        }

        public Boolean IsDomesticRequired
        {
            get { return _isDomesticRequired; }
            set { _isDomesticRequired = value; }
        }

        public FlightBatchPreVetStatus DomesticStatus
        {
            get { return _domesticStatus; }
            set { _domesticStatus = value; }
        }

        public Boolean IsOutboundRequired
        {
            get { return _isOutboundRequired; }
            set { _isOutboundRequired = value; }
        }

        public FlightBatchPreVetStatus OutboundStatus
        {
            get { return _outboundStatus; }
            set { _outboundStatus = value; }
        }

        public Boolean IsInboundRequired
        {
            get { return _isInboundRequired; }
            set { _isInboundRequired = value; }
        }

        public FlightBatchPreVetStatus InboundStatus
        {
            get { return _inboundStatus; }
            set { _inboundStatus = value; }
        }

        public Boolean IsIntToIntRequired
        {
            get { return _isIntToIntRequired; }
            set { _isIntToIntRequired = value; }
        }

        public FlightBatchPreVetStatus IntToIntStatus
        {
            get { return _intToIntStatus; }
            set { _intToIntStatus = value; }
        }

        public Boolean IsOverflightRequired
        {
            get { return _isOverflightRequired; }
            set { _isOverflightRequired = value; }
        }

        public FlightBatchPreVetStatus OverflightStatus
        {
            get { return _overflightStatus; }
            set { _overflightStatus = value; }
        }

        /// <summary>
        /// Setting ProgressStatus does not touch the routing statuses, and setting a routing status
        /// does not update this value.
        /// </summary>
        public FlightBatchPreVetStatus ProgressStatus
        {
            get { return _progressStatus; }
            set { _progressStatus = value; }
        }

        /// <summary>
        /// Code that formats this text should allow for null, since the segment constructor can
        /// finish without assigning it.
        /// </summary>
        public String ProgressDescription
        {
            get { return _progressDescription; }
            set { _progressDescription = value; }
        }
    }
}
