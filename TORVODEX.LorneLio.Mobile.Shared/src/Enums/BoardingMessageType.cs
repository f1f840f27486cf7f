/*
 * Three boarding message severities, with Positive as the zero and default value.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum BoardingMessageType
    {
        Positive,
        Warning,
        Negative
    }
}
