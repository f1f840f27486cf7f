using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TORVODEX.Shared.DTOs
{
    /// <summary>
    /// Base of the data transfer objects. CustomData holds values for local use only and is not
    /// part of the contract.
    /// </summary>
    [Serializable]
    [DataContract]
    public abstract class BaseDTO
    {
        [XmlIgnore]
        public dynamic CustomData { get; set; } = new DynamicData();
    }
}
