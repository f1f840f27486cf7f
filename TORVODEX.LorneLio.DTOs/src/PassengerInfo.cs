/*
 * Empty class used as the Passenger type of the bag and ID requests.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class PassengerInfo
    {
    }
}
