/*
 * Holds optional criteria for selecting database connections as the DatabaseConnectionFilter data
 * contract. DataContractSerializer writes only members marked DataMember, each under its own
 * member name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

#nullable enable

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.DatabaseConnectionFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "DatabaseConnectionFilter")]
    public class DatabaseConnectionFilter
    {

        #region PROPERTIES

        /// <summary>
        /// CarrierCode is a public field, not a property. DataMember serializes fields as well, so
        /// it still appears in the contract.
        /// </summary>
        [DataMember]
        public string CarrierCode;

        [DataMember]
        public Guid? DatabaseConnectionID { get; set; }

        /// <summary>
        /// This list has no initializer, so it is null until a caller assigns one. It is serialized
        /// independently of the single DatabaseConnectionID.
        /// </summary>
        [DataMember]
        public List<Guid> DatabaseConnectionIDs { get; set; }

        [DataMember]
        public string DatabaseConnectionCode { get; set; }

        [DataMember]
        public string ConnectionName { get; set; }

        [DataMember]
        public string DatabaseName { get; set; }
        #endregion

    }

}
