/*
 * Carries optional agreement lookup criteria through DataContractSerializer: an agreement ID, an
 * application type, and carrier, country and culture strings, each of which may be null.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.Shared.Enums;
namespace TORVODEX.LorneLio.Filters
{
    /// <summary>
    /// The explicit contract Name keeps the serialized type name fixed if the class is renamed; the
    /// XML namespace still comes from the CLR namespace because none is set.
    /// </summary>
    [DataContract(Name = "AgreementFilter")]
    public class AgreementFilter
    {
        [DataMember]
        public Guid? AgreementID { get; set; }
        /// <summary>
        /// Enum from TORVODEX.Shared.Enums, unlike the LorneLio enums used by the other
        /// filters.
        /// </summary>
        [DataMember]
        public ApplicationType? ApplicationType { get; set; }
        [DataMember]
        public string Carrier { get; set; }
        [DataMember]
        public string OriginCountry { get; set; }
        [DataMember]
        public string DestinationCountry { get; set; }
        [DataMember]
        public string Culture { get; set; }
    }

}
