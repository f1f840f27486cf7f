/*
 * One CUSRES result: UID, PNR, vetting and travel-document response codes, and instructions text.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CusresResult
    {
        public string UID { get; set; }
        public string PNR { get; set; }
        public string VettingResponseCode { get; set; }
        public string TravelDocResponseCode { get; set; }
        public string Instructions { get; set; }
    }
}
