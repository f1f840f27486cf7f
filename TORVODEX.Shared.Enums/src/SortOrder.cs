/*
 * Sort direction; descriptions give ASC and DESC, and None falls back to its name.
 */
namespace TORVODEX.Shared.Enums
{
    public enum SortOrder
    {
        None = 0,
        [EnumDescription("ASC")]
        Ascending,
        [EnumDescription("DESC")]
        Descending
    }
}
