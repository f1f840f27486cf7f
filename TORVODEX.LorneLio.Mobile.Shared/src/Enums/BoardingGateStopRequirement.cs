/*
 * Gate stop requirements, where None is the zero and default value of the enum.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum BoardingGateStopRequirement
    {
        None,
        AuthorizeSelectee,
        VerifyDocuments,
        AuthorizeEmergencyRow,
        AssignValidSeat
    }
}
