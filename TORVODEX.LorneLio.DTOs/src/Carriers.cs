/*
 * Declares Carriers as an empty class, as is the MQ Carriers.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class Carriers
    {
    }
}
