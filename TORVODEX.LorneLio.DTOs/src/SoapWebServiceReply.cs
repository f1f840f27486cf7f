/*
 * Declares SoapWebServiceReply with no members, so replies carry nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SoapWebServiceReply
    {
    }
}
