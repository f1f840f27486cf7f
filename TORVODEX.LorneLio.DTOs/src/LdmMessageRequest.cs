/*
 * Declares LdmMessageRequest as an empty class holding no message.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class LdmMessageRequest
    {
    }
}
