/*
 * Collects optional employee lookup criteria, covering identifiers, name parts, birth date,
 * gender, activity and sync status, into the EmployeeFilter data contract. Every member defaults
 * to null.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.EmployeeFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "EmployeeFilter")]
    public class EmployeeFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? EmployeeID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        [DataMember]
        public String? ExternalID { get; set; }

        [DataMember]
        public String? UID { get; set; }

        [DataMember]
        public String? BadgeNo { get; set; }

        [DataMember]
        public String? LastName { get; set; }

        [DataMember]
        public String? FirstName { get; set; }

        [DataMember]
        public String? MiddleName { get; set; }

        /// <summary>
        /// DOB is a DateTime?, so any time-of-day part a caller sets is serialized with the date.
        /// Nothing here truncates it to a date.
        /// </summary>
        [DataMember]
        public DateTime? DOB { get; set; }

        [DataMember]
        public String? Gender { get; set; }

        /// <summary>
        /// IsActive is bool?, giving three states: null, true or false. A plain bool could not
        /// express an absent value, since it defaults to false.
        /// </summary>
        [DataMember]
        public bool? IsActive { get; set; }

        [DataMember]
        public EmployeeSyncStatus? SyncStatus { get; set; }
        #endregion

    }

}
