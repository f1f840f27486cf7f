/*
 * Turns a passenger security rule set into plain yes-or-no answers about which passenger details
 * check-in must collect. The parameterless constructor sets every flag false and the destination
 * address condition to None. The rule-set constructor chains to it. When the rule set is not null,
 * it then overwrites each flag with GetPassengerDataRequirement passed through IsTrueNullableBool,
 * and takes the condition from GetDestinationAddressRequirementCondition. After construction the
 * public properties read and write the fields directly, with no validation and no coupling between
 * them.
 */
using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.BusinessObjects {
    /// <summary>
    /// Lists which passenger details check-in asks for. Every flag starts false and the destination
    /// address condition starts at None, so a missing rule set asks for nothing.
    /// </summary>
    [Serializable]
    public class PassengerCheckInRequirements : BaseObject {
        /// <summary>
        /// Each field backs one public property of matching name and holds no other state. A new
        /// requirement therefore needs a field, a default in the parameterless constructor, a read
        /// in the rule-set constructor and a property.
        /// </summary>
        private bool _isPnrRequired;
        private bool _isDobRequired;
        private bool _isGenderRequired;
        private bool _isNationalityRequired;
        private bool _isResidenceRequired;
        private bool _isRoutingAirportsRequired;
        private bool _isClearanceAirportRequired;
        private bool _isTravelDocumentRequired;
        private bool _isDestinationAddressRequired;
        /// <summary>
        /// This is kept apart from the destination address flag, and nothing in this class ties the
        /// condition to whether that flag is true.
        /// </summary>
        private DestinationAddressRequirementType _destinationAddressCondition;
        private bool _isContactDetailsRequired;

        #region constructor

        /// <summary>
        /// Both constructors run this first through the this() chain, so the rule-set constructor
        /// only has to overwrite values, never create them.
        /// </summary>
        public PassengerCheckInRequirements() {
            _isPnrRequired = false;
            _isDobRequired = false;
            _isGenderRequired = false;
            _isNationalityRequired = false;
            _isResidenceRequired = false;
            _isRoutingAirportsRequired = false;
            _isClearanceAirportRequired = false;
            _isTravelDocumentRequired = false;
            _isDestinationAddressRequired = false;
            _destinationAddressCondition = DestinationAddressRequirementType.None;
            _isContactDetailsRequired = false;
        }

        /// <summary>
        /// A null rule set leaves the defaults from the parameterless constructor in place.
        /// </summary>
        public PassengerCheckInRequirements(PassengerSecurityRules securityRules)
            : this() {
            // Every read from the rule set sits inside this guard, so no lookup is attempted when
            // the rule set is null.
            if (securityRules != null) {
                // Required
                _isPnrRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInPnrRequired).IsTrueNullableBool();
                // Each flag reads its own check-in setting from the rule set, and only a value
                // that IsTrueNullableBool accepts sets it.
                _isDobRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInDobRequired).IsTrueNullableBool();
                // Whatever the rule set returns, the stored result is a plain bool. This class
                // therefore cannot tell a requirement that was never set from one set to false,
                // and both read as not required.
                _isGenderRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInGenderRequired).IsTrueNullableBool();
                _isNationalityRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInNationalityRequired).IsTrueNullableBool();
                _isResidenceRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInResidenceRequired).IsTrueNullableBool();
                _isRoutingAirportsRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInRoutingRequired).IsTrueNullableBool();
                _isClearanceAirportRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInClearanceRequired).IsTrueNullableBool();
                _isTravelDocumentRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInTravelDocumentRequired).IsTrueNullableBool();
                // The destination flag is stored here, and its condition is fetched later, after
                // all the flags. Changing one does not change the other.
                _isDestinationAddressRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInDestinationAddressRequired).IsTrueNullableBool();
                _isContactDetailsRequired = securityRules.GetPassengerDataRequirement(x => x.IsCheckInContactDetailsRequired).IsTrueNullableBool();

                // The condition is read separately from the flag, so a maintainer must keep the
                // two consistent when changing either.
                _destinationAddressCondition = securityRules.GetDestinationAddressRequirementCondition(false);
            }
        }

        #endregion

        #region public property

        /// <summary>
        /// The setters write the fields directly, with no change notification and no checks, so a
        /// caller may override any value the rule-set constructor derived.
        /// </summary>
        public bool IsPnrRequired {
            get { return _isPnrRequired; }
            set { _isPnrRequired = value; }
        }

        public bool IsDobRequired {
            get { return _isDobRequired; }
            set { _isDobRequired = value; }
        }

        public bool IsGenderRequired {
            get { return _isGenderRequired; }
            set { _isGenderRequired = value; }
        }

        public bool IsNationalityRequired {
            get { return _isNationalityRequired; }
            set { _isNationalityRequired = value; }
        }

        public bool IsResidenceRequired {
            get { return _isResidenceRequired; }
            set { _isResidenceRequired = value; }
        }

        public bool IsRoutingAirportsRequired {
            get { return _isRoutingAirportsRequired; }
            set { _isRoutingAirportsRequired = value; }
        }

        public bool IsClearanceAirportRequired {
            get { return _isClearanceAirportRequired; }
            set { _isClearanceAirportRequired = value; }
        }

        public bool IsTravelDocumentRequired {
            get { return _isTravelDocumentRequired; }
            set { _isTravelDocumentRequired = value; }
        }

        /// <summary>
        /// Setting this flag leaves DestinationAddressCondition as it is, and setting the condition
        /// leaves this flag as it is.
        /// </summary>
        public bool IsDestinationAddressRequired {
            get { return _isDestinationAddressRequired; }
            set { _isDestinationAddressRequired = value; }
        }

        public DestinationAddressRequirementType DestinationAddressCondition {
            get { return _destinationAddressCondition; }
            set { _destinationAddressCondition = value; }
        }

        /// <summary>
        /// Nothing in the rule-set constructor sets this flag, so it stays false unless a caller
        /// sets it here.
        /// </summary>
        public bool IsContactDetailsRequired {
            get { return _isContactDetailsRequired; }
            set { _isContactDetailsRequired = value; }
        }

        #endregion
    }

}
