/*
 * Time reference, Local at zero or UTC at one, with uppercase descriptions.
 */
namespace TORVODEX.Shared.Enums
{
    public enum TimeFormat
    {
        [EnumDescription("LOCAL")]
        Local = 0,
        [EnumDescription("UTC")]
        UTC = 1
    }
}
