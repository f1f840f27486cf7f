/*
 * Links one action type to an API interface by the interface's ID and records whether that action
 * has a response to handle. Two rules added to the base rules require a non-empty interface ID and
 * a set action type. ApiInterfaceActions uses ActionID and HasResponse to answer which actions an
 * interface supports.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class ApiInterfaceAction : BaseObject
    {
        #region Class Variables

        private Guid _id;
        private Guid _apiInterfaceID;
        /// <summary>
        /// Despite the ID suffix, this field holds an ApiInterfaceActionType value rather than a
        /// Guid.
        /// </summary>
        private ApiInterfaceActionType _actionID;
        private Boolean _hasResponse;

        #endregion // Class Variables

        #region Constructors

        public ApiInterfaceAction()
            : base()
        {
            // Guid.Empty and NotSet are the unset markers the two validation checks reject, so a
            // new action must get both an interface ID and a type before it validates.
            _id = Guid.Empty;
            _apiInterfaceID = Guid.Empty;
            _actionID = ApiInterfaceActionType.NotSet;
            _hasResponse = false;
        }

        #endregion // Constructors

        #region Overrides

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("ApiInterfaceID", "API Interface is required", IsValidApiInterface));
            // This rule is keyed "Type" although the property is ActionID, so its message is
            // reported under that key.
            rules.Add(new SimpleValidationRule("Type", "Action Type is required", IsValidActionType));
            return rules;
        }

        public Boolean IsValidApiInterface()
        {
            // Only Guid.Empty is rejected; this check does not look at whether the ID points at an
            // existing interface.
            return _apiInterfaceID != Guid.Empty;
        }

        public Boolean IsValidActionType()
        {
            return _actionID != ApiInterfaceActionType.NotSet;
        }

        #endregion // Overrides

        #region Class Properties

        /// <summary>
        /// Gets and sets the API interface action ID.
        /// </summary>
        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        /// <summary>
        /// Gets and sets the API interface ID.
        /// </summary>
        public Guid ApiInterfaceID
        {
            get
            {
                return _apiInterfaceID;
            }
            set
            {
                ChangeProperty("ApiInterfaceID", ref _apiInterfaceID, value);
            }
        }

        /// <summary>
        /// Gets and sets the action type.
        /// </summary>
        public ApiInterfaceActionType ActionID
        {
            get
            {
                return _actionID;
            }
            set
            {
                ChangeProperty("ActionID", ref _actionID, value);
            }
        }

        /// <summary>
        /// Gets and sets whether or not the action has an API interface response.
        /// </summary>
        public Boolean HasResponse
        {
            get
            {
                return _hasResponse;
            }
            set
            {
                // ApiInterfaceActions.HasActionResponse reads this flag, and through it
                // ApiInterfaceResponse decides whether a status needs user action.
                ChangeProperty("HasResponse", ref _hasResponse, value);
            }
        }

        #endregion // Class Properties

        #region Class Methods

        public override string ToString()
        {
            // Prints the interface ID rather than the interface itself, and the action type
            // through GetDescription.
            return $"ID: {ID.ToString()}, Interface ID: {ApiInterfaceID.ToString()}, Action Type: {ActionID.GetDescription()}";
        }

        #endregion // Class Methods
    }
}
