using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Token class
    /// </summary>
    [Serializable]
    public class Token : BaseObject
    {
        #region Private Fields
        private Guid _id;
        private Guid _companyID;
        private Company _company;
        private TokenType _tokenType;
        private Guid _roleID;
        private Role _role;
        private bool _isGroupToken;
        private Guid _parentTokenID;
        private string _username;
        private string _password;
        private Guid _autoLoginUserID;
        private string _autoLoginUsername;
        private string _autoLoginPassword;
        private byte[] _logo;
        private string _remarks;
        private bool _isActive;
        private bool _isDeleted;
        private DateTime? _lastLogonTimestampUTC;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;
        private DateTime? _deletedTimestampUTC;
        private List<Guid> _databaseConnectionIDs;
        private DatabaseConnections _databaseConnections;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for Token class
        /// </summary>
        public Token()
        {
            _id = Guid.Empty;
            _companyID = Guid.Empty;
            _company = null;
            _tokenType = TokenType.NotSet;
            _roleID = Guid.Empty;
            _role = null;
            _isGroupToken = false;
            _parentTokenID = Guid.Empty;
            _username = string.Empty;
            _password = string.Empty;
            _autoLoginUserID = Guid.Empty;
            _autoLoginUsername = string.Empty;
            _autoLoginPassword = string.Empty;
            _logo = null;
            _remarks = string.Empty;
            _isActive = false;
            _isDeleted = false;
            _lastLogonTimestampUTC = null;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
            _deletedTimestampUTC = null;
            // The ID list and the connections collection start empty rather than null, so the Add
            // and Clear methods work on a new token.
            _databaseConnectionIDs = new List<Guid>();
            _databaseConnections = new DatabaseConnections();
        }
        #endregion

        #region Validations
        /// <summary>
        /// Create the validation rules
        /// </summary>
        /// <returns></returns>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> result = base.CreateValidationRules();

            // Each rule pairs a property name and a message with a check below, and the rule fails
            // when that check returns false.
            result.Add(new SimpleValidationRule("CompanyID", "Company is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCompany)));
            result.Add(new SimpleValidationRule("TokenType", "Token Type is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidTokenType)));
            result.Add(new SimpleValidationRule("Username", "Username is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidUsername)));

            return result;
        }

        /// <summary>
        /// Delegate to check if CompanyID has value and cannot be empty
        /// </summary>
        /// <returns>true if there is a value and false otherwise</returns>
        public bool IsValidCompany()
        {
            // Guid.Empty is the unset value, so a token passes only with a real company ID.
            return _companyID != Guid.Empty;
        }

        /// <summary>
        /// Delegate to check if TokenType has value and cannot be empty
        /// </summary>
        /// <returns>true if there is a value and false otherwise</returns>
        public bool IsValidTokenType()
        {
            // None is the value the constructor sets, so the type must be chosen explicitly to
            // pass.
            return _tokenType != TokenType.NotSet;
        }

        /// <summary>
        /// Delegate to check if Username has value and cannot be empty
        /// </summary>
        /// <returns>true if there is a value and false otherwise</returns>
        public bool IsValidUsername()
        {
            // Only null and empty fail, so a username made only of spaces passes this check.
            return !string.IsNullOrEmpty(_username);
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets the ID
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
        /// Gets or sets the CompanyID
        /// </summary>
        public Guid CompanyID
        {
            get
            {
                return _companyID;
            }
            set
            {
                ChangeProperty("CompanyID", ref _companyID, value);
            }
        }

        /// <summary>
        /// Gets or sets the Company
        /// </summary>
        public Company Company
        {
            get
            {
                return _company;
            }
            set
            {
                // This is a plain assignment, not ChangeProperty, so setting Company is not
                // change-tracked. Tokens.SetCompanies fills it from CompanyID.
                _company = value;
            }
        }

        /// <summary>
        /// Gets or sets the TokenType
        /// </summary>
        public TokenType TokenType
        {
            get
            {
                return _tokenType;
            }
            set
            {
                ChangeProperty("TokenType", ref _tokenType, value);
            }
        }

        /// <summary>
        /// Gets or sets the Role ID
        /// </summary>
        public Guid RoleID
        {
            get
            {
                return _roleID;
            }
            set
            {
                ChangeProperty("RoleID", ref _roleID, value);
            }
        }

        /// <summary>
        /// Gets or sets the Role
        /// </summary>
        public Role Role
        {
            get
            {
                return _role;
            }
            set
            {
                // This is not change-tracked, and setting it does not update RoleID.
                // Tokens.SetRoles fills it from RoleID.
                _role = value;
            }
        }

        /// <summary>
        /// Gets or sets the IsGroupToken
        /// </summary>
        public bool IsGroupToken
        {
            get
            {
                return _isGroupToken;
            }
            set
            {
                ChangeProperty("IsGroupToken", ref _isGroupToken, value);
            }
        }

        /// <summary>
        /// Gets or sets the ParentTokenID
        /// </summary>
        public Guid ParentTokenID
        {
            get
            {
                return _parentTokenID;
            }
            set
            {
                ChangeProperty("ParentTokenID", ref _parentTokenID, value);
            }
        }

        /// <summary>
        /// Gets or sets the Username
        /// </summary>
        public string Username
        {
            get
            {
                return _username;
            }
            set
            {
                // The value passes through FormatString with a limit of 50 before ChangeProperty
                // compares and stores it. The stored value can therefore differ from the one
                // assigned.
                ChangeProperty("Username", ref _username, FormatString(value, false, 50));
            }
        }

        /// <summary>
        /// Gets or sets the Password
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                ChangeProperty("Password", ref _password, FormatString(value, false, 50));
            }
        }

        /// <summary>
        /// Gets or sets the AutoLoginUserID
        /// </summary>
        public Guid AutoLoginUserID
        {
            get
            {
                return _autoLoginUserID;
            }
            set
            {
                ChangeProperty("AutoLoginUserID", ref _autoLoginUserID, value);
            }
        }

        /// <summary>
        /// Gets or sets the AutoLoginUsername
        /// </summary>
        public string AutoLoginUsername
        {
            get
            {
                return _autoLoginUsername;
            }
            set
            {
                // The auto-login username uses a limit of 20, while the other credential fields
                // use 50.
                ChangeProperty("AutoLoginUsername", ref _autoLoginUsername, FormatString(value, false, 20));
            }
        }

        /// <summary>
        /// Gets or sets the AutoLoginPassword
        /// </summary>
        public string AutoLoginPassword
        {
            get
            {
                return _autoLoginPassword;
            }
            set
            {
                ChangeProperty("AutoLoginPassword", ref _autoLoginPassword, FormatString(value, false, 50));
            }
        }

        /// <summary>
        /// Gets whether the token has LorneLio credentials
        /// </summary>
        public bool HasLorneLioCredentials
        {
            get
            {
                // Both the auto-login username and the password must be non-empty, so either one
                // alone gives false.
                return (!string.IsNullOrEmpty(_autoLoginUsername) && !string.IsNullOrEmpty(_autoLoginPassword));
            }
        }

        /// <summary>
        /// Gets or sets the Logo
        /// </summary>
        public byte[] Logo
        {
            get
            {
                return _logo;
            }
            set
            {
                // Only the array reference goes through ChangeProperty, so changing bytes inside
                // the array bypasses this setter.
                ChangeProperty("Logo", ref _logo, value);
            }
        }

        /// <summary>
        /// Gets or sets the Remarks
        /// </summary>
        public string Remarks
        {
            get
            {
                return _remarks;
            }
            set
            {
                ChangeProperty("Remarks", ref _remarks, FormatString(value, false, 200));
            }
        }

        /// <summary>
        /// Gets or sets IsActive
        /// </summary>
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                ChangeProperty("IsActive", ref _isActive, value);
            }
        }

        /// <summary>
        /// Gets or sets IsDeleted
        /// </summary>
        public bool IsDeleted
        {
            get
            {
                return _isDeleted;
            }
            set
            {
                ChangeProperty("IsDeleted", ref _isDeleted, value);
            }
        }

        /// <summary>
        /// Gets or sets the LastLogonTimestampUTC
        /// </summary>
        public DateTime? LastLogonTimestampUTC
        {
            get
            {
                return _lastLogonTimestampUTC;
            }
            set
            {
                ChangeProperty("LastLogonTimestampUTC", ref _lastLogonTimestampUTC, value);
            }
        }

        /// <summary>
        /// Gets or sets the CreatedBy
        /// </summary>
        public string CreatedBy
        {
            get
            {
                return _createdBy;
            }
            set
            {
                ChangeProperty("CreatedBy", ref _createdBy, value);
            }
        }

        /// <summary>
        /// Gets or sets the CreatedTimestampUTC
        /// </summary>
        public DateTime? CreatedTimestampUTC
        {
            get
            {
                return _createdTimestampUTC;
            }
            set
            {
                ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value);
            }
        }

        /// <summary>
        /// Gets or sets the UpdatedBy
        /// </summary>
        public string UpdatedBy
        {
            get
            {
                return _updatedBy;
            }
            set
            {
                ChangeProperty("UpdatedBy", ref _updatedBy, value);
            }
        }

        /// <summary>
        /// Gets or sets the UpdatedTimestampUTC
        /// </summary>
        public DateTime? UpdatedTimestampUTC
        {
            get
            {
                return _updatedTimestampUTC;
            }
            set
            {
                ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value);
            }
        }

        /// <summary>
        /// Gets or sets the DeletedTimestampUTC
        /// </summary>
        public DateTime? DeletedTimestampUTC
        {
            get
            {
                return _deletedTimestampUTC;
            }
            set
            {
                ChangeProperty("DeletedTimestampUTC", ref _deletedTimestampUTC, value);
            }
        }

        /// <summary>
        /// Gets or sets the DatabaseConnectionIDs
        /// </summary>
        public List<Guid> DatabaseConnectionIDs
        {
            get
            {
                return _databaseConnectionIDs;
            }
            set
            {
                // Replacing the list goes through ChangeProperty, but Add and Clear on the list
                // itself do not.
                ChangeProperty<List<Guid>>("DatabaseConnectionIDs", ref _databaseConnectionIDs, value);
            }
        }

        /// <summary>
        /// Gets or sets the DatabaseConnections
        /// </summary>
        public DatabaseConnections DatabaseConnections
        {
            get
            {
                return _databaseConnections;
            }
            set
            {
                // This is a plain assignment and accepts null, which HasDatabaseConnections treats
                // as having no connections.
                _databaseConnections = value;
            }
        }

        /// <summary>
        /// Returns whether the token has any database connection
        /// </summary>
        public bool HasDatabaseConnections
        {
            get
            {
                return (_databaseConnections != null && _databaseConnections.Count > 0);
            }
        }

        /// <summary>
        /// Gets a string representation of the object
        /// e.g. used in ComboBox displays
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Display text is the username, which is empty on a new token.
            return _username;
        }

        /// <summary>
        /// Method to add DatabaseConnectionIDs, clearing existing if necessary
        /// </summary>
        public void AddDatabaseConnectionIDs(List<Guid> databaseConnectionIDs, bool isClearExisting = true)
        {
            // With the default true, the given IDs replace the current ones; with false, they are
            // merged in.
            if (isClearExisting)
            {
                ClearDatabaseConnectionIDs();
            }

            // The argument is enumerated directly, so it must not be null. IDs already present or
            // repeated in the input are skipped. Example: existing {A} and input {A, B, B} with
            // isClearExisting false gives {A, B}.
            foreach (Guid databaseConnectionID in databaseConnectionIDs)
            {
                if (!DatabaseConnectionIDs.Contains(databaseConnectionID))
                    DatabaseConnectionIDs.Add(databaseConnectionID);
            }
        }

        /// <summary>
        /// Method to add DatabaseConnections, clearing existing if necessary
        /// </summary>
        public void AddDatabaseConnections(DatabaseConnections databaseConnections, bool isClearExisting = true)
        {
            // Both lists are cleared together so that IDs and connections start out in step.
            if (isClearExisting)
            {
                ClearDatabaseConnectionIDs();
                ClearDatabaseConnections();
            }

            foreach (DatabaseConnection databaseConnection in databaseConnections)
            {
                // Duplicates are judged by ConnectionName with a case-sensitive Equals, not by ID.
                // A second connection with the same name is skipped, and its ID is skipped with
                // it.
                if (!DatabaseConnections.Any(x => x.ConnectionName.Equals(databaseConnection.ConnectionName)))
                {
                    // The ID and the connection are added together so the two lists grow in step.
                    DatabaseConnectionIDs.Add(databaseConnection.ID);
                    DatabaseConnections.Add(databaseConnection);
                }
            }
        }

        /// <summary>
        /// Method to clear existing DatabaseConnectionIDs
        /// </summary>
        public void ClearDatabaseConnectionIDs()
        {
            // This clears whatever list was last assigned through the property, and it throws if
            // that list is null.
            DatabaseConnectionIDs.Clear();
        }

        /// <summary>
        /// Method to clear existing DatabaseConnections
        /// </summary>
        public void ClearDatabaseConnections()
        {
            DatabaseConnections.Clear();
        }
        #endregion
    }
}
