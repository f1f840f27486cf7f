/*
 * Holds optional seat type criteria, where IDs and carrier codes can each be sent as one value or
 * as a list, plus seat code and name strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftSeatTypeFilter")]
    public class AircraftSeatTypeFilter
    {
        [DataMember]
        public Guid? AircraftSeatTypeID { get; set; }
        /// <summary>
        /// With no initializer, this list is null until a caller sets it.
        /// </summary>
        [DataMember]
        public List<Guid> AircraftSeatTypeIDs { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        /// <summary>
        /// CarrierCodes is likewise null by default and is kept separate from the single
        /// CarrierCode.
        /// </summary>
        [DataMember]
        public List<string> CarrierCodes { get; set; }
        [DataMember]
        public string SeatCode { get; set; }
        [DataMember]
        public string SeatName { get; set; }
    }

}
