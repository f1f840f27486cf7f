/*
 * Defines the setting contract SettingDTO, with a name, application and entity type, a default
 * value and values, plus its list form SettingListDTO.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    [DataContract(Name = "SettingDTO")]
    public class Setting : BaseDTO
    {
        /// <summary>
        /// Starts as Guid.Empty, and Name starts empty rather than null.
        /// </summary>
        [DataMember]
        public Guid ID { get; set; } = Guid.Empty;
        [DataMember]
        public string Name { get; set; } = string.Empty;
        [DataMember]
        public ApplicationType ApplicationType { get; set; }
        [DataMember]
        public EntityType EntityType { get; set; }
        [DataMember]
        public string DefaultValue { get; set; }
        [DataMember]
        public SettingValues SettingValues { get; set; }
    }

    [CollectionDataContract(Name = "SettingListDTO")]
    public class Settings : List<Setting>
    { }
}
