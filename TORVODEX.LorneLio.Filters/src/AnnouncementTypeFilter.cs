/*
 * Holds optional announcement type criteria: IDs and carrier codes as single values or lists, an
 * owner type, a name and an active flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AnnouncementTypeFilter")]
    public class AnnouncementTypeFilter
{
        [DataMember]
        public Guid? AnnouncementTypeID { get; set; }
        /// <summary>
        /// Both list properties here are null by default, and each is kept separate from its
        /// single-value counterpart.
        /// </summary>
        [DataMember]
        public List<Guid> AnnouncementTypeIDs { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public List<string> CarrierCodes { get; set; }
        /// <summary>
        /// A nullable enum, so leaving out the owner type differs from sending the enum's zero
        /// value.
        /// </summary>
        [DataMember]
        public AnnouncementOwnerType? OwnerType { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
    }

}
