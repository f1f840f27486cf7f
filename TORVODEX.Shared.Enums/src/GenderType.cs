/*
 * Gender codes whose descriptions are single letters; NotSet maps to empty text.
 */
namespace TORVODEX.Shared.Enums
{
    public enum GenderType
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("M")]
        Male = 1,
        [EnumDescription("F")]
        Female = 2,
        [EnumDescription("U")]
        Undisclosed = 3,
        [EnumDescription("X")]
        Unspecified = 4
    }
}
