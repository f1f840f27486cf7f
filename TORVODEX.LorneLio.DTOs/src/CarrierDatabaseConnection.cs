/*
 * Declares an empty class; it holds no data.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class CarrierDatabaseConnection
    {
    }
}
