/*
 * Holds optional criteria for gate-pass security transactions, covering transaction, gate pass,
 * country entity and vet source, as a data contract.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.GatePassSecurityTransactionFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "GatePassSecurityTransactionFilter")]
    public class GatePassSecurityTransactionFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? GatePassSecurityTransactionID { get; set; }

        [DataMember]
        public Guid? GatePassID { get; set; }

        [DataMember]
        public String? CountryEntity { get; set; }

        /// <summary>
        /// Source uses the VetSource enum. As a nullable, it defaults to null rather than the
        /// enum's zero member.
        /// </summary>
        [DataMember]
        public VetSource? Source { get; set; }
        #endregion

    }

}
