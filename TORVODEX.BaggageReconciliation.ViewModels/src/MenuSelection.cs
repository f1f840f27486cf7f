/*
 * Menu choices: breakdown, manual entry or exit.
 */
namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public enum MenuSelection
    {
        Breakdown,
        ManualEntry,
        Exit
    }
}
