/*
 * Container on one flight segment, known by its Guid ID, with a BagContainerType, a number and a
 * priority flag; its BagLoad gives the bag count and weight it holds.
 */
using System;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs.BRS
{
    public class BagContainer
    {
        public Guid ID { get; set; }
        public Guid FlightSegmentID { get; set; }
        public BagContainerType Type { get; set; }
        public string Number { get; set; }
        public bool IsPriority { get; set; }
        public BagLoad BagLoad { get; set; }
    }
}
