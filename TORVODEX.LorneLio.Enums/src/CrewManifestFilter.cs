/*
 * Crew manifest filter bits that combine, e.g. Active | Local = 9. None is 0 and carries
 * EnumIgnore.
 */
using System;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    [Flags]
    public enum CrewManifestFilter
    {
        [EnumIgnore()]
        None = 0,

        Active = 1,
        Processed = 2,
        NotProcessed = 4,
        Local = 8,
        Transit = 16,
        AllCrew = 32,
        ClearedToBoard = 64,
        IndependentVet = 128,
        LoggedToCatch = 256
    }
}
