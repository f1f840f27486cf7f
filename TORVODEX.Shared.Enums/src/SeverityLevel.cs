/*
 * Severity from Low to Critical in rising numeric order, with NotSet at zero and empty text.
 */
namespace TORVODEX.Shared.Enums
{
    public enum SeverityLevel
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("Low")]
        Low,
        [EnumDescription("Medium")]
        Medium,
        [EnumDescription("High")]
        High,
        [EnumDescription("Critical")]
        Critical
    }
}
