/*
 * A selectee watchlist match that holds only its country code.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class WatchlistSelectee
    {
        public string CountryCode { get; set; }
    }
}
