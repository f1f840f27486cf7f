/*
 * Timeline choices; date_any has no description, so GetDescription returns its member name.
 */
namespace TORVODEX.Shared.Enums
{
    public enum DateTimeline
    {
        [EnumDescription("prior to")]
        date_past,
        [EnumDescription("after")]
        date_future,
        date_any,
        Actual = 3,
        ForceFuture = 4,
        Local = 5
    }
}
