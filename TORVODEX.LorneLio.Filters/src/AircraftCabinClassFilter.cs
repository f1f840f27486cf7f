/*
 * Carries one optional cabin class code string as a data contract.
 */
using System.Runtime.Serialization;
namespace TORVODEX.LorneLio.Filters
{
    [DataContract(Name = "AircraftCabinClassFilter")]
    public class AircraftCabinClassFilter
{
        [DataMember]
        public string ClassCode { get; set; }
    }

}
