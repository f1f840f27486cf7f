/*
 * Describes a named SQL Server connection with its login details, a logo, a sort position and the
 * tokens linked to it. Scalar setters go through FormatString and ChangeProperty, and
 * ConnectionString rebuilds a connection string from the four SQL fields on every read. Token
 * links are held twice: TokenIDs keeps the IDs and Tokens keeps the matching objects.
 * DatabaseConnections.SetTokenIDs and SetTokens fill them, in that order.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Summary description for DatabaseConnection.
	/// </summary>
    [Serializable()]
	public class DatabaseConnection : BaseObject
    {
        #region Fields
        private Guid _id;
        private string _connectionName;
        private string _code;
        private string _sqlServer;
        private string _sqlDatabase;
        private string _sqlLogin;
        private string _sqlPassword;
        private byte[] _logo;
        private short _sortOrder;
        /// <summary>
        /// Token IDs linked to this connection. DatabaseConnections.SetTokens picks tokens by these
        /// IDs, so they must be filled first.
        /// </summary>
        private List<Guid> _tokenIDs;
        private Tokens _tokens;

		#endregion

		#region Constructors

        public DatabaseConnection() : base()
		{
			this._id = Guid.Empty;
            _connectionName = string.Empty;
            _code = string.Empty;
            _sqlServer = string.Empty;
            _sqlDatabase = string.Empty;
            _sqlLogin = string.Empty;
            _sqlPassword = string.Empty;
            _logo = null;
            _sortOrder = 1;
            _tokenIDs = new List<Guid>();
            _tokens = new Tokens();
		}
		#endregion

		#region Framework Properties

		/// <summary>
		/// Each of the seven rules only requires a value. The four SQL fields that ConnectionString
		/// is built from must all be non-empty.
		/// </summary>
		protected override List<TORVODEX.Shared.BOs.ValidationRule> CreateValidationRules()
		{
			List<TORVODEX.Shared.BOs.ValidationRule> validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("ConnectionName", "Connection Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidConnectionName)));
            validationRules.Add(new SimpleValidationRule("Code", "Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCode)));
            validationRules.Add(new SimpleValidationRule("SqlServer", "SQL Server is requred", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSqlServer)));
            validationRules.Add(new SimpleValidationRule("SqlDatabase", "SQL Database is requred", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSqlDatabase)));
            validationRules.Add(new SimpleValidationRule("SqlLogin", "SQL Login is requred", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSqlLogin)));
            validationRules.Add(new SimpleValidationRule("SqlPassword", "SQL Password is requred", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidSqlPassword)));
            validationRules.Add(new SimpleValidationRule("Logo", "Logo is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidLogo)));

            return validationRules;
		}
		#endregion

        #region Validation Rules

        public bool IsValidConnectionName()
        {
            return !string.IsNullOrEmpty(_connectionName);
        }

        public bool IsValidCode()
        {
            return !string.IsNullOrEmpty(_code);
        }

        public bool IsValidSqlServer()
        {
            return !string.IsNullOrEmpty(_sqlServer);
        }

        public bool IsValidSqlDatabase()
        {
            return !string.IsNullOrEmpty(_sqlDatabase);
        }

        public bool IsValidSqlLogin()
        {
            return !string.IsNullOrEmpty(_sqlLogin);
        }

        public bool IsValidSqlPassword()
        {
            return !string.IsNullOrEmpty(_sqlPassword);
        }

        public bool IsValidLogo()
        {
            // Only null fails; an empty byte array counts as a logo.
            return (_logo != null);
        }

        #endregion

        #region Public Properties (includes Business Rules)

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public string ConnectionName
        {
            get { return _connectionName; }
            set { ChangeProperty("ConnectionName", ref _connectionName, FormatString(value, false, 50)); }
        }

        public string Code
        {
            get { return _code; }
            set { ChangeProperty("Code", ref _code, FormatString(value, false, 5)); }
        }

        public string SqlServer
        {
            get { return _sqlServer; }
            set { ChangeProperty("SqlServer", ref _sqlServer, FormatString(value, false, 50)); }
        }

        public string SqlDatabase
        {
            get { return _sqlDatabase; }
            set { ChangeProperty("SqlDatabase", ref _sqlDatabase, FormatString(value, false, 30)); }
        }

        public string SqlLogin
        {
            get { return _sqlLogin; }
            set { ChangeProperty("SqlLogin", ref _sqlLogin, FormatString(value, false, 30)); }
        }

        public string SqlPassword
        {
            get { return _sqlPassword; }
            set { ChangeProperty("SqlPassword", ref _sqlPassword, FormatString(value, false, 50)); }
        }

        public string ConnectionString
        {
            get
            {
                // Built from the current fields on each read, with a fixed 10-second timeout. For
                // server S1, database D1, login U1 and password P1 it yields "Data Source=S1;
                // Initial Catalog=D1; User ID=U1; Password=P1; Connection Timeout=10;", which
                // SetDatabaseConnectionElementsFromConnectionString can parse back.
                return string.Format("Data Source={0}; Initial Catalog={1}; User ID={2}; Password={3}; Connection Timeout=10;", _sqlServer, _sqlDatabase, _sqlLogin, _sqlPassword);
            }
        }

        public byte[] Logo
        {
            get { return _logo; }
            set { ChangeProperty("Logo", ref _logo, value); }
        }

        public short SortOrder
        {
            get { return _sortOrder; }
            set { ChangeProperty("SortOrder", ref _sortOrder, value); }
        }


        public List<Guid> TokenIDs
        {
            get { return _tokenIDs; }
            // Replaces the list reference through ChangeProperty, whereas AddTokenIDs and
            // ClearTokenIDs change the current list in place.
            set { ChangeProperty("TokenIDs", ref _tokenIDs, value); }
        }


        public Tokens Tokens
        {
            get
            {
                return _tokens;
            }

            set
            {
                // Assigns the field directly and bypasses ChangeProperty, unlike every other
                // setter in this class.
                _tokens = value;
            }
        }
        #endregion

        #region Methods

        public override string ToString()
        {
            return _connectionName;
        }

        /// <summary>
        /// Replaces rather than appends, because the existing IDs are cleared first. A null
        /// argument leaves the list empty before AddRange throws, and passing TokenIDs itself
        /// leaves it empty.
        /// </summary>
        public void AddTokenIDs(List<Guid> tokenIDs)
        {
            ClearTokenIDs();
            TokenIDs.AddRange(tokenIDs);
        }

        public void ClearTokenIDs()
        {
            TokenIDs.Clear();
        }

        /// <summary>
        /// Splits a connection string back into the four SQL fields. Each key is matched in any
        /// case, and its value is the shortest text up to the next semicolon, so every value, the
        /// password included, must end with ';'. When the pattern does not match, the fields stay
        /// unchanged.
        /// </summary>
        private void SetDatabaseConnectionElementsFromConnectionString(string connectionString)
        {
            Regex connectionStringRegex = new Regex(@"Data\sSource=(?<SqlServer>.+?);\s*Initial\sCatalog=(?<SqlDatabase>.+?);\s*User\sID=(?<SqlLogin>.+?);\s*Password=(?<SqlPassword>.+?);",
                            RegexOptions.Compiled |
                            RegexOptions.CultureInvariant |
                            RegexOptions.IgnoreCase |
                            RegexOptions.IgnorePatternWhitespace |
                            RegexOptions.Multiline);
            var connectionStringMatch = connectionStringRegex.Match(connectionString);

            if (connectionStringMatch.Success)
            {
                // Assigns the fields directly, skipping FormatString and ChangeProperty, so the
                // parsed values are stored exactly as matched.
                _sqlServer = connectionStringMatch.Groups["SqlServer"].ToString();
                _sqlDatabase = connectionStringMatch.Groups["SqlDatabase"].ToString();
                _sqlLogin = connectionStringMatch.Groups["SqlLogin"].ToString();
                _sqlPassword = connectionStringMatch.Groups["SqlPassword"].ToString();
            }
        }
        #endregion
    }
}
