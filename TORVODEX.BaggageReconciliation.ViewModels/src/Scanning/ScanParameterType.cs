namespace TORVODEX.BaggageReconciliation.ViewModels.Scanning
{
    /// <summary>
    /// Has the same members as the enum of the same name in the Enums namespace; the two are
    /// separate types and do not convert into each other.
    /// </summary>
    public enum ScanParameterType
    {
        Airport,
        Flight,
        ScanType,
        CurrentCart,
        AircraftHold
    }
}
