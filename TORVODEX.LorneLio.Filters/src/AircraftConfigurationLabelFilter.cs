/*
 * Holds optional criteria for labels on an aircraft configuration: IDs, label text, a label type
 * and a row flag.
 */
using System;
using System.Runtime.Serialization;
using TORVODEX.LorneLio.Enums;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftConfigurationLabelFilter")]
    public class AircraftConfigurationLabelFilter
{
        [DataMember]
        public Guid? AircraftConfigurationLabelID { get; set; }
        [DataMember]
        public Guid? AircraftConfigurationID { get; set; }
        [DataMember]
        public string LabelText { get; set; }
        [DataMember]
        public AircraftConfigLabelType? LabelType { get; set; }
        /// <summary>
        /// A nullable bool has three states: null (not given), true and false.
        /// </summary>
        [DataMember]
        public bool? IsRowNo { get; set; }
    }

}
