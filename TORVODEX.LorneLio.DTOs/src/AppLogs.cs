/*
 * Declares AppLogs with no members, so instances carry no state.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class AppLogs
    {
    }
}
