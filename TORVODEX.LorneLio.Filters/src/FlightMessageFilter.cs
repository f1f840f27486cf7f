/*
 * Holds optional criteria for flight messages, such as message and flight IDs, type, parties, and
 * request and response identifiers and bodies, as a data contract whose members all default to
 * null.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.FlightMessageFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "FlightMessageFilter")]
    public class FlightMessageFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? FlightMessageID { get; set; }

        [DataMember]
        public Guid? FlightID { get; set; }

        /// <summary>
        /// Type is the only enum-typed criterion. SubType beside it is a free string, so its values
        /// are not limited to a fixed set.
        /// </summary>
        [DataMember]
        public FlightMessageType? Type { get; set; }

        [DataMember]
        public String? SubType { get; set; }

        [DataMember]
        public String? Sender { get; set; }

        [DataMember]
        public String? Recipient { get; set; }

        [DataMember]
        public String? RequestID { get; set; }

        /// <summary>
        /// RequestMessage and ResponseMessage are strings with no length limit in this class, so a
        /// filter can carry whole message bodies.
        /// </summary>
        [DataMember]
        public String? RequestMessage { get; set; }

        [DataMember]
        public String? ResponseID { get; set; }

        [DataMember]
        public String? ResponseMessage { get; set; }
        #endregion

    }

}
