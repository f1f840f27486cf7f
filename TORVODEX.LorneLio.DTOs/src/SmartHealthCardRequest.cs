/*
 * Declares SmartHealthCardRequest as an empty class holding no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SmartHealthCardRequest
    {
    }
}
