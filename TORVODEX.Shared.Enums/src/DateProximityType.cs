/*
 * Day relative to today; NotSet is zero and the others follow as 1, 2 and 3.
 */
namespace TORVODEX.Shared.Enums
{
    public enum DateProximityType
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("Yesterday")]
        Yesterday,
        [EnumDescription("Today")]
        Today,
        [EnumDescription("Tomorrow")]
        Tomorrow
    }
}
