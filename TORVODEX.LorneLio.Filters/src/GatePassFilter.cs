/*
 * Collects optional gate-pass search criteria into the GatePassFilter data contract. These cover
 * location, pass type, the holder's identity, escort, requester, processing and printing details,
 * and travel-document fields. Most criteria are nullable properties, but the document criteria are
 * public fields. Both kinds are serialized because each is marked DataMember.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.GatePassFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "GatePassFilter")]
    public class GatePassFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? GatePassID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        [DataMember]
        public String? AirportCode { get; set; }

        /// <summary>
        /// TerminalID is a Guid? while AirportCode is a string, so the terminal is chosen by
        /// identifier and the airport by code.
        /// </summary>
        [DataMember]
        public Guid? TerminalID { get; set; }

        [DataMember]
        public GatePassType? GatePassType { get; set; }

        [DataMember]
        public String? UID { get; set; }

        [DataMember]
        public String? RecordLocator { get; set; }

        [DataMember]
        public String? LastName { get; set; }

        [DataMember]
        public String? FirstName { get; set; }

        [DataMember]
        public String? MiddleName { get; set; }

        [DataMember]
        public DateTime? DOB { get; set; }

        [DataMember]
        public String? Gender { get; set; }

        [DataMember]
        public String? EscortCompany { get; set; }

        [DataMember]
        public String? EscortName { get; set; }

        [DataMember]
        public String? EscortBadgeNo { get; set; }

        [DataMember]
        public String? AccessLocation { get; set; }

        [DataMember]
        public bool? IsOvernightWork { get; set; }

        [DataMember]
        public String? RequesterCompany { get; set; }

        [DataMember]
        public String? RequestedBy { get; set; }

        /// <summary>
        /// ProcessingDate sits beside the ProcessingStartDate and ProcessingEndDate pair. All three
        /// are independent DateTime? values, and no ordering between the pair is enforced.
        /// </summary>
        [DataMember]
        public DateTime? ProcessingDate { get; set; }

        [DataMember]
        public DateTime? ProcessingStartDate { get; set; }

        [DataMember]
        public DateTime? ProcessingEndDate { get; set; }

        [DataMember]
        public bool? IsPrinted { get; set; }

        [DataMember]
        public String? PrintedBy { get; set; }

        [DataMember]
        public DateTime? PrintedDate { get; set; }

        [DataMember]
        public bool? HasSecurityTransactions { get; set; }

        /// <summary>
        /// IncludePastAllotments is bool?, so leaving it null is distinct from setting it to false.
        /// </summary>
        [DataMember]
        public bool? IncludePastAllotments { get; set; }

        /// <summary>
        /// DocCode, DocNo, DocExpiry and DocIssue are public fields, not properties. DataMember
        /// serializes fields too, so they appear in the contract alongside the properties.
        /// </summary>
        [DataMember]
        public string DocCode;

        [DataMember]
        public string DocNo;

        [DataMember]
        public DateTime? DocExpiry;

        [DataMember]
        public string DocIssue;
        #endregion

    }

}
