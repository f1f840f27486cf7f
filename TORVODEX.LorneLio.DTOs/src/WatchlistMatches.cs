/*
 * Splits watchlist hits into no-fly and selectee lists; either stays null unless assigned.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.DTOs
{
    public class WatchlistMatches
    {
        public List<WatchlistNoFly> NoFlyMatches { get; set; }
        public List<WatchlistSelectee> SelecteeMatches { get; set; }
    }
}
