/*
 * An empty class: no fields, properties or methods.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CarrierSite
    {
    }
}
