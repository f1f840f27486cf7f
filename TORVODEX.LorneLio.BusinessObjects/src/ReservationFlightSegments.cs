/*
 * Keeps a reservation's flight segments in list order and derives itinerary facts from that order:
 * a routing line per segment, the first origin, the final destination, and whether any segment has
 * fare class F or C. Nothing sorts by SegmentNo, so segments must be added in travel order for the
 * first and last airports to come out right.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Helpers;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A typed list of <see cref="ReservationFlightSegment" /> business objects.
    /// </summary>
    [Serializable]
    public class ReservationFlightSegments : BaseObjectList<ReservationFlightSegment>
    {             
        #region CollectionBase Overrides
        /// <summary>
        /// Initializes a new instance of the <see cref="ReservationFlightSegments" /> class.
        /// </summary>
        public ReservationFlightSegments() 
        {
        }

        public int FlightSegmentsCount()
        {
            // Returns the same value as the inherited Count, exposed as a method.
            return this.Count;
        }

        public List<string> GetRoutingDetails()
        {
            var segments = new List<string>();

            foreach (var segment in this)
            {
                // Produces one line per segment, in list order, shaped "date carrier
                // origin-destination (Class: X)". With no departure time the date slot is empty
                // and the line starts with a space, e.g. " XY ABC-DEF (Class: N/A)" when the fare
                // class is also empty.
                segments.Add(string.Format("{0} {1} {2}-{3} (Class: {4})", 
                    segment.ScheduledDepartureTime.HasValue ? Formatting.FormatDate(segment.ScheduledDepartureTime, DateFormat.DD_MMM_YYYY, "dd-MMM-yyyy") : string.Empty,
                    segment.CarrierCode, segment.OriginIATA, segment.DestinationIATA,
                    string.IsNullOrEmpty(segment.FareClass) ? "N/A" : segment.FareClass));
            }

            return segments;
        }

        public string GetFirstOriginAirport()
        {
            string airport = string.Empty;
            // An empty list yields an empty string rather than throwing.
            if (this.Count > 0)
            {
                airport = this.Items[0].OriginIATA;
            }

            return airport;
        }

        public string GetFinalDestinationAirport()
        {
            string airport = string.Empty;
            if (this.Count > 0)
            {
                // Count-1 is the last position, so a single-segment list gives that segment's own
                // destination.
                airport = this.Items[this.Count-1].DestinationIATA;
            }

            return airport;
        }

        public bool HasFirstOrBusinessClass
        {
            get
            {
                var flag = false;

                foreach (var segment in this)
                {
                    // Ordinal, case-sensitive match against exactly "F" or "C". The loop stops at
                    // the first match, and an empty list gives false.
                    if (segment.FareClass == "F" || segment.FareClass == "C")
                    {
                        flag = true;
                        break;
                    }
                }

                return flag;
            }

        }

        #endregion
    }
}
