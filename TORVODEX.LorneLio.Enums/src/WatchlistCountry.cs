/*
 * Country whose watchlist applies. USA is the zero value and so the default.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum WatchlistCountry
    {
        USA = 0,
        CAN = 1
    }
}
