/*
 * Declares IataMessagePassengerConfig with no members; instances hold no state.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class IataMessagePassengerConfig
    {
    }
}
