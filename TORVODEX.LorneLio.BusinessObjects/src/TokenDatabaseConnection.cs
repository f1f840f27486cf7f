/*
 * Links one token to one database connection and records a last logon time for that pair. Each
 * side is held twice: as a Guid key and as an optional loaded object.
 * TokenDatabaseConnections.SetTokens and SetDatabaseConnections fill the objects by matching the
 * keys. Tokens.SetDatabaseConnectionIDs reads these rows to build each token's
 * DatabaseConnectionIDs list.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// TokenDatabaseConnection class
    /// </summary>
    [Serializable]
    public class TokenDatabaseConnection : BaseObject
    {
        #region Private Fields
        /// <summary>
        /// Matched against Token.ID by TokenDatabaseConnections.SetTokens and
        /// Tokens.SetDatabaseConnectionIDs.
        /// </summary>
        private Guid _tokenID;
        /// <summary>
        /// Stays null until SetTokens assigns it; SetTokens leaves it unchanged when passed a null
        /// or empty list.
        /// </summary>
        private Token _token;
        private Guid _databaseConnectionID;
        private DatabaseConnection _databaseConnection;
        private DateTime? _lastLogonTimestampUTC;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for TokenDatabaseConnection class
        /// </summary>
        public TokenDatabaseConnection()
	    {
            // Guid.Empty marks an unset key, and both object references start null until the
            // collection setters fill them.
            _tokenID = Guid.Empty;
            _token = null;
            _databaseConnectionID = Guid.Empty;
            _databaseConnection = null;
            _lastLogonTimestampUTC = null;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets the TokenID
        /// </summary>
        public Guid TokenID
        {
            get
            {
                return _tokenID;
            }
            set
            {
                // The keys and the timestamp go through ChangeProperty, while the Token and
                // DatabaseConnection setters assign their fields directly.
                ChangeProperty("TokenID", ref _tokenID, value);
            }
        }

        /// <summary>
        /// Gets or sets the Token
        /// </summary>
        public Token Token
        {
            get
            {
                return _token;
            }
            set
            {
                _token = value;
            }
        }

        /// <summary>
        /// Gets or sets the DatabaseConnectionID
        /// </summary>
        public Guid DatabaseConnectionID
        {
            get
            {
                return _databaseConnectionID;
            }
            set
            {
                ChangeProperty("DatabaseConnectionID", ref _databaseConnectionID, value);
            }
        }

        /// <summary>
        /// Gets or sets the DatabaseConnection
        /// </summary>
        public DatabaseConnection DatabaseConnection
        {
            get
            {
                return _databaseConnection;
            }
            set
            {
                _databaseConnection = value;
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
                // Kept per token and connection pair, apart from the Token's own
                // LastLogonTimestampUTC.
                ChangeProperty("LastLogonTimestampUTC", ref _lastLogonTimestampUTC, value);
            }
        }
        #endregion
    }
}
