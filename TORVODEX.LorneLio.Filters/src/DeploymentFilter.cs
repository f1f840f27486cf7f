/*
 * Carries optional deployment search criteria as the DeploymentFilter data contract. Its
 * enum-typed members come from TORVODEX.LorneLio.Enums.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.DeploymentFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "DeploymentFilter")]
    public class DeploymentFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? DeploymentID { get; set; }

        [DataMember]
        public String? Airport { get; set; }

        [DataMember]
        public Guid? CompanyID { get; set; }

        [DataMember]
        public String? CompanyCode { get; set; }

        /// <summary>
        /// Nullable enums keep "not specified" apart from the enum's zero value. A plain enum
        /// member would silently default to that zero value.
        /// </summary>
        [DataMember]
        public DeploymentType? DeploymentType { get; set; }

        [DataMember]
        public ConnectivityType? ConnectivityType { get; set; }

        /// <summary>
        /// Contacts, IpAddresses and Remarks are plain strings, each holding one value as given.
        /// This class does no splitting or validation of their contents.
        /// </summary>
        [DataMember]
        public string Contacts { get; set; }

        [DataMember]
        public string IpAddresses { get; set; }

        [DataMember]
        public string Remarks { get; set; }
        #endregion

    }

}
