/*
 * Names the databases by kind, with explicit consecutive values 0 through 9.
 */
namespace TORVODEX.LorneLio.Enums;

public enum DatabaseType
{
	LorneLio = 0,
	ServiceData = 1,
	Watchlists = 2,
	WatchlistsUpdate = 3,
	MQ = 4,
	PnrEngine = 5,
	PnlEngine = 6,
	Accounting = 7,
	ApplicationLog = 8,
	Cache = 9
}
