/*
 * Casing that ToList<T> applies to descriptions; Mixed leaves the text unchanged.
 */
namespace TORVODEX.Shared.Enums
{
    public enum TextCasingType
    {
        Mixed = 0,
        Upper = 1,
        Lower = 2
    }
}
