/*
 * List of WatchlistFile entries whose CurrentWatchlists property builds a text summary of the
 * entries for the countries selected in the shared WatchlistFilter.Countries.
 */
using System;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistFiles : BaseObjectList<WatchlistFile>
    {
        public WatchlistFiles()
        {
        }

        public string CurrentWatchlists
        {
            get
            {
                string strDetails = string.Empty;
                
                foreach (var watchlist in this)
                {
                    bool addWatchlist = false;
                    // The match is exact and case-sensitive, and the loop runs to the end without
                    // breaking. A country listed twice still adds the entry once, since the loop
                    // only sets a flag. An empty Countries list makes the result an empty string.
                    foreach (var countryCode in WatchlistFilter.Countries)
                    {
                        if(countryCode == watchlist.CountryCode)
                        {
                            addWatchlist = true;
                        }
                    }

                    if(addWatchlist)
                    {
                        // Writes five lines per entry in the order NoFly, Selectee, Cleared,
                        // Prevent, then a blank line. For example, a country with only NoFly set
                        // shows its value there and N/A on the other three.
                        strDetails += "Watchlist Country: " + watchlist.CountryCode + Environment.NewLine;
                        strDetails += "Watchlist NoFly: " + (!string.IsNullOrEmpty(watchlist.WatchlistNoFly) ? watchlist.WatchlistNoFly : "N/A") + Environment.NewLine;
                        strDetails += "Watchlist Selectee: " + (!string.IsNullOrEmpty(watchlist.WatchlistSelectee) ? watchlist.WatchlistSelectee : "N/A") + Environment.NewLine;
                        strDetails += "Watchlist Cleared: " + (!string.IsNullOrEmpty(watchlist.WatchlistCleared) ? watchlist.WatchlistCleared : "N/A") + Environment.NewLine;
                        strDetails += "Watchlist Prevent: " + (!string.IsNullOrEmpty(watchlist.WatchlistPrevent) ? watchlist.WatchlistPrevent : "N/A") + Environment.NewLine;
                        strDetails += Environment.NewLine;
                    }
                }

                return strDetails;
            }
        }

    }
}
