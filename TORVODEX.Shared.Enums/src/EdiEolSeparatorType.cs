/*
 * Byte-backed EDI line-end separator choices, numbered explicitly from NotSet at zero.
 */
namespace TORVODEX.Shared.Enums
{
    public enum EdiEolSeparatorType : byte
    {
        NotSet = 0,
        Apostrophe = 1,
        Newline = 2,
        CRLF = 3,
        Multiple = 4,
        Single = 5
    }
}
