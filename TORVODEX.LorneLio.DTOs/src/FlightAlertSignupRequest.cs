/*
 * Declares FlightAlertSignupRequest as an empty class holding no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class FlightAlertSignupRequest
    {
    }
}
