/*
 * Declares ImportStatistics as an empty class holding no counts.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ImportStatistics
    {
    }
}
