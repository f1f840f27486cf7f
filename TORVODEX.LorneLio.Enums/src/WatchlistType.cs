/*
 * Names the watchlist kinds, each description holding a bracketed database, schema and table name
 * for that list. None is tagged EnumIgnore instead.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum WatchlistType
    {
        [EnumIgnore]
        None = 0,

        [EnumDescription("[Watchlists].[dbo].[WatchlistNoFly]")]
        NoFly = 1,

        [EnumDescription("[Watchlists].[dbo].[WatchlistPrevent]")]
        Prevent = 2,

        [EnumDescription("[Watchlists].[dbo].[WatchlistSelectee]")]
        Selectee = 3,

        [EnumDescription("[Watchlists].[dbo].[WatchlistCleared]")]
        Cleared = 4
    }
}
