/*
 * Yes/No answer with Unknown as the zero default.
 */
namespace TORVODEX.Shared.Enums
{
    public enum DecisionValue
    {
        [EnumDescription("")]
        Unknown = 0,
        [EnumDescription("Yes")]
        Yes,
        [EnumDescription("No")]
        No
    }
}
