/*
 * A list of crew members for a flight that skips duplicates when adding, filters and counts
 * members by their fields or by manifest flags, and works out weights and email lists. Adding
 * calls HasCrewMembers, which goes through the field-based GetCrewMembers. The manifest-flag
 * overload narrows by segment and then by each set flag in turn. SetSecurityTransactions gives
 * each member its own transactions, and GetNotInteractiveVetCrewMembersForCountry reads them, so
 * call it first.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class CrewMembers : BaseObjectList<CrewMember>
	{
		#region constructors

		public CrewMembers()
		{

		}

		#endregion

		#region public methods

		/// <summary>
		/// Overwrites the member's FlightID and FlightSegmentNo before the duplicate check, so the
		/// caller's object is changed even when it is not added.
		/// </summary>
		public void AddCrewMember(Guid flightID, byte flightSegmentNo, CrewMember crewMember)
		{
			crewMember.FlightID = flightID;
			crewMember.FlightSegmentNo = flightSegmentNo;

			AddCrewMember(crewMember);
		}

		public void AddCrewMember(CrewMember crewMember)
		{
			var foundACrewMember = false;

			// A non-empty ID is checked by ID alone. Otherwise the check uses last name, first
			// name and DOB, without case. A null name leaves that field unconstrained, and a null
			// DOB on either side counts as a match.
			if (crewMember.ID != Guid.Empty)
			{
				foundACrewMember = HasCrewMembers(new CrewFilter { CrewMemberID = crewMember.ID });
			}
			else
			{
				foundACrewMember = HasCrewMembers(new CrewFilter { LastName = crewMember.LastName, FirstName = crewMember.FirstName, DOB = crewMember.DOB });
			}
			// Prevent addition if record already exists.
			if (!foundACrewMember)
			{
				Add(crewMember);
			}
		}

		public void AddCrewMembers(Guid flightID, byte flightSegmentNo, CrewMembers crewMembers)
		{
			crewMembers.ForEach(x => AddCrewMember(flightID, flightSegmentNo, x));
		}

		/// <summary>
		/// Every filter property left null matches all members, and each set property narrows the
		/// result (AND). A null filter returns every member, deleted ones included.
		/// </summary>
		public CrewMembers GetCrewMembers(CrewFilter filter = null)
		{
			filter = filter ?? new CrewFilter();

			return this
				.Where(x =>
				(!filter.CrewMemberID.HasValue || filter.CrewMemberID.Equals(x.ID)) &&
				(!filter.MasterCrewMemberID.HasValue || filter.MasterCrewMemberID.Equals(x.MclID)) &&
				(filter.ExternalID == null || filter.ExternalID.Equals(x.ExternalID, StringComparison.OrdinalIgnoreCase)) &&
				(!filter.StatusOnBoard.HasValue || filter.StatusOnBoard.Equals(x.StatusOnBoard)) &&
				(!filter.IsCockpitCrew.HasValue || ((x.StatusOnBoard != CrewStatusOnBoard.NotSet) && filter.IsCockpitCrew.IsTrueNullableBool() && (x.StatusOnBoard == CrewStatusOnBoard.CR1)) || (filter.IsCockpitCrew.IsFalseNullableBool() && (x.StatusOnBoard != CrewStatusOnBoard.CR1))) &&
				(!filter.IsCabinCrew.HasValue || ((x.StatusOnBoard != CrewStatusOnBoard.NotSet) && filter.IsCabinCrew.IsTrueNullableBool() && (x.StatusOnBoard != CrewStatusOnBoard.CR1)) || (filter.IsCabinCrew.IsFalseNullableBool() && (x.StatusOnBoard == CrewStatusOnBoard.CR1))) &&
				(filter.LastName == null || filter.LastName.Equals(x.LastName, StringComparison.OrdinalIgnoreCase)) &&
				(filter.FirstName == null || filter.FirstName.Equals(x.FirstName, StringComparison.OrdinalIgnoreCase)) &&
				(filter.MiddleName == null || filter.MiddleName.Equals(x.MiddleName, StringComparison.OrdinalIgnoreCase)) &&
				(!filter.DOB.HasValue || !x.DOB.HasValue || filter.DOB.Value.Date.Equals(x.DOB)) &&
				(filter.Gender == null || filter.Gender.Equals(x.Gender, StringComparison.OrdinalIgnoreCase)) &&
				(!filter.GenderType.HasValue || (!String.IsNullOrEmpty(x.Gender) && ((filter.GenderType.Equals(GenderType.Female) && Constants.FemaleGenderDesignators.Contains(x.Gender, StringComparison.OrdinalIgnoreCase)) || (!filter.GenderType.Equals(GenderType.Female) && Constants.MaleGenderDesignators.Contains(x.Gender, StringComparison.OrdinalIgnoreCase))))) &&
				(filter.CrewMemberOrigin == null || filter.CrewMemberOrigin.Equals(x.Origin, StringComparison.OrdinalIgnoreCase)) &&
				(filter.CrewMemberDestination == null || filter.CrewMemberDestination.Equals(x.Destination, StringComparison.OrdinalIgnoreCase)) &&
				(!filter.ApisComplete.HasValue || filter.ApisComplete.Equals(x.ApisComplete)) &&
				(!filter.IsDeleted.HasValue || filter.IsDeleted.Equals(x.IsDeleted))
				).ToObjectList<CrewMember, CrewMembers>();
		}

		public CrewMember GetCrewMember(CrewFilter filter)
		{
			var crewMembers = GetCrewMembers(filter);
			// Returns null both when nothing matches and when more than one member does.
			if (crewMembers != null && crewMembers.Count == 1)
			{
				return crewMembers.First();
			}

			return null;
		}

		public bool HasCrewMembers(CrewFilter filter)
		{
			return GetCrewMembers(filter).Count > 0;
		}

		public int GetCrewMembersCount(CrewFilter filter)
		{
			return GetCrewMembers(filter).Count;
		}

		public CrewMembers GetCrewMembers(CrewManifestFilter filter, Guid flightSegmentID = new Guid())
		{
			var crewMembers = new CrewMembers();
			// The default Guid means no segment restriction. Any other value is compared against
			// each member's FlightID.
			if (flightSegmentID.Equals(new Guid()))
			{
				crewMembers = this;
			}
			else
			{
				crewMembers = this.Where(x => x.FlightID.Equals(flightSegmentID)).ToObjectList<CrewMember, CrewMembers>();
			}

			// The flags are applied one after another, so setting both ClearedToBoard and
			// LoggedToCatch leaves nothing. Every branch except no flags drops deleted members.
			if (filter.HasFlag(CrewManifestFilter.IndependentVet))
			{
				crewMembers = crewMembers.Where(x => !x.IsDeleted).ToObjectList<CrewMember, CrewMembers>();
			}
			if (filter.HasFlag(CrewManifestFilter.ClearedToBoard))
			{
				crewMembers = crewMembers.Where(x => !x.IsDeleted && x.IsClearedToBoard).ToObjectList<CrewMember, CrewMembers>();
			}
			if (filter.HasFlag(CrewManifestFilter.LoggedToCatch))
			{
				crewMembers = crewMembers.Where(x => !x.IsDeleted && !x.IsClearedToBoard).ToObjectList<CrewMember, CrewMembers>();
			}

			// The result is always sorted by LastName.
			return crewMembers.OrderBy(x => x.LastName).ToObjectList<CrewMember, CrewMembers>();
		}

		public bool HasCrewMembers(CrewManifestFilter filter, Guid flightSegmentID = new Guid())
		{
			return GetCrewMembers(filter, flightSegmentID).Count > 0;
		}

		public int GetCrewMembersCount(CrewManifestFilter filter, Guid flightSegmentID = new Guid())
		{
			return GetCrewMembers(filter, flightSegmentID).Count;
		}

		/// <summary>
		/// Returns the non-deleted members of this list that have no counterpart in newManifest
		/// under the chosen key. An unrecognised key type returns null.
		/// </summary>
		public CrewMembers GetDeletedCrewMembers(CrewMembers newManifest, CrewRecordReferenceType crewLookupType = CrewRecordReferenceType.PulsarID)
		{
			switch (crewLookupType)
			{
				case CrewRecordReferenceType.PulsarID:
					// An empty MclID on either side never matches, so members with an empty MclID
					// always come back as deleted.
					return this.Where(x => !x.IsDeleted && !newManifest.Any(y => (!x.MclID.Equals(Guid.Empty)) && (!y.MclID.Equals(Guid.Empty)) && x.MclID.Equals(y.MclID))).ToObjectList<CrewMember, CrewMembers>();
				case CrewRecordReferenceType.ExternalID:
					// As with MclID, a null or empty ExternalID never matches. The comparison
					// ignores case.
					return this.Where(x => !x.IsDeleted && !newManifest.Any(y => (!String.IsNullOrEmpty(x.ExternalID)) && (!String.IsNullOrEmpty(y.ExternalID)) && x.ExternalID.Equals(y.ExternalID, StringComparison.OrdinalIgnoreCase))).ToObjectList<CrewMember, CrewMembers>();
				case CrewRecordReferenceType.NameAndDOB:
					return this.Where(x => !x.IsDeleted && !newManifest.Any(y => x.LastName.Equals(y.LastName, StringComparison.OrdinalIgnoreCase) && x.FirstName.Equals(y.FirstName, StringComparison.OrdinalIgnoreCase) && x.DOB.Equals(y.DOB))).ToObjectList<CrewMember, CrewMembers>();
				default:
					return null;
			}
		}

		/// <summary>
		/// These counts include deleted members. The cabin count also includes members whose status
		/// is NotSet.
		/// </summary>
		public int GetCockpitCrewMembersCount()
		{
			return this.Where(x => x.StatusOnBoard == CrewStatusOnBoard.CR1).Count();
		}

		public int GetCabinCrewMembersCount()
		{
			return this.Where(x => x.StatusOnBoard != CrewStatusOnBoard.CR1).Count();
		}

		public int GetCabinMaleCrewMembersCount()
		{
			// Only the exact codes "M" and "F" are counted, without case, and Gender must be
			// non-null here.
			return this.Where(x => (x.StatusOnBoard != CrewStatusOnBoard.CR1) && x.Gender.Equals("M", StringComparison.OrdinalIgnoreCase)).Count();
		}

		public int GetCabinFemaleCrewMembersCount()
		{
			return this.Where(x => (x.StatusOnBoard != CrewStatusOnBoard.CR1) && x.Gender.Equals("F", StringComparison.OrdinalIgnoreCase)).Count();
		}

		public int TotalWeight(WeightType weightType, int averageAdultMaleWeight, int averageAdultFemaleWeight)
		{
			// With average weights, each non-deleted member whose Gender is not "F" gets the male
			// weight. For example, 3 such members and 2 "F" members at 80 and 70 give 240 + 140 =
			// 380.
			if (weightType == WeightType.Average)
			{
				return this.Where(x => !x.IsDeleted && !x.Gender.Equals("F", StringComparison.OrdinalIgnoreCase)).Sum(x => averageAdultMaleWeight)
					 + this.Where(x => !x.IsDeleted && x.Gender.Equals("F", StringComparison.OrdinalIgnoreCase)).Sum(x => averageAdultFemaleWeight);
			}
			// Any other weight type sums each non-deleted member's own Weight.
			return this.Where(x => !x.IsDeleted).Sum(x => x.Weight);
		}

		public CrewMembers GetNotInteractiveVetCrewMembersForCountry(string countryEntity)
		{
			// Reads each member's SecurityTransactions, so call SetSecurityTransactions first.
			return this.Where(x => !x.IsDeleted && !x.SecurityTransactions.HasInteractiveVetTransactionsForCountry(countryEntity)).ToObjectList<CrewMember, CrewMembers>();
		}

		public bool HasNotInteractiveVetCrewMembersForCountry(string countryEntity)
		{
			return GetNotInteractiveVetCrewMembersForCountry(countryEntity).Count > 0;
		}

		public void SetFlightCloseOutSentStatus()
		{
			// Marks every non-deleted, cleared-to-board member across all segments.
			// GetSentOnFlightCloseOutCrewMembers reads these marks.
			GetCrewMembers(CrewManifestFilter.ClearedToBoard).ForEach(x => x.SentOnCloseOut = true);
		}
		
		public CrewMembers GetSentOnFlightCloseOutCrewMembers()
		{
			return this.Where(x => x.SentOnCloseOut).OrderBy(x => x.LastName).ToObjectList<CrewMember, CrewMembers>();
		}
		
		public CrewMembers GetLocalCrewMembers(string flightOrigin)
		{
			// Local excludes deleted members, while the transit list and count below keep them.
			return this.Where(x => !x.IsDeleted && !x.IsTransit(flightOrigin)).OrderBy(x => x.LastName).ToObjectList<CrewMember, CrewMembers>();
		}

		public CrewMembers GetTransitCrewMembers(string flightOrigin)
		{
			return this.Where(x => x.IsTransit(flightOrigin)).OrderBy(x => x.LastName).ToObjectList<CrewMember, CrewMembers>();
		}

		public int TransitRecordsCountByOrigin(string flightOrigin)
		{
			return this.Where(x => x.IsTransit(flightOrigin)).Count();
		}
		
		public string GetEmailAddressesByStatusOnBoard(CrewEmailType emailType)
		{
			var emailAddresses = String.Empty;
			var statusOnBoardAsCrewEmailType = default(CrewEmailType);

			foreach (var crewMember in this)
			{
				if (!crewMember.IsDeleted && !String.IsNullOrEmpty(crewMember.Email))
				{
					// Each member's StatusOnBoard is converted to CrewEmailType and tested against
					// emailType's flags.
					statusOnBoardAsCrewEmailType = crewMember.StatusOnBoard.ToEnum<CrewEmailType>();

					if (emailType.HasFlag(statusOnBoardAsCrewEmailType))
					{
						// Every address is followed by "; ", the last one too. With no matches the
						// result is an empty string.
						emailAddresses += crewMember.Email + "; ";
					}
				}
			}

			return emailAddresses;
		}

		#endregion

		#region public properties

		public List<Guid> CrewMemberIDs
		{
			get
			{
				// Duplicate IDs collapse to one entry, and the order is that of first appearance.
				return this.Select(x => x.ID).Distinct().ToList();
			}
		}

		public List<Guid> FlightIDs
		{
			get
			{
				return this.Select(x => x.FlightID).Distinct().ToList();
			}
		}

		#endregion

		#region public methods

		public void SetSecurityTransactions(CrewMemberSecurityTransactions securityTransactions)
		{
			// A null or empty input leaves each member's existing transactions untouched.
			// Otherwise every member gets only the transactions whose CrewMemberID equals its ID,
			// which may be an empty list.
			if ((securityTransactions != null) && (securityTransactions.Count > 0))
			{
				foreach (var crewMember in this)
				{
					crewMember.SecurityTransactions = securityTransactions.Where(x => x.CrewMemberID.Equals(crewMember.ID)).ToObjectList<CrewMemberSecurityTransaction, CrewMemberSecurityTransactions>();
				}
			}
		}

		#endregion
	}
}
