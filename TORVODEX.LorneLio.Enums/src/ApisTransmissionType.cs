/*
 * APIS transmission modes. Only Interactive and NonInteractive carry descriptions, 3–6 have none,
 * and NotSet carries EnumIgnore.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ApisTransmissionType
    {
        [EnumIgnore()]
        NotSet = 0,

        [EnumDescription("Interactive (iAPI)")]
        Interactive = 1,

        [EnumDescription("Non-Interactive (Batch)")]
        NonInteractive = 2,
        API = 3,
        Batch = 4,
        EventDriven = 5,
        SITA = 6
    }
}
