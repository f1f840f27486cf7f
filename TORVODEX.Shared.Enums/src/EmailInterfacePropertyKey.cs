/*
 * Keys for e-mail interface settings with display labels; IsImageOnly has none, so its member name
 * is shown.
 */
namespace TORVODEX.Shared.Enums
{
    public enum EmailInterfacePropertyKey
    {
        [EnumDescription("Is Teletype")]
        IsTelexAddress = 0,
        [EnumDescription("Recipient")]
        EmailRecipient = 1,
        [EnumDescription("Subject")]
        EmailSubject = 2,
        [EnumDescription("Filename")]
        Filename = 3,
        IsImageOnly = 4
    }
}
