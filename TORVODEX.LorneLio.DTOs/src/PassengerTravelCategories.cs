/*
 * Declares an empty class; instances carry no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerTravelCategories
    {
    }
}
