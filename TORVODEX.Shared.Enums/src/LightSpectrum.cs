/*
 * Flag set of illumination types; values combine bitwise, and no member stands for zero.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [Flags]
    public enum LightSpectrum
    {
        [EnumDescription("Whitelight")]
        Whitelight = 1,
        [EnumDescription("Infrared")]
        Infrared = 2,
        [EnumDescription("Ultraviolet")]
        Ultraviolet = 4,
    }
}
