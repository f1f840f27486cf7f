/*
 * A no-fly watchlist match that holds only its country code.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class WatchlistNoFly
    {
        public string CountryCode { get; set; }
    }
}
