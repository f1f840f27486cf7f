/*
 * Scanner protocol choices; Generic is zero, and descriptions give fuller display labels than the
 * names.
 */
namespace TORVODEX.Shared.Enums
{
    public enum ScannerProtocol
    {
        [EnumDescription("Generic")]
        Generic = 0,
        [EnumDescription("RTE")]
        RTE,
        [EnumDescription("TECS")]
        TECS,
        [EnumDescription("SITA CUTE")]
        SITA,
        [EnumDescription("ARINC MUSE")]
        ARINC
    }
}
