/*
 * Flattens a WatchlistMatches result, which keeps no-fly, prevent and selectee matches in separate
 * collections, into one list of report rows. Each match is copied field by field into a new
 * WatchlistMatchReportItem tagged with its list type. Rows are added no-fly first, then prevent,
 * then selectee, each in its collection's order.
 */
using System; 
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistMatchReportList : List<WatchlistMatchReportItem>
    {
        public WatchlistMatchReportList() : base()
        {
        }

        /// <summary>
        /// A null argument or a null collection is skipped rather than thrown on, so the result may
        /// be empty or hold only some of the three lists.
        /// </summary>
        public WatchlistMatchReportList(WatchlistMatches watchlistMatches) : base()
        {
            WatchlistMatchReportItem reportItem = null;

            if(watchlistMatches != null)
            {
                if(watchlistMatches.NoFlyMatches != null)
                {
                    foreach(WatchlistNoFly watchlist in watchlistMatches.NoFlyMatches)
                    {
                        // A fresh item is created for every match, so rows never share an object
                        // even though the reportItem variable is reused.
                        reportItem = new WatchlistMatchReportItem();
                        reportItem.WatchlistType = WatchlistType.NoFly;
                        reportItem.CountryCode = watchlist.CountryCode;
                        reportItem.LastName = watchlist.LastName;
                        reportItem.FirstName = watchlist.FirstName;
                        reportItem.MiddleName = watchlist.MiddleName;
                        reportItem.DOB = watchlist.DOB;
                        reportItem.Gender = watchlist.Gender;
                        reportItem.Miscellaneous = watchlist.Miscellaneous;

                        this.AddWatchlistMatchReportItem(reportItem);
                    }
                }

                if(watchlistMatches.PreventMatches != null)
                {
                    foreach(WatchlistPrevent watchlist in watchlistMatches.PreventMatches)
                    {
                        reportItem = new WatchlistMatchReportItem();
                        reportItem.WatchlistType = WatchlistType.Prevent;
                        reportItem.CountryCode = watchlist.CountryCode;
                        reportItem.LastName = watchlist.LastName;
                        reportItem.FirstName = watchlist.FirstName;
                        reportItem.MiddleName = watchlist.MiddleName;
                        reportItem.DOB = watchlist.DOB;
                        reportItem.Gender = watchlist.Gender;
                        reportItem.Miscellaneous = watchlist.Miscellaneous;

                        this.AddWatchlistMatchReportItem(reportItem);
                    }
                }

                if(watchlistMatches.SelecteeMatches != null)
                {
                    foreach(WatchlistSelectee watchlist in watchlistMatches.SelecteeMatches)
                    {
                        reportItem = new WatchlistMatchReportItem();
                        reportItem.WatchlistType = WatchlistType.Selectee;
                        reportItem.CountryCode = watchlist.CountryCode;
                        reportItem.LastName = watchlist.LastName;
                        reportItem.FirstName = watchlist.FirstName;
                        reportItem.MiddleName = watchlist.MiddleName;
                        reportItem.DOB = watchlist.DOB;
                        reportItem.Gender = watchlist.Gender;
                        reportItem.Miscellaneous = watchlist.Miscellaneous;

                        this.AddWatchlistMatchReportItem(reportItem);
                    }
                }
            }
        }

        public void AddWatchlistMatchReportItem(WatchlistMatchReportItem reportItem)
        {
            // Contains uses Equals, and WatchlistMatchReportItem does not override it, so this
            // only rejects the very same object being added twice; two matches with identical
            // fields both become rows. The check scans the whole list each time, so building n
            // rows costs on the order of n squared comparisons.
            if(!this.Contains(reportItem))
            {
                this.Add(reportItem);
            }
        }
    }
}
