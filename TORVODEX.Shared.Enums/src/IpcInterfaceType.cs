/*
 * Byte-backed inter-process channel kinds; NotSet is hidden from description lists, and the others
 * carry longer display labels.
 */
namespace TORVODEX.Shared.Enums
{
    public enum IpcInterfaceType : byte
    {
        [EnumIgnore]
        NotSet = 0,
        [EnumDescription("VcCom (Citrix Virtual Channels)")]
        VcCom = 1,
        [EnumDescription("Com0Com (Null Modem Emulator)")]
        Com0Com = 2,
        [EnumDescription("Named Pipe")]
        NamedPipe = 3
    }
}
