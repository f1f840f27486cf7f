/*
 * Holds optional ancillary template criteria: one ID or a list of IDs, carrier and name strings, a
 * group of auto-preset route conditions with an enable flag, and an active flag with a date range.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AncillaryTemplateFilter")]
    public class AncillaryTemplateFilter
    {
        [DataMember]
        public Guid? AncillaryTemplateID { get; set; }
        /// <summary>
        /// This list has no initializer, so it is null until set.
        /// </summary>
        [DataMember]
        public List<Guid> AncillaryTemplateIDs { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public string TemplateName { get; set; }
        /// <summary>
        /// The AutoPreset members describe routing conditions: flight type, routing, route group,
        /// and origin and destination by country or airport. Each is nullable and separate from
        /// IsAutoPresetEnabled.
        /// </summary>
        [DataMember]
        public FlightType? AutoPresetFlightType { get; set; }
        [DataMember]
        public TravelRouting? AutoPresetFlightRouting { get; set; }
        [DataMember]
        public Guid? AutoPresetRouteGroupID { get; set; }
        [DataMember]
        public string AutoPresetOriginCountry { get; set; }
        [DataMember]
        public string AutoPresetDestinationCountry { get; set; }
        [DataMember]
        public string AutoPresetOriginAirport { get; set; }
        [DataMember]
        public string AutoPresetDestinationAirport { get; set; }
        /// <summary>
        /// This flag is its own nullable bool, and the class does not link it to the AutoPreset
        /// fields above.
        /// </summary>
        [DataMember]
        public bool? IsAutoPresetEnabled { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
        /// <summary>
        /// Unlike the charge filters, this class has only a start and end date and no single
        /// ActiveDate.
        /// </summary>
        [DataMember]
        public DateTime? ActiveStartDate { get; set; }
        [DataMember]
        public DateTime? ActiveEndDate { get; set; }
    }
}
