/*
 * Scanner lifecycle states numbered implicitly from Unknown at zero to Error at ten, each with a
 * display label.
 */
namespace TORVODEX.Shared.Enums
{
    public enum ScannerState
    {
        [EnumDescription("Unknown")]
        Unknown = 0,
        /// <summary>
        /// Labelled "Not Initialized" with a space, so GetValueFromDescription needs the spaced
        /// text while Enum.Parse needs the member name.
        /// </summary>
        [EnumDescription("Not Initialized")]
        NotInitialized,
        [EnumDescription("Connecting")]
        Connecting,
        [EnumDescription("Connected")]
        Connected,
        [EnumDescription("Disconnecting")]
        Disconnecting,
        [EnumDescription("Disconnected")]
        Disconnected,
        [EnumDescription("Busy")]
        Busy,
        [EnumDescription("Reading")]
        Reading,
        [EnumDescription("Asleep")]
        Asleep,
        [EnumDescription("Suspended")]
        Suspended,
        [EnumDescription("Error")]
        Error
    }
}
