using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TORVODEX.Shared.DTOs
{
    /// <summary>
    /// A page of results; CustomData.FilteredCount holds the number of rows that matched the filter.
    /// </summary>
    [DataContract]
    public class DataResult<T> : BaseDTO
    {
        [DataMember]
        public List<T> List { get; set; }
    }
}
