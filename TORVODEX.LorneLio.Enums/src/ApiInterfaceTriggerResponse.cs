/*
 * Trigger result, running from none, through interfaces, to interfaces with responses.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum ApiInterfaceTriggerResponse
    {
        None = 0,
        HasApiInterfaces = 1,
        HasApiInterfacesWithResponses = 2
    }
}
