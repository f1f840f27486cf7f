/*
 * Captures, for one flight segment, one personnel type and one timeline point, whether close-out
 * is required for domestic, outbound and inbound routing, the status of each, an overall progress
 * status and description, and a mask. The segment-based constructor fills the fields in one pass
 * by querying the FlightSegment once per value. Values are copied in at construction, so the
 * object is a snapshot. Every property is a plain read/write wrapper, so callers can also start
 * from the parameterless constructor and set fields one by one.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using TORVODEX.Shared.BOs;
    using TORVODEX.Shared.Enums;
    using TORVODEX.LorneLio.Enums;

    [Serializable]
    public class FlightCloseOutRequirement
    {
        private String _mask;
        private Boolean _isDomesticRequired;
        private FlightCloseOutStatus _domesticStatus;
        private Boolean _isOutboundRequired;
        private FlightCloseOutStatus _outboundStatus;
        private Boolean _isInboundRequired;
        private FlightCloseOutStatus _inboundStatus;
        private FlightCloseOutStatus _progressStatus;
        private String _progressDescription;

        /// <summary>
        /// Every status starts at NotSent and both strings start empty rather than null, so a blank
        /// requirement reads as nothing sent and nothing required.
        /// </summary>
        public FlightCloseOutRequirement()
        {
            _mask = String.Empty;
            _isDomesticRequired = false;
            _domesticStatus = FlightCloseOutStatus.NotSent;
            _isOutboundRequired = false;
            _outboundStatus = FlightCloseOutStatus.NotSent;
            _isInboundRequired = false;
            _inboundStatus = FlightCloseOutStatus.NotSent;
            _progressStatus = FlightCloseOutStatus.NotSent;
            _progressDescription = String.Empty;
        }
        
        /// <summary>
        /// Values are read only for Passengers with passenger APIS enabled, or Crew with crew APIS
        /// enabled. A null segment, disabled APIS or any other personnel type leaves every field at
        /// its type default, because this constructor does not chain to the parameterless one. In
        /// that case Mask and ProgressDescription stay null and the statuses take the zero value of
        /// FlightCloseOutStatus, not the explicit NotSent.
        /// </summary>
        public FlightCloseOutRequirement(FlightSegment flightSegment, FlightPersonnelType personnelType, FlightCloseOutTimeline timeline)
        {
            if (flightSegment != null)
            {
                if ((personnelType == FlightPersonnelType.Passengers && flightSegment.IsPassengerApisEnabled) || (personnelType == FlightPersonnelType.Crew && flightSegment.IsCrewApisEnabled))
                {
                    _mask = flightSegment.GetCloseOutMask(personnelType, timeline);
                    // Each routing gets a requirement flag and a status from separate calls, so
                    // the status is stored whether or not the flag is true.
                    _isDomesticRequired = flightSegment.HasCloseOutRequirement(personnelType, FlightRouting.Domestic, timeline);
                    _domesticStatus = flightSegment.GetCloseOutStatus(personnelType, FlightRouting.Domestic, timeline);
                    _isOutboundRequired = flightSegment.HasCloseOutRequirement(personnelType, FlightRouting.Outbound, timeline);
                    _outboundStatus = flightSegment.GetCloseOutStatus(personnelType, FlightRouting.Outbound, timeline);
                    _isInboundRequired = flightSegment.HasCloseOutRequirement(personnelType, FlightRouting.Inbound, timeline);
                    _inboundStatus = flightSegment.GetCloseOutStatus(personnelType, FlightRouting.Inbound, timeline);
                    // The overall progress status uses the overload without a routing argument, so
                    // it comes from the segment rather than being worked out here from the three
                    // routing statuses.
                    _progressStatus = flightSegment.GetCloseOutStatus(personnelType, timeline);
                    _progressDescription = flightSegment.GetCloseOutProgressDescription(personnelType, timeline);
                }
            }
        }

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

        public FlightCloseOutStatus DomesticStatus
        {
            get { return _domesticStatus; }
            set { _domesticStatus = value; }
        }

        public Boolean IsOutboundRequired
        {
            get { return _isOutboundRequired; }
            set { _isOutboundRequired = value; }
        }

        public FlightCloseOutStatus OutboundStatus
        {
            get { return _outboundStatus; }
            set { _outboundStatus = value; }
        }

        public Boolean IsInboundRequired
        {
            get { return _isInboundRequired; }
            set { _isInboundRequired = value; }
        }

        public FlightCloseOutStatus InboundStatus
        {
            get { return _inboundStatus; }
            set { _inboundStatus = value; }
        }

        public FlightCloseOutStatus ProgressStatus
        {
            get { return _progressStatus; }
            set { _progressStatus = value; }
        }

        public String ProgressDescription
        {
            get { return _progressDescription; }
            set { _progressDescription = value; }
        }
    }
}
