/*
 * Weight basis; Fixed and Gross lack descriptions, so their names are displayed.
 */
namespace TORVODEX.Shared.Enums
{
    public enum WeightType
    {
        [EnumDescription("Actual")]
        Actual = 0,
        [EnumDescription("Average")]
        Average = 1,
        Fixed = 2,
        Gross = 3
    }
}
