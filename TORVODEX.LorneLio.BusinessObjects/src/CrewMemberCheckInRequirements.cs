/*
 * Turns a crew-member security rule set into a flat set of check-in requirements. Each flag is
 * read through GetCrewMemberDataRequirement with a selector for one check-in setting, and it is
 * kept only when that setting is true. The destination address condition is taken whole from the
 * rules. After construction the object holds no link to the rules, so later rule changes are not
 * seen, and every value can be overwritten through its plain property. Only the destination
 * address carries a condition; home address has a flag alone.
 */
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Which crew details check-in requires. Every requirement is off unless the security rules
	/// switch it on.
	/// </summary>
	[Serializable]
	public class CrewMemberCheckInRequirements : BaseObject
	{
		#region private fields

		/// <summary>
		/// Plain bool rather than bool?, so a requirement the rules leave unspecified and one they
		/// set to false both end up as false here.
		/// </summary>
		private bool _isStatusOnBoardRequired;
		private bool _isDobRequired;
		private bool _isGenderRequired;
		private bool _isNationalityRequired;
		private bool _isResidenceRequired;
		private bool _isRoutingAirportsRequired;
		private bool _isClearanceAirportRequired;
		private bool _isTravelDocumentRequired;
		private bool _isHomeAddressRequired;
		private bool _isDestinationAddressRequired;
		/// <summary>
		/// The only requirement that is not a flag; it is set from the rules without looking at
		/// _isDestinationAddressRequired, so the flag can be false while a condition is set, or
		/// true while the condition is None.
		/// </summary>
		private DestinationAddressRequirementType _destinationAddressCondition;
		private bool _isBirthPlaceRequired;
		private bool _isContactDetailsRequired;
		#endregion

		#region constructors

		public CrewMemberCheckInRequirements()
		{
			// New crew member check in requirements will default to no requirements being performed.
			_isStatusOnBoardRequired = false;
			_isDobRequired = false;
			_isGenderRequired = false;
			_isNationalityRequired = false;
			_isResidenceRequired = false;
			_isRoutingAirportsRequired = false;
			_isClearanceAirportRequired = false;
			_isTravelDocumentRequired = false;
			_isHomeAddressRequired = false;
			_isDestinationAddressRequired = false;
			_destinationAddressCondition = DestinationAddressRequirementType.None;
			_isBirthPlaceRequired = false;
			_isContactDetailsRequired = false;
		}

		/// <summary>
		/// A null rule set leaves every field at its default, which is false and None, the same as
		/// the parameterless constructor.
		/// </summary>
		public CrewMemberCheckInRequirements(CrewMemberSecurityRules securityRules)
		{
			if (securityRules != null)
			{
				// IsTrueNullableBool makes a requirement count only when the rules give true, so a
				// null result from the rules means not required.
				_isStatusOnBoardRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInStatusOnBoardRequired).IsTrueNullableBool();
				// Each line is an independent read of one check-in setting, so the order of these
				// assignments has no effect on the result.
				_isDobRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInDobRequired).IsTrueNullableBool();
				_isGenderRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInGenderRequired).IsTrueNullableBool();
				_isNationalityRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInNationalityRequired).IsTrueNullableBool();
				_isResidenceRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInResidenceRequired).IsTrueNullableBool();
				_isRoutingAirportsRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInRoutingRequired).IsTrueNullableBool();
				_isClearanceAirportRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInClearanceRequired).IsTrueNullableBool();
				_isTravelDocumentRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInTravelDocumentRequired).IsTrueNullableBool();
				_isHomeAddressRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInHomeAddressRequired).IsTrueNullableBool();
				_isDestinationAddressRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInDestinationAddressRequired).IsTrueNullableBool();
				// The destination condition is read separately from the
				// IsDestinationAddressRequired flag above, so each can be set independently.
				_destinationAddressCondition = securityRules.GetDestinationAddressRequirementCondition(false);
				_isContactDetailsRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInContactDetailsRequired).IsTrueNullableBool();
				_isBirthPlaceRequired = securityRules.GetCrewMemberDataRequirement(x => x.IsCheckInBirthPlaceRequired).IsTrueNullableBool();
			}
		}

		#endregion

		#region public properties

		/// <summary>
		/// The setters store the value directly, with no validation or change notification, so a
		/// caller can switch a requirement on or off after it was built from the rules.
		/// </summary>
		public bool IsStatusOnBoardRequired
		{
			get { return _isStatusOnBoardRequired; }
			set { _isStatusOnBoardRequired = value; }
		}

		public bool IsDobRequired
		{
			get { return _isDobRequired; }
			set { _isDobRequired = value; }
		}

		public bool IsGenderRequired
		{
			get { return _isGenderRequired; }
			set { _isGenderRequired = value; }
		}

		public bool IsNationalityRequired
		{
			get { return _isNationalityRequired; }
			set { _isNationalityRequired = value; }
		}

		public bool IsResidenceRequired
		{
			get { return _isResidenceRequired; }
			set { _isResidenceRequired = value; }
		}

		public bool IsRoutingAirportsRequired
		{
			get { return _isRoutingAirportsRequired; }
			set { _isRoutingAirportsRequired = value; }
		}

		public bool IsClearanceAirportRequired
		{
			get { return _isClearanceAirportRequired; }
			set { _isClearanceAirportRequired = value; }
		}

		public bool IsTravelDocumentRequired
		{
			get { return _isTravelDocumentRequired; }
			set { _isTravelDocumentRequired = value; }
		}

		public bool IsHomeAddressRequired
		{
			get { return _isHomeAddressRequired; }
			set { _isHomeAddressRequired = value; }
		}

		public bool IsDestinationAddressRequired
		{
			get { return _isDestinationAddressRequired; }
			set { _isDestinationAddressRequired = value; }
		}

		/// <summary>
		/// Setting this does not touch IsDestinationAddressRequired, and setting that flag does not
		/// touch this; callers that need both must set both.
		/// </summary>
		public DestinationAddressRequirementType DestinationAddressCondition
		{
			get { return _destinationAddressCondition; }
			set { _destinationAddressCondition = value; }
		}

		public bool IsBirthPlaceRequired
		{
			get { return _isBirthPlaceRequired; }
			set { _isBirthPlaceRequired = value; }
		}

		/// <summary>
		/// Read from the single IsCheckInContactDetailsRequired setting of the rules; this class
		/// has no separate phone or email flags.
		/// </summary>
		public bool IsContactDetailsRequired
		{
			get { return _isContactDetailsRequired; }
			set { _isContactDetailsRequired = value; }
		}

		#endregion
	}
}
