/*
 * Keeps a crew member's security vetting transactions and reduces them to the newest one per
 * country entity and source, by TimestampUTC. The current statuses come from those newest
 * transactions. The per-country Is and Has-current checks read only the newest transaction for one
 * pair through GetCurrentTransaction, so an older result for the same pair never counts. The
 * parameterless GetCurrentTransactions feeds CurrentBoardStatus and CurrentVettingStatus, which
 * fold the current set into one value by fixed precedence. The Has...Transactions properties
 * instead scan every stored transaction, superseded ones included.
 */
using System;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable()] 
	public class CrewMemberSecurityTransactions : BaseObjectList<CrewMemberSecurityTransaction>
	{
		public CrewMemberSecurityTransactions() : base()
		{
		}

		/// <summary>
		/// Appends without checks, so several transactions for the same country entity and source
		/// build up; the current-transaction methods below resolve them by newest TimestampUTC.
		/// </summary>
		public void AddCrewMemberSecurityTransaction(CrewMemberSecurityTransaction securityTransaction)
		{
			this.Add(securityTransaction);
		}

		public CrewMemberSecurityTransactions GetCurrentTransactions()
		{
			if (this.Count > 0)
			{
				// Groups are never empty, so FirstOrDefault never yields null here; when two
				// transactions in a group share the newest timestamp, the one added first wins
				// because OrderByDescending is stable. Example: A/Watchlists at 10:00 and 11:00
				// plus A/iAPI at 09:00 give two transactions, the 11:00 and 09:00 ones, sorted by
				// the Source enum's underlying value, highest first.
				return  this.GroupBy( x => new {x.CountryEntity, x.Source}).Select(g => g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()).OrderByDescending(x => x.Source).ToList().ToObjectList<CrewMemberSecurityTransaction, CrewMemberSecurityTransactions>();
			}

			return new CrewMemberSecurityTransactions();
		}

		public CrewMemberSecurityTransactions GetCurrentTransactions(string countryEntity)
		{
			if (this.Count > 0)
			{
				// Restricted to one country entity, so each Source appears at most once;
				// countryEntity is compared with ordinal, case-sensitive string equality.
				return this.Where(x => x.CountryEntity == countryEntity).GroupBy(x => x.Source).Select(g => g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()).OrderByDescending(x => x.Source).ToList().ToObjectList<CrewMemberSecurityTransaction, CrewMemberSecurityTransactions>();
			}

			return new CrewMemberSecurityTransactions();
		}

		public CrewMemberSecurityTransactions GetCurrentTransactions(VetSource source)
		{
			if (this.Count > 0)
			{
				// Unlike the other overloads, the result is not sorted by Source and keeps the
				// order in which each country entity first appears.
				return this.Where(x => x.Source == source).GroupBy(x => x.CountryEntity).Select(g => g.OrderByDescending(x => x.TimestampUTC).FirstOrDefault()).ToList().ToObjectList<CrewMemberSecurityTransaction, CrewMemberSecurityTransactions>();
			}

			return new CrewMemberSecurityTransactions();
		}

		/// <summary>
		/// Returns null when the list is empty or no transaction matches the pair; every caller
		/// below checks for that null.
		/// </summary>
		public CrewMemberSecurityTransaction GetCurrentTransaction(string countryEntity, VetSource source)
		{
			if (this.Count > 0)
			{
				return this.Where(x => x.CountryEntity == countryEntity && x.Source == source).OrderByDescending(x => x.TimestampUTC).FirstOrDefault();
			}

			return null;
		}

		/// <summary>
		/// A matching status on an older transaction for the same pair does not count.
		/// </summary>
		public bool HasCurrentTransaction(string countryEntity, VetSource source, VetResult status)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, source);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == status);
		}

		#region CURRENT STATUS

		/// <summary>
		/// Any Denied returns at once; otherwise any Conditional gives Conditional, else Cleared,
		/// so an empty list reports Cleared. Example: current statuses Cleared and Conditional give
		/// Conditional, and adding one Denied gives Denied.
		/// </summary>
		public SecurityBoardStatus CurrentBoardStatus
		{
			get
			{
				CrewMemberSecurityTransactions currentTxns = this.GetCurrentTransactions();

				bool isWarned = false;

				foreach (CrewMemberSecurityTransaction currentTxn in currentTxns)
				{
					if (currentTxn.BoardStatus == SecurityBoardStatus.Denied)
					{
						return SecurityBoardStatus.Denied;
					}
					
					if (currentTxn.BoardStatus == SecurityBoardStatus.Conditional)
					{
						isWarned = true;
					}
				}

				if (!isWarned)
				{
					return SecurityBoardStatus.Cleared;
				}

				return SecurityBoardStatus.Conditional;
			}
		}
		
		/// <summary>
		/// Returns the first status held by any current transaction in the order Insufficient,
		/// Inhibited, Selectee, NoData, Cleared. Example: one source Cleared and another Selectee
		/// gives Selectee. Unlike CurrentBoardStatus, an empty list or no listed status gives
		/// NotSet.
		/// </summary>
		public VetResult CurrentVettingStatus
		{
			get
			{
				CrewMemberSecurityTransactions currentTxns = this.GetCurrentTransactions();

				if (currentTxns.Count > 0)
				{
					// Like the Has and Is checks, a transaction without a VettingResponse matches
					// no status.
					if (currentTxns.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Insufficient))
					{
						return VetResult.Insufficient;
					}

					if (currentTxns.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Inhibited))
					{
						return VetResult.Inhibited;
					}

					if (currentTxns.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Selectee))
					{
						return VetResult.Selectee;
					}

					if (currentTxns.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.NoData))
					{
						return VetResult.NoData;
					}

					if (currentTxns.Any(x => x.VettingResponse != null && x.VettingResponse.VettingStatus == VetResult.Cleared))
					{
						return VetResult.Cleared;
					}
				}

				return VetResult.NotSet;
			}
		}

		#endregion

		#region INTERACTIVE VET

		public bool HasInteractiveVetTransactions
		{
			get
			{
				if (this.Count > 0)
				{
					// Superseded iAPI transactions count too.
					return this.Any(x => x.Source == VetSource.iAPI);
				}

				return false;
			}
		}

		public bool HasInteractiveVetTransactionsForCountry(string countryEntity)
		{
			if (this.Count > 0)
			{
				return this.Any(x => x.CountryEntity == countryEntity && x.Source == VetSource.iAPI);
			}

			return false;
		}

		/// <summary>
		/// These checks read only the newest iAPI transaction for the country, so a newer iAPI
		/// result with another status replaces an earlier Cleared one.
		/// </summary>
		public bool IsInteractiveVetClearedForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Cleared);
		}

		public bool IsInteractiveVetSelecteeForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Selectee);
		}

		public bool IsInteractiveVetInhibitedForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Inhibited);
		}

		public bool IsInteractiveVetInsufficientForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.iAPI);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Insufficient);
		}

		#endregion
		
		#region WATCHLIST VET

		public bool HasWatchlistVetTransactions
		{
			get
			{
				if (this.Count > 0)
				{
					return this.Any(x => x.Source == VetSource.Watchlists);
				}

				return false;
			}
		}

		/// <summary>
		/// Scans every transaction, while the Is checks below read only the newest Watchlists
		/// transaction for the country.
		/// </summary>
		public bool HasWatchlistVetTransactionsForCountry(string countryEntity)
		{
			if (this.Count > 0)
			{
				return this.Any(x => x.CountryEntity == countryEntity && x.Source == VetSource.Watchlists);
			}

			return false;
		}

		public bool IsWatchlistVetClearedForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Cleared);
		}

		public bool IsWatchlistVetSelecteeForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Selectee);
		}

		public bool IsWatchlistVetInhibitedForCountry(string countryEntity)
		{
			CrewMemberSecurityTransaction currentTxn = this.GetCurrentTransaction(countryEntity, VetSource.Watchlists);
			return (currentTxn != null && currentTxn.VettingResponse != null && currentTxn.VettingResponse.VettingStatus == VetResult.Inhibited);
		}

		#endregion

		#region DENIED

		public bool HasOverridenTransactions
		{
			get
			{
				if (this.Count > 0)
				{
					// Scans every transaction, so an override on a superseded transaction still
					// counts.
					return this.Any(x => x.IsOverridenTransaction);
				}

				return false;
			}
		}

		#endregion
	}
}
