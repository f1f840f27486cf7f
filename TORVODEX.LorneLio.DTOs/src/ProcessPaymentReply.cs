/*
 * Declares ProcessPaymentReply as an empty class, so replies hold nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ProcessPaymentReply
    {
    }
}
