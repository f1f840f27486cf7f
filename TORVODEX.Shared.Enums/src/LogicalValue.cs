/*
 * Three-state boolean where Unknown is zero, distinct from both True and False.
 */
namespace TORVODEX.Shared.Enums
{
    public enum LogicalValue
    {
        [EnumDescription("")]
        Unknown = 0,
        [EnumDescription("True")]
        True = 1,
        [EnumDescription("False")]
        False = 2
    }
}
