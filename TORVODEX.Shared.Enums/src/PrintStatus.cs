/*
 * Print job states numbered explicitly from NotSet at zero to Timeout at five.
 */
namespace TORVODEX.Shared.Enums
{
    public enum PrintStatus
    {
        NotSet = 0,
        Queued = 1,
        Printing = 2,
        PrintComplete = 3,
        PrintError = 4,
        Timeout = 5
    }
}
