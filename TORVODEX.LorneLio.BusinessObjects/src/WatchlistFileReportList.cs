/*
 * Typed list of watchlist file report rows; it adds nothing to List.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistFileReportList : List<WatchlistFileReportItem>
    {
        public WatchlistFileReportList() : base()
		{
		}
	}
}
