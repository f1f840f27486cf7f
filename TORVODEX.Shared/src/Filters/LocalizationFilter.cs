/*
 * Serializable criteria for a localization lookup: the application type, carrier and culture, each
 * exposed as a data member with no checks of its own.
 */
using TORVODEX.Shared.Enums;
using System;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.Filters
{
    [DataContract]
    public class LocalizationFilter
    {
        [DataMember]
        public ApplicationType ApplicationType { get; set; }
        [DataMember]
        public string Carrier { get; set; }
        [DataMember]
        public string Culture { get; set; }
    }
}
