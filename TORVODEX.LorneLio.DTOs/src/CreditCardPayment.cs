/*
 * Declares CreditCardPayment with no members, so it carries no payment data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CreditCardPayment
    {
    }
}
