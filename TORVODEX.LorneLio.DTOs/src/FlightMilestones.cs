/*
 * Declares FlightMilestones with no members; instances carry no state.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class FlightMilestones
    {
    }
}
