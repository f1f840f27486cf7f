/*
 * Declares ProcessPaymentRequest with no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ProcessPaymentRequest
    {
    }
}
