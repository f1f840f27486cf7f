/*
 * Declares ApiInterfaces with no members, so it holds no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ApiInterfaces
    {
    }
}
