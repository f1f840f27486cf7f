/*
 * An empty class with no properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class GatePass
    {
    }
}
