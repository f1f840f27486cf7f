/*
 * PNR message text with its carrier code, country entity and a production-environment flag.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class PnrMessageRequest
    {
        public string CarrierCode { get; set; }
        public string CountryEntity { get; set; }
        public bool IsProductionEnvironment { get; set; }
        public string Message { get; set; }
    }
}
