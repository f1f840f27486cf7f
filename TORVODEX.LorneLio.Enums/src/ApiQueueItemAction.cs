/*
 * Queue actions: flight stages at 1–2, passenger new, change and cancel at 3–5, and Add at 6.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ApiQueueItemAction
    {
        NotSet = 0,
        FlightPreDeparture = 1,
        FlightCloseOut = 2,
        PaxNew = 3,
        PaxChange = 4,
        PaxCancel = 5,
        Add = 6
    }
}
