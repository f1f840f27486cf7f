/*
 * Icon dimensions; the leading underscore lets names start with digits, and _unknown is zero.
 */
namespace TORVODEX.Shared.Enums
{
    public enum IconSize
    {
        _unknown,
        _12x12,
        _16x16,
        _20x20,
        _24x24,
        _32x32,
        _48x48,
        _64x64,
        _128x128,
        _256x256,
        _512x512
    }
}
