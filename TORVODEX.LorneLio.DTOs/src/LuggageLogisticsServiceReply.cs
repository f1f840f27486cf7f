/*
 * Response code and message text, both kept as plain strings.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class LuggageLogisticsServiceReply
    {
        public string ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
    }
}
