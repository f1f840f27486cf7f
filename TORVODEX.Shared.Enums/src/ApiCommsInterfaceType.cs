/*
 * Byte-backed choice of API transport; NotSet is hidden from description lists.
 */
namespace TORVODEX.Shared.Enums
{
    public enum ApiCommsInterfaceType : byte
    {
        [EnumIgnore]
        NotSet = 0,
        [EnumDescription("REST")]
        Rest,
        [EnumDescription("SOAP")]
        Soap
    }
}
