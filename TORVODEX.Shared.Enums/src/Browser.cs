/*
 * Web browser choices with display names; InternetExplorer is zero and so is the default value.
 */
namespace TORVODEX.Shared.Enums
{
    public enum Browser
    {
        [EnumDescription("Internet Explorer")]
        InternetExplorer = 0,
        [EnumDescription("Firefox")]
        Firefox,
        [EnumDescription("Chrome")]
        Chrome
    }
}
