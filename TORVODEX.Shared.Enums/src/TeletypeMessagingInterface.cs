/*
 * Teletype delivery channel: E-mail at zero or MQ at one.
 */
namespace TORVODEX.Shared.Enums
{
    public enum TeletypeMessagingInterface
    {
        [EnumDescription("E-mail")]
        Email = 0,
        [EnumDescription("MQ")]
        MQ = 1
    }
}
