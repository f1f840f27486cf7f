/*
 * Serializable criteria for a setting lookup by application type, entity type, setting name and
 * item key; every property is a plain data member, and nothing here validates the values or splits
 * the key list.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.Filters
{
    [DataContract]
    public class SettingFilter
    {
        [DataMember]
        public ApplicationType ApplicationType { get; set; }
        [DataMember]
        public EntityType EntityType { get; set; }
        [DataMember]
        public string SettingName { get; set; }
        /// <summary>
        /// One or more item keys, comma separated.
        /// </summary>
        [DataMember]
        public string ItemKey { get; set; }
    }
}
