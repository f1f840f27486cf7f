/*
 * Weight units; None is two and, lacking a description, shows its name.
 */
namespace TORVODEX.Shared.Enums
{
    public enum WeightUnit
    {
        [EnumDescription("lbs")]
        Lbs = 0,
        [EnumDescription("kgs")]
        Kgs = 1,
        None = 2
    }
}
