/*
 * Holds optional payment gateway criteria: IDs and carrier codes as single values or lists, a
 * processor type, a gateway name, an origin country, and three nullable flags.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "PaymentGatewayFilter")]
    public class PaymentGatewayFilter
    {
        [DataMember]
        public Guid? PaymentGatewayID { get; set; }
        /// <summary>
        /// This list and CarrierCodes have no initializers, so both are null until assigned.
        /// </summary>
        [DataMember]
        public List<Guid> PaymentGatewayIDs { get; set; }
        [DataMember]
        public string CarrierCode { get; set; }
        [DataMember]
        public List<string> CarrierCodes { get; set; }
        /// <summary>
        /// The processor type comes from the PaymentGatewayType enum; a null leaves it unset.
        /// </summary>
        [DataMember]
        public PaymentGatewayType? Processor { get; set; }
        [DataMember]
        public string GatewayName { get; set; }
        [DataMember]
        public string AutoPresetOriginCountry { get; set; }
        [DataMember]
        public bool? IsMultiCurrencySupported { get; set; }
        /// <summary>
        /// IsMultiCurrencySupported, IsProduction and IsActive are separate nullable bools, each
        /// with three states: null, true and false.
        /// </summary>
        [DataMember]
        public bool? IsProduction { get; set; }
        [DataMember]
        public bool? IsActive { get; set; }
    }

}
