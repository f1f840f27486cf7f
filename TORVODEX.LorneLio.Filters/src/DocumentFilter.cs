/*
 * Describes optional criteria for finding documents by ID, owner or file name, exposed as the
 * DocumentFilter data contract.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.DocumentFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "DocumentFilter")]
    public class DocumentFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? DocumentID { get; set; }

        [DataMember]
        public String? OwnerCarrierCode { get; set; }

        /// <summary>
        /// OwnerType and OwnerID are independent nullable members. Either can be set without the
        /// other, because the class imposes no pairing.
        /// </summary>
        [DataMember]
        public DocumentOwnerType? OwnerType { get; set; }

        [DataMember]
        public Guid? OwnerID { get; set; }

        [DataMember]
        public string FileName { get; set; }
        #endregion

    }

}
