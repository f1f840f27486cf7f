/*
 * Declares ApiTransactions with no fields, properties or methods of its own.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ApiTransactions
    {
    }
}
