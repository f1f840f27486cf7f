/*
 * Declares HeartBeatResponse as an empty class, so replies carry nothing.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class HeartBeatResponse
    {
    }
}
