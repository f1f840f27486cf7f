/*
 * Flag set of colour modes; members are powers of two so they combine bitwise.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [Flags]
    public enum ColorMode
    {
        [EnumDescription("Color")]
        Color = 1,
        [EnumDescription("Grayscale")]
        Grayscale = 2,
        [EnumDescription("Black & White")]
        BlackAndWhite = 4,
    }
}
