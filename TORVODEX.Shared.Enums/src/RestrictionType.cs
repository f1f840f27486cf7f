/*
 * Restriction strength from None at zero, through Warning, to Prevent at two.
 */
namespace TORVODEX.Shared.Enums
{
    public enum RestrictionType
    {
        [EnumDescription("No Restriction")]
        None = 0,
        [EnumDescription("Warning")]
        Warning,
        [EnumDescription("Prevent")]
        Prevent
    }
}
