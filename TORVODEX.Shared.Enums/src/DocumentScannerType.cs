/*
 * Flag set of document scanner kinds; values combine bitwise, and None is hidden from description
 * lists.
 */
using System;

namespace TORVODEX.Shared.Enums
{
    [Flags]
    public enum DocumentScannerType
    {
        [EnumIgnore]
        None = 0,
        [EnumDescription("Gemalto")]
        Gemalto = 1,
        [EnumDescription("Regula")]
        Regula = 2,
        [EnumDescription("Acuant")]
        Acuant = 4
    }
}
