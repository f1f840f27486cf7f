/*
 * An empty class with no members, so instances carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Agreements
    {
    }
}
