/*
 * Reply for one country entity: message text, a vetting response code and instructions.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class PnrMessageReply
    {
        public string CountryEntity { get; set; }
        public string Message { get; set; }
        public string VettingResponseCode { get; set; }
        public string Instructions { get; set; }
    }
}
