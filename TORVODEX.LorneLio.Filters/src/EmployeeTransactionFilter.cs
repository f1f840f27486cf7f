/*
 * Carries optional employee-transaction criteria as the EmployeeTransactionFilter data contract.
 * Each member is nullable and starts as null.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.EmployeeTransactionFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "EmployeeTransactionFilter")]
    public class EmployeeTransactionFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? EmployeeTransactionID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        [DataMember]
        public String? CountryEntity { get; set; }

        /// <summary>
        /// IsLastEntry as bool? separates null from false. By default the serializer writes a null
        /// member as nil, so omitting it differs from sending false.
        /// </summary>
        [DataMember]
        public bool? IsLastEntry { get; set; }
        #endregion

    }

}
