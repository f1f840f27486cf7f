/*
 * Declares GatePasses as an empty class holding nothing itself.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class GatePasses
    {
    }
}
