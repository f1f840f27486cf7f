/*
 * Rotation in 45-degree steps, each member's number equal to its angle in degrees.
 */
namespace TORVODEX.Shared.Enums
{
    public enum RotationAngle
    {
        Zero = 0,
        FortyFive = 45,
        Ninety = 90,
        OneThirtyFive = 135,
        OneEighty = 180,
        TwoTwentyFive = 225,
        TwoSeventy = 270,
        ThreeFifteen = 315
    }
}
