/*
 * Typed list of vetting transaction report rows with no behaviour beyond List.
 */
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public class WatchlistVettingTransactionReportList : List<WatchlistVettingTransactionReportItem>
	{
		public WatchlistVettingTransactionReportList() : base()
		{
		}
	}
}
