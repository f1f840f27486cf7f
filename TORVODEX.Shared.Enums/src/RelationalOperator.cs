/*
 * Comparison operators whose descriptions are readable phrases; EqualTo is zero, so a default
 * value means equality.
 */
namespace TORVODEX.Shared.Enums
{
    public enum RelationalOperator
    {
        [EnumDescription("equal to")]
        EqualTo,
        [EnumDescription("not equal to")]
        NotEqualTo,
        [EnumDescription("greater than")]
        GreaterThan,
        [EnumDescription("less than")]
        LessThan,
        [EnumDescription("greater than or equal to")]
        GreaterThanOrEqualTo,
        [EnumDescription("less than or equal to")]
        LessThanOrEqualTo
    }
}
