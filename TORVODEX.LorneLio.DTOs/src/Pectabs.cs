/*
 * Declares Pectabs as an empty class holding nothing itself.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Pectabs
    {
    }
}
