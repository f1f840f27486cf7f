/*
 * Holds optional API interface criteria: interface and action IDs, a carrier code, an interface
 * type and an action type.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "ApiInterfaceFilter")]
    public class ApiInterfaceFilter
{
        [DataMember]
        public Guid? ApiInterfaceID { get; set; }
        [DataMember]
        public Guid? ApiInterfaceActionID { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public ApiInterfaceType? InterfaceType { get; set; }
        /// <summary>
        /// Action type and ActionID are separate properties, and either can be set without the
        /// other.
        /// </summary>
        [DataMember]
        public ApiInterfaceActionType? ActionType { get; set; }
    }

}
