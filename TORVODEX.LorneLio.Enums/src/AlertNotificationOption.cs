/*
 * Alert channels. Both equals Email plus SMS numerically (1 + 2 = 3), though the enum has no Flags
 * attribute.
 */
namespace TORVODEX.LorneLio.Enums
{
    using TORVODEX.Shared.Enums;

    public enum AlertNotificationOption
    {
        [EnumDescription("None")]
        None = 0,
        [EnumDescription("E-mail")]
        Email = 1,
        [EnumDescription("SMS")]
        SMS = 2,
        [EnumDescription("Both")]
        Both = 3
    }}
