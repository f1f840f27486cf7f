/*
 * Bag state bits, with X/NotX pairs on separate bits that combine, e.g. Printed | NotDeleted = 1 +
 * 32 = 33. Any is 0.
 */
using System;

namespace TORVODEX.LorneLio.Enums
{
    [Flags]
    public enum BagCheckInStatus
    {
        Any = 0,

        Printed = 1,
        NotPrinted = 2,

        Activated = 4,
        NotActivated = 8,

        Deleted = 16,
        NotDeleted = 32,

        BsmRequired = 64,
        NotBsmRequired = 128,
        BsmSent = 256,
        NotBsmSent = 512,
        ActiveNotLoaded = 1024,
        CheckedIn = 2048
    }
}
