/*
 * Describes one external API connection for a carrier: an interface type, production and test sets
 * of authentication endpoint, endpoint and credentials, and the collection of actions it supports.
 * The validation rules require carrier, type, endpoint, username and password, while the
 * authentication endpoint and all test environment fields stay optional. HasActions and Actions
 * let ApiInterfaces and ApiInterfaceResponse ask which actions the interface handles and whether
 * an action has a response to report.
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
    public class ApiInterface : BaseObject
    {
        #region Class Variables

        private Guid _id;
        private String _carrier;
        private ApiInterfaceType _type;
        private String _authenticationEndpoint;
        private String _endpoint;
        private String _username;
        private String _password;

        /// <summary>
        /// These are the test environment counterparts of the fields above, and no validation rule
        /// or computed property in this class reads them.
        /// </summary>
        private String _testEnvironmentAuthenticationEndpoint;
        private String _testEnvironmentEndpoint;
        private String _testEnvironmentUsername;
        private String _testEnvironmentPassword;
        /// <summary>
        /// Starts as an empty collection in the constructor, but the setter accepts null, which is
        /// why HasActions checks for null.
        /// </summary>
        private ApiInterfaceActions _actions;

        #endregion // Class Variables

        #region Constructors
        
        public ApiInterface()
            : base()
        {
            // Guid.Empty and NotSet mark a fresh interface; IsValidInterfaceType rejects NotSet,
            // while the ID itself is not validated.
            _id = Guid.Empty;
            _carrier = String.Empty;
            _type = ApiInterfaceType.NotSet;
            _authenticationEndpoint = String.Empty;
            _endpoint = String.Empty;
            _username = String.Empty;
            _password = String.Empty;

            _testEnvironmentAuthenticationEndpoint = String.Empty;
            _testEnvironmentEndpoint = String.Empty;
            _testEnvironmentUsername = String.Empty;
            _testEnvironmentPassword = String.Empty;
            // Creating the collection here lets callers add actions to a new object without a null
            // check.
            _actions = new ApiInterfaceActions();
        }

        #endregion // Constructors

        #region Overrides

        protected override List<ValidationRule> CreateValidationRules()
        {
            // Starts from the base class rules and appends one rule per required field, each
            // pairing a property key and message with a parameterless check below.
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("Carrier", "Carrier is required", IsValidCarrier));
            rules.Add(new SimpleValidationRule("Type", "Interface Type is required", IsValidInterfaceType));
            rules.Add(new SimpleValidationRule("Endpoint", "Endpoint is required", IsValidEndpoint));
            rules.Add(new SimpleValidationRule("Username", "Username is required", IsValidUsername));
            // Password is required like the other credentials, but only for production;
            // TestEnvironmentPassword has no rule.
            rules.Add(new SimpleValidationRule("Password", "Password is required", IsValidPassword));
            return rules;
        }

        public Boolean IsValidCarrier()
        {
            // IsNullOrEmpty treats a null carrier and an empty one the same, and whitespace-only
            // text passes this check as written.
            return !String.IsNullOrEmpty(_carrier);
        }

        public Boolean IsValidInterfaceType()
        {
            // NotSet is the constructor's default, so a type must be assigned before the object
            // can validate.
            return _type != ApiInterfaceType.NotSet;
        }

        public Boolean IsValidEndpoint()
        {
            return !String.IsNullOrEmpty(_endpoint);
        }

        public Boolean IsValidUsername()
        {
            return !String.IsNullOrEmpty(_username);
        }

        public Boolean IsValidPassword()
        {
            return !String.IsNullOrEmpty(_password);
        }

        #endregion // Overrides

        #region Class Properties

        /// <summary>
        /// Gets and sets the API Interface ID.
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
        /// Gets and sets the carrier.
        /// </summary>
        public String Carrier
        {
            get
            {
                return _carrier;
            }
            set
            {
                // Every string setter here passes the value through FormatString with the same
                // arguments before ChangeProperty stores it, so validation and
                // HasServiceDefinition see the formatted value.
                ChangeProperty("Carrier", ref _carrier, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the interface type.
        /// </summary>
        public ApiInterfaceType Type
        {
            get
            {
                return _type;
            }
            set
            {
                ChangeProperty("Type", ref _type, value);
            }
        }

        /// <summary>
        /// Gets and sets the authentication endpoint.
        /// </summary>
        public String AuthenticationEndpoint
        {
            get
            {
                return _authenticationEndpoint;
            }
            set
            {
                ChangeProperty("AuthenticationEndpoint", ref _authenticationEndpoint, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the endpoint.
        /// </summary>
        public String Endpoint
        {
            get
            {
                return _endpoint;
            }
            set
            {
                ChangeProperty("Endpoint", ref _endpoint, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the username.
        /// </summary>
        public String Username
        {
            get
            {
                return _username;
            }
            set
            {
                ChangeProperty("Username", ref _username, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the password.
        /// </summary>
        public String Password
        {
            get
            {
                return _password;
            }
            set
            {
                ChangeProperty("Password", ref _password, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the test environment authentication endpoint.
        /// </summary>
        public String TestEnvironmentAuthenticationEndpoint
        {
            get
            {
                return _testEnvironmentAuthenticationEndpoint;
            }
            set
            {
                ChangeProperty("TestEnvironmentAuthenticationEndpoint", ref _testEnvironmentAuthenticationEndpoint, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the test environment endpoint.
        /// </summary>
        public String TestEnvironmentEndpoint
        {
            get
            {
                return _testEnvironmentEndpoint;
            }
            set
            {
                ChangeProperty("TestEnvironmentEndpoint", ref _testEnvironmentEndpoint, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the test environment username.
        /// </summary>
        public String TestEnvironmentUsername
        {
            get
            {
                return _testEnvironmentUsername;
            }
            set
            {
                ChangeProperty("TestEnvironmentUsername", ref _testEnvironmentUsername, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Gets and sets the test environment password.
        /// </summary>
        public String TestEnvironmentPassword
        {
            get
            {
                return _testEnvironmentPassword;
            }
            set
            {
                ChangeProperty("TestEnvironmentPassword", ref _testEnvironmentPassword, FormatString(value, false, 0));
            }
        }

        /// <summary>
        /// Returns whether or not a service definition is set.
        /// </summary>
        public Boolean HasServiceDefinition
        {
            get
            {
                // Checks only the production endpoint, username and password, which are the same
                // three fields the validation rules demand, so any interface that passes those
                // rules reports true; the authentication endpoint and test fields play no part.
                return !String.IsNullOrEmpty(_endpoint) && !String.IsNullOrEmpty(_username) && !String.IsNullOrEmpty(_password);
            }
        }

        /// <summary>
        /// Gets and sets the API interface actions.
        /// </summary>
        public ApiInterfaceActions Actions
        {
            get
            {
                return _actions;
            }
            set
            {
                // This replaces the whole collection reference, so changes made to items inside
                // the existing collection do not pass through this setter.
                ChangeProperty("Actions", ref _actions, value);
            }
        }

        /// <summary>
        /// Returns whether or not the API interface has any actions.
        /// </summary>
        public Boolean HasActions
        {
            get
            {
                // False for both a null and an empty collection, so callers can test this before
                // reading Actions.
                return (_actions != null) && (_actions.Count > 0);
            }
        }
        #endregion // Class Properties

        #region Class Methods

        public override string ToString()
        {
            // The type text comes from the GetDescription extension, and the ID prints as
            // Guid.Empty for an interface not yet given one.
            return $"ID: {ID.ToString()}, Carrier: {Carrier}, Interface Type: {Type.GetDescription()}";
        }

        #endregion // Class Methods
    }
}
