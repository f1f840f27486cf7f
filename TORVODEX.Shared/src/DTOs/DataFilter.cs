using System;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    /// <summary>
    /// Paging and ordering of a list request.
    /// </summary>
    [DataContract]
    public class DataFilter
    {
        [DataMember]
        public int? PageIndex { get; set; }
        [DataMember]
        public int? PageSize { get; set; }
        [DataMember]
        public string OrderBy { get; set; }
    }
}
