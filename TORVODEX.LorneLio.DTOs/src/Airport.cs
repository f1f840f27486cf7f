/*
 * Empty, unlike the BRS Airport, which holds an IATA code and name.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Airport
    {
    }
}
