/*
 * Empty, so the Paging property of ApiMessageRequest carries no settings.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Paging
    {
    }
}
