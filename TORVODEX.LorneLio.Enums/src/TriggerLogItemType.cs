namespace TORVODEX.LorneLio.Enums
{
    /// <summary>
    /// Zero is System, so a default value counts as a system event, not a flight.
    /// </summary>
    public enum TriggerLogItemType
    {
        //System is used when the trigger is for a "system" level event and is not connected to an airline or flight
        System = 0,

        Flight = 1,
        Undefined = 2,
        Workflow = 3
    }
}
