/*
 * Bag filter bits. Each member is one bit, so values combine, e.g. Checked | Heavy = 1 + 64 = 65.
 * Heavy/NotHeavy-style pairs use separate bits, so both can be set at once, and Any is 0.
 */
using System;

namespace TORVODEX.LorneLio.Enums
{
    [Flags]
    public enum BagCategory
    {
        Any = 0,

        Checked = 1,
        CarryOn = 2,
        Crew = 4,
        Rush = 8,
        Comat = 16,
        Comail = 32,

        Heavy = 64,
        NotHeavy = 128,
        Oversized = 256,
        NotOversized = 512,
        Excess = 1024,
        NotExcess = 2048,
        GateChecked = 4096,
        NotGateChecked = 8192,

        Priority = 16384,
        NonPriority = 32768,
        CabinItems = 131072,
        Miscellaneous = 262144,
        MiscellaneousMail = 524288,
        MobilityDeviceBag = 1048576,
        SkiBag = 4194304,
        Valet = 8388608,
        WheelchairBag = 16777216
    }
}
