/*
 * Keys for web service interface settings, numbered 0 to 3, each with a display label.
 */
namespace TORVODEX.Shared.Enums
{
    public enum WebServiceInterfacePropertyKey
    {
        [EnumDescription("Endpoint URL")]
        Endpoint = 0,
        [EnumDescription("Username")]
        Username = 1,
        [EnumDescription("Password")]
        Password = 2,
        [EnumDescription("Filename")]
        Filename = 3
    }
}
