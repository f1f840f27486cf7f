/*
 * Kinds of scan text: a bag tag or a parameter-switch code.
 */
namespace TORVODEX.BaggageReconciliation.ViewModels.Enums
{
    public enum ScanDataType
    {
        Bag,
        SwitchParams
    }
}
