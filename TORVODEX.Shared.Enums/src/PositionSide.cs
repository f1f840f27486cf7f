/*
 * Flag pair for the sides of an item; Front | Back gives 3.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [Flags]
    public enum PositionSide
    {
        [EnumDescription("Front")]
        Front = 1,
        [EnumDescription("Back")]
        Back = 2
    }
}
