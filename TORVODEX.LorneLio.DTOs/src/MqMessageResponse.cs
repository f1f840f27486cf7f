/*
 * A boolean status and error message text returned for a queued message.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class MqMessageResponse
    {
        public bool Status { get; set; }
        public string ErrorMessage { get; set; }
    }
}
