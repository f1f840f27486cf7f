/*
 * Empty class used as the DocumentID type in RegisterPassengerIDRequest.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class DocumentIDInfo
    {
    }
}
