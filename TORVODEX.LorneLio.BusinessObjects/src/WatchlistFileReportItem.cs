/*
 * Holds one row of a watchlist file report: a country code and four watchlist values, all stored
 * as text with no parsing or checks.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WatchlistFileReportItem
	{
		private string _countryCode;
        private string _watchlistNoFly;
        private string _watchlistPrevent;
        private string _watchlistSelectee;
        private string _watchlistCleared;

		/// <summary>
		/// Every field starts as an empty string, so a new row reads back empty rather than null
		/// until a setter assigns null.
		/// </summary>
		public WatchlistFileReportItem()
		{
            _countryCode = string.Empty;
            _watchlistNoFly = string.Empty;
            _watchlistPrevent = string.Empty;
            _watchlistSelectee = string.Empty;
            _watchlistCleared = string.Empty;
		}

		public string CountryCode
		{
			get
			{
				return _countryCode;
			}

			set
			{
				_countryCode = value;
			}
		}

		public string WatchlistNoFly
		{
			get
			{
				return _watchlistNoFly;
			}

			set
			{
				_watchlistNoFly = value;
			}
		}

		public string WatchlistPrevent
		{
			get
			{
				return _watchlistPrevent;
			}

			set
			{
				_watchlistPrevent = value;
			}
		}

		public string WatchlistSelectee
		{
			get
			{
				return _watchlistSelectee;
			}

			set
			{
				_watchlistSelectee = value;
			}
		}

		public string WatchlistCleared
		{
			get
			{
				return _watchlistCleared;
			}

			set
			{
				_watchlistCleared = value;
			}
		}
    }
}
