using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Class which encapsulates a list of Token objects
    /// </summary>
    [Serializable]
    public class Tokens : BaseObjectList<Token>
    {
        #region Public Members
        /// <summary>
        /// Returns whether any of the tokens has a database connection
        /// </summary>
        public bool HasDatabaseConnections
        {
            get
            {
                // Returns false on an empty collection.
                return this.Any(x => x.HasDatabaseConnections);
            }
        }

        /// <summary>
        /// Gets a distinct list of database connections
        /// </summary>
        public DatabaseConnections DatabaseConnections
        {
            get
            {
                // Distinct relies on DatabaseConnection's equality, so whether two tokens' entries
                // for one connection collapse depends on that type.
                return this.Where(x => x.DatabaseConnections != null).SelectMany(x => x.DatabaseConnections).Distinct().ToObjectList<DatabaseConnection, DatabaseConnections>();
            }
        }

        /// <summary>
        /// Method to add the Token object to the collection
        /// </summary>
        /// <param name="token">Token</param>
        public void AddToken(Token token)
        {
            Add(token);
        }

        /// <summary>
        /// Method to get a Token base on username
        /// </summary>
        /// <param name="username">string</param>
        /// <returns>Token</returns>
        public Token GetTokenByUsername(string username)
        {
            // The match ignores case, and the first match is returned, or null when none matches.
            // A token with a null Username throws here.
            return this.FirstOrDefault(x => x.Username.Equals(username, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Method to get tokens matching specified type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Tokens GetTokensByType(TokenType type)
        {
            // The result is a new collection sorted by username, but it holds the same Token
            // instances.
            return this.Where(x => x.TokenType == type).OrderBy(x => x.Username).ToObjectList<Token, Tokens>();
        }

        /// <summary>
        /// Method to get tokens with a specified database connection
        /// </summary>
        /// <param name="databaseConnectionID"></param>
        /// <returns></returns>
        public Tokens GetTokensByDatabaseConnectionID(Guid databaseConnectionID)
        {
            // Tokens with a null ID list are skipped instead of throwing.
            return this.Where(x => x.DatabaseConnectionIDs != null && x.DatabaseConnectionIDs.Contains(databaseConnectionID)).OrderBy(x => x.Username).ToObjectList<Token, Tokens>();
        }

        /// <summary>
        /// Gets TokenIDs for all items in the collection
        /// </summary>
        public List<Guid> TokenIDs
        {
            get
            {
                // Distinct, so several unsaved tokens contribute Guid.Empty only once.
                return this.Select(x => x.ID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets RoleIDs for all items in the collection
        /// </summary>
        public List<Guid> RoleIDs
        {
            get
            {
                return this.Select(x => x.RoleID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets CompanyIDs for all items in the collection
        /// </summary>
        public List<Guid> CompanyIDs
        {
            get
            {
                return this.Select(x => x.CompanyID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets DatabaseConnectionIDs for all items in the collection
        /// </summary>
        public List<Guid> DatabaseConnectionIDs
        {
            get
            {
                return this.Where(x => x.DatabaseConnectionIDs != null).SelectMany(x => x.DatabaseConnectionIDs).Distinct().ToList();
            }
        }
                
        /// <summary>
        /// Method to set Roles property for each Token item in the collection
        /// </summary>
        /// <param name="roles"></param>
        public void SetRoles(Roles roles)
        {
            // A null or empty roles collection leaves every token's Role untouched. Otherwise each
            // token's Role is reassigned, becoming null where no role has the token's RoleID.
            if (roles != null && roles.Count > 0)
            {
                foreach (Token token in this)
                {
                    token.Role = roles.SingleOrNull(x => x.ID.Equals(token.RoleID));
                }
            }
        }

        /// <summary>
        /// Method to set Companies property for each Token item in the collection
        /// </summary>
        /// <param name="companies"></param>
        public void SetCompanies(Companies companies)
        {
            if (companies != null && companies.Count > 0)
            {
                foreach (Token token in this)
                {
                    // Each token is reassigned, so a token whose CompanyID matches no company ends
                    // with a null Company.
                    token.Company = companies.SingleOrNull(x => x.ID.Equals(token.CompanyID));
                }
            }
        }

        /// <summary>
        /// Method to set the DatabaseConnectionIDs property for each item in the collection
        /// </summary>
        public void SetDatabaseConnectionIDs(TokenDatabaseConnections tokenDatabaseConnections)
        {
            // A null or empty argument leaves all ID lists unchanged.
            if (tokenDatabaseConnections != null && tokenDatabaseConnections.Count > 0)
            {
                foreach (Token token in this)
                {
                    // Only rows for this token are kept, with duplicate IDs removed. A token with
                    // no rows gets an empty list that replaces what it had.
                    token.DatabaseConnectionIDs = tokenDatabaseConnections.Where(x => token.ID.Equals(x.TokenID)).Select(x => x.DatabaseConnectionID).Distinct().ToList();
                }
            }
        }

        /// <summary>
        /// Method to set the DatabaseConnections property for each item in the collection
        /// </summary>
        public void SetDatabaseConnections(DatabaseConnections databaseConnections)
        {
            // Matching uses each token's ID list, so SetDatabaseConnectionIDs must run first.
            if (databaseConnections != null && databaseConnections.Count > 0)
            {
                foreach (Token token in this)
                {
                    // A token with a null ID list gets an empty collection here.
                    token.DatabaseConnections = databaseConnections.Where(x => token.DatabaseConnectionIDs != null &&
                        token.DatabaseConnectionIDs.Contains(x.ID)).ToObjectList<DatabaseConnection, DatabaseConnections>();
                }
            }
        }
        #endregion
    }
}
