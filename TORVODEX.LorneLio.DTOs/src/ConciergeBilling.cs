/*
 * An empty class, so instances carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ConciergeBilling
    {
    }
}
