/*
 * One load entry on a flight segment, tied to a segment by FlightSegmentID and to an aircraft load
 * by AircraftLoadID. It records the hold, load type, standard, heavy and gate-check bag counts,
 * and weight against a maximum.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class FlightSegmentAircraftLoad
    {
        public Guid ID { get; set; }
        public Guid FlightSegmentID { get; set; }
        public Guid AircraftLoadID { get; set; }
        public string AircraftHold { get; set; }
        public BagLoadType Type { get; set; }
        public int StandardBagCount { get; set; }
        public int HeavyBagCount { get; set; }
        public int GateCheckBagCount { get; set; }
        /// <summary>
        /// Weight and MaxWeight are whole numbers (int), unlike the decimal Weight on Bag.
        /// </summary>
        public int Weight { get; set; }
        public int MaxWeight { get; set; }
        public string Remarks { get; set; }
    }
}
