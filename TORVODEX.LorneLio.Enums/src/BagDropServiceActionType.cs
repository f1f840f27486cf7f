/*
 * Bag drop service calls: device session at 1–4, passenger registration at 5–7 (7 registers a
 * bag), and bag update and activation at 8–10.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagDropServiceActionType
    {
        NotSet = 0,
        HeartBeat = 1,
        AuthenticateSBD = 2,
        DeAuthenticateSBD = 3,
        AuthorizeSBD = 4,
        AuthenticatePassenger = 5,
        RegisterPassengerID = 6,
        RegisterPassengerBag = 7,

        UpdateBagInformation = 8,

        ActivateBag = 9,
        DeactivateBag = 10
    }
}
