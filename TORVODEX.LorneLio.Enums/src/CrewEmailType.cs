/*
 * Crew email bits. CR1–CR5 are 1–16 and Standard is 32, so for example CR1 | CR3 = 5.
 */
using System;

namespace TORVODEX.LorneLio.Enums
{
    [Flags]
    public enum CrewEmailType
    {
        None = 0,
        CR1 = 1,
        CR2 = 2,
        CR3 = 4,
        CR4 = 8,
        CR5 = 16,
        Standard = 32
    }
}
