/*
 * Client operating systems with descriptive display names; NotSet, at zero, has empty text.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    public enum OperatingSystem
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("Microsoft Windows")]
        Windows = 1,
        [EnumDescription("Apple iOS")]
        iOS = 2,
        [EnumDescription("Google Android")]
        Android = 3
    }
}
