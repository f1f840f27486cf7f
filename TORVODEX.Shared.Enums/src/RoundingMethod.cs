/*
 * Rounding choices numbered 0 to 3, with descriptions that phrase each rule for display.
 */
namespace TORVODEX.Shared.Enums
{
    public enum RoundingMethod
    {
        [EnumDescription("none")]
        None = 0,
        [EnumDescription("up to nearest integer")]
        Ceiling = 1,
        [EnumDescription("down to nearest integer")]
        Floor = 2,
        [EnumDescription("half round up")]
        HalfUp = 3
    }
}
