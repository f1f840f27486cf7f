/*
 * Groups four watchlist strings (no-fly, prevent, selectee and cleared) under one country code.
 * Every value starts as an empty string, and the setters store what they are given without
 * formatting, so null can be assigned. WatchlistFiles.CurrentWatchlists reads these values,
 * printing N/A for any that is null or empty, and only for countries listed in
 * WatchlistFilter.Countries.
 */
using System;

using TORVODEX.Shared;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class WatchlistFile
    {
        private string _countryCode;
        private string _watchlistNoFly;
        private string _watchlistPrevent;
        private string _watchlistSelectee;
        private string _watchlistCleared;

        public WatchlistFile()
        {
            _countryCode = string.Empty;
            _watchlistNoFly = string.Empty;
            _watchlistPrevent = string.Empty;
            _watchlistSelectee = string.Empty;
            _watchlistCleared = string.Empty;
        }

        public string CountryCode
        {
            get { return _countryCode; }
            set { _countryCode = value; }
        }

        public string WatchlistNoFly
        {
            get { return _watchlistNoFly; }
            set { _watchlistNoFly = value; }
        }

        public string WatchlistPrevent
        {
            get { return _watchlistPrevent; }
            set { _watchlistPrevent = value; }
        }

        public string WatchlistSelectee
        {
            get { return _watchlistSelectee; }
            set { _watchlistSelectee = value; }
        }

        public string WatchlistCleared
        {
            get { return _watchlistCleared; }
            set { _watchlistCleared = value; }
        }
    }
}
