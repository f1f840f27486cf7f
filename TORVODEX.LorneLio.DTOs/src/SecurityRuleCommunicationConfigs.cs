/*
 * Declares SecurityRuleCommunicationConfigs with no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class SecurityRuleCommunicationConfigs
    {
    }
}
