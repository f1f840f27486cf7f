/*
 * Carries one setting's value, keyed by application type, entity type and item, as a data
 * contract, with a list type for sending several together.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    [DataContract(Name = "SettingValueDTO")]
    public class SettingValue : BaseDTO
    {
        [DataMember]
        public ApplicationType ApplicationType { get; set; }
        [DataMember]
        public EntityType EntityType { get; set; }
        [DataMember]
        public string ItemKey { get; set; }

        /// <summary>
        /// IDs start as Guid.Empty and these strings as empty, not null; ItemKey and the enums keep
        /// their defaults.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; } = Guid.Empty;
        [DataMember]
        public Guid SettingID { get; set; } = Guid.Empty;
        [DataMember]
        public string SettingName { get; set; } = string.Empty;
        [DataMember]
        public string ItemID { get; set; } = string.Empty;
        [DataMember]
        public string Value { get; set; } = string.Empty;

        public override string ToString()
        {
            // Omits ID, SettingID, ItemKey and ItemID.
            return $"Application Type: {ApplicationType}, Entity Type: {EntityType}, Setting Name: {SettingName}, Value: {Value}";
        }
    }

    [CollectionDataContract(Name = "SettingValueListDTO")]
    public class SettingValues : List<SettingValue>
    { }
}
