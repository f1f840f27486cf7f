/*
 * Holds audit trail search criteria: an optional date range and flight date, a required item type,
 * and text fields for device, user, item, message, flight and passenger names.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AuditTrailFilter")]
    public class AuditTrailFilter
{
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// ItemType is not nullable, so it always holds a value; an instance made with new starts
        /// at the enum's zero value.
        /// </summary>
        [DataMember]
        public AuditType ItemType { get; set; }
        [DataMember]
        public string SecondaryItemID { get; set; }
        [DataMember]
        public DateTime? FlightDate { get; set; }
        /// <summary>
        /// The string.Empty initializers run only when an instance is built with new.
        /// DataContractSerializer creates objects without running constructors or initializers, so
        /// after deserialization a member missing from the message is null.
        /// </summary>
        [DataMember]
        public string DeviceName { get; set; } = string.Empty;
        [DataMember]
        public string DeviceUserName { get; set; } = string.Empty;
        [DataMember]
        public string AppUserName { get; set; } = string.Empty;
        [DataMember]
        public string ItemID { get; set; } = string.Empty;
        [DataMember]
        public string Message { get; set; } = string.Empty;
        [DataMember]
        public string Details { get; set; } = string.Empty;
        [DataMember]
        public string FlightNo { get; set; } = string.Empty;
        [DataMember]
        public string PaxLastName { get; set; } = string.Empty;
        [DataMember]
        public string PaxFirstName { get; set; } = string.Empty;
    }

}
