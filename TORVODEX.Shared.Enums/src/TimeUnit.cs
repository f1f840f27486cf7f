/*
 * Time units from Years at zero down to Seconds at five, largest first, each with a lowercase
 * plural description.
 */
namespace TORVODEX.Shared.Enums
{
    public enum TimeUnit
    {
        [EnumDescription("years")]
        Years = 0,
        [EnumDescription("months")]
        Months = 1,
        [EnumDescription("days")]
        Days = 2,

        [EnumDescription("hours")]
        Hours = 3,
        [EnumDescription("minutes")]
        Minutes = 4,
        [EnumDescription("seconds")]
        Seconds = 5
    }
}
