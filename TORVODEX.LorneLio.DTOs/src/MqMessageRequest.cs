/*
 * Message to queue for a named database and carrier: sender, recipients as one string, the
 * processor name, message text, a MessagePriority and whether it is a government message.
 */
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.DTOs
{
    public class MqMessageRequest
    {
        public string DatabaseName { get; set; }
        public string CarrierCode { get; set; }
        public string Sender { get; set; }
        public string Recipients { get; set; }
        public string MqMessageProcessor { get; set; }
        public string Message { get; set; }
        public MessagePriority Priority { get; set; }
        public bool IsGovernmentMessage { get; set; }
    }
}
