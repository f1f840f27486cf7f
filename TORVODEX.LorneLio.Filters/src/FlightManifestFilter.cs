/*
 * Carries optional flight-manifest lookup criteria, covering manifest, flight, carrier, import
 * state, format and file name, as the FlightManifestFilter data contract.
 */
using System;
using System.Runtime.Serialization;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Filters
{
    //----------------------------------------------------------------------------------------------
    //  
    //  CLASS: TORVODEX.LorneLio.Filters.FlightManifestFilter
    //  
    //----------------------------------------------------------------------------------------------

    [DataContract(Name = "FlightManifestFilter")]
    public class FlightManifestFilter
    {

        #region PROPERTIES

        [DataMember]
        public Guid? FlightManifestID { get; set; }

        [DataMember]
        public Guid? FlightID { get; set; }

        [DataMember]
        public String? CarrierCode { get; set; }

        [DataMember]
        public bool? IsImported { get; set; }

        /// <summary>
        /// Format is typed as PassengerManifestImportType?, but on the wire its element is named
        /// Format. DataMember uses the member name when no Name is given, so renaming the property
        /// changes the contract.
        /// </summary>
        [DataMember]
        public PassengerManifestImportType? Format { get; set; }

        [DataMember]
        public string FileName { get; set; }
        #endregion

    }

}
