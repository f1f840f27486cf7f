/*
 * Declares IataMessageBaggageConfig with no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class IataMessageBaggageConfig
    {
    }
}
