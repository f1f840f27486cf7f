/*
 * Text format categories numbered explicitly from Mixed at zero to NoSpecialCharacters at six.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    public enum TextFormatType
    {
        Mixed = 0,
        Numeric = 1,
        Decimal = 2,
        Alpha = 3,
        AlphaNumeric = 4,
        Date = 5,
        NoSpecialCharacters = 6
    }
}
