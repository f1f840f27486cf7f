/*
 * Override state: NotSet at zero, then Required at one and Approved at two.
 */
namespace TORVODEX.Shared.Enums
{
    public enum OverrideStatus
    {
        [EnumDescription("")]
        NotSet = 0,
        [EnumDescription("Required")]
        Required,
        [EnumDescription("Approved")]
        Approved
    }
}
