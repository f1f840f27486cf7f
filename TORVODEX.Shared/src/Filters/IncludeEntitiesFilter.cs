using System;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.Filters
{
    /// <summary>
    /// Which related entities a settings or localization request brings back with each item.
    /// </summary>
    [DataContract]
    public class IncludeEntitiesFilter
    {
        [DataMember]
        public bool SettingValues { get; set; }
        [DataMember]
        public bool LocalizationValues { get; set; }
        [DataMember]
        public bool Locales { get; set; }
    }
}
