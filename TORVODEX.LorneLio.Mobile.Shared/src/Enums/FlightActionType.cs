/*
 * Names eight flight actions, valued zero to seven in declaration order, Crew being default.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum FlightActionType
    {
        Crew,
        Selectee,
        SeatMap,
        Reports,
        MiscellaneousBags,
        Operations,
        FlightCloseOut,
        UnverifiedPassengers
    }
}
