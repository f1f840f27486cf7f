/*
 * Bundles an APIS message with its carrier code and country entity, plus the IsExternal, IsPreVet
 * and IsProductionEnvironment flags; HoursToDeparture is a nullable long, so it can stay unset.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ApisMessageRequest
    {
        public string CarrierCode { get; set; }
        public string CountryEntity { get; set; }
        public long? HoursToDeparture { get; set; }
        public bool IsExternal { get; set; }
        public bool IsPreVet { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public string Message { get; set; }
    }
}
