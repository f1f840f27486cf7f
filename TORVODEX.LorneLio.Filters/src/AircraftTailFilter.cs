/*
 * Holds optional aircraft tail criteria: IDs as a single value or a list, a tail number, an
 * aircraft type, carrier codes as one value or a list, and an active flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftTailFilter")]
    public class AircraftTailFilter
{
        [DataMember]
        public Guid? DatabaseID { get; set; }
        [DataMember]
        public Guid? AircraftTailID { get; set; }
        /// <summary>
        /// Both list properties in this class are null until assigned, because they have no
        /// initializer.
        /// </summary>
        [DataMember]
        public List<Guid> AircraftTailIDs { get; set; }
        [DataMember]
        public string TailNo { get; set; }
        [DataMember]
        public Guid? AircraftTypeID { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public List<string> CarrierCodes { get; set; }
        /// <summary>
        /// This is null when the flag is not given, which differs from false.
        /// </summary>
        [DataMember]
        public bool? IsActive { get; set; }
    }

}
