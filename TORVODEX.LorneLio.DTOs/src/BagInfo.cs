/*
 * Empty class used as the Bag property type of the bag requests.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class BagInfo
    {
    }
}
