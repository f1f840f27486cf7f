/*
 * Keeps a list of DatabaseConnection objects, with lookups by name and token and two loaders that
 * attach token data. SetTokenIDs must run before SetTokens, because SetTokens picks each
 * connection's tokens using the IDs that SetTokenIDs stores.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Summary description for DatabaseConnections.
    /// </summary>
    [Serializable()]
	public class DatabaseConnections : BaseObjectList<DatabaseConnection>
    {
		#region Constructors

        public DatabaseConnections() : base()
		{
		}
		#endregion

		#region Framework Properties

		#endregion

		#region Methods

        public void AddDatabaseConnection(DatabaseConnection databaseConnection)
        {
            // No null or duplicate check is made, so the same connection can be added more than
            // once.
            Add(databaseConnection);
        }

        public DatabaseConnection GetDatabaseConnectionByConnectionName(string connectionName)
        {
            // Returns the first match ignoring case, or null when none matches.
            return this.FirstOrDefault(x => x.ConnectionName.Equals(connectionName, StringComparison.OrdinalIgnoreCase));
        }

        public DatabaseConnections GetDatabaseConnectionsByTokenID(Guid tokenID)
        {
            // Connections whose TokenIDs list is null are skipped, and the result is sorted by
            // connection name.
            return this.Where(x => ((x.TokenIDs != null) && (x.TokenIDs.Contains(tokenID)))).OrderBy(x => x.ConnectionName).ToObjectList<DatabaseConnection, DatabaseConnections>();
        }

        public List<string> GetDatabaseConnectionNames()
        {
            return this.Select(x => x.ConnectionName).ToList();
        }

        public List<string> GetDatabaseNames()
        {
            return this.Select(x => x.SqlDatabase).ToList();
        }

        #endregion

        #region Public Properties

        public List<Guid> DatabaseConnectionIDs
        {
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        public List<Guid> TokenIDs
        {
            // Union of all token IDs across the connections, with each ID listed once.
            get { return this.SelectMany(x => x.TokenIDs).Distinct().ToList(); }
        }

        #endregion

        #region Data Loaders

        public void SetTokenIDs(TokenDatabaseConnections tokenDatabaseConnections)
        {
            // A null or empty link list leaves every connection's TokenIDs as it was instead of
            // clearing them.
            if ((tokenDatabaseConnections != null) && (tokenDatabaseConnections.Count > 0))
            {
                foreach (DatabaseConnection databaseConnection in this)
                {
                    // Each connection gets a new list of the token IDs linked to its own ID, and a
                    // connection with no links gets an empty list.
                    databaseConnection.TokenIDs = tokenDatabaseConnections.Where(x => ((databaseConnection.ID.Equals(x.DatabaseConnectionID)))).Select(x => x.TokenID).Distinct().ToList();
                }
            }
        }

        public void SetTokens(Tokens tokens)
        {
            // A null or empty token list leaves each connection's Tokens unchanged. Otherwise each
            // connection gets only the tokens whose ID appears in its TokenIDs.
            if ((tokens != null) && (tokens.Count > 0))
            {
                foreach (DatabaseConnection databaseConnection in this)
                {
                    databaseConnection.Tokens = tokens.Where(x => ((databaseConnection.TokenIDs != null) && ((databaseConnection.TokenIDs.Contains(x.ID))))).ToObjectList<Token, Tokens>();
                }
            }
        }
        #endregion
    }
}
