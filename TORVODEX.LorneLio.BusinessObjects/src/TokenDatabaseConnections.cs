using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// TokenDatabaseConnections class
    /// </summary>
    [Serializable]
    public class TokenDatabaseConnections : BaseObjectList<TokenDatabaseConnection>
    {
        #region Public Members
        /// <summary>
        /// Gets TokenIDs for all items in the collection
        /// </summary>
        public List<Guid> TokenIDs
        {
            get
            {
                // Distinct, because one token can appear in many rows.
                return this.Select(x => x.TokenID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Gets DatabaseConnectionIDs for all items in the collection
        /// </summary>
        public List<Guid> DatabaseConnectionIDs
        {
            get
            {
                return this.Select(x => x.DatabaseConnectionID).Distinct().ToList();
            }
        }

        /// <summary>
        /// Method to set Tokens property for each item in the collection
        /// </summary>
        /// <param name="tokens"></param>
        public void SetTokens(Tokens tokens)
        {
            // A null or empty argument leaves existing Token references unchanged. Otherwise each
            // row is reassigned, becoming null where no token has its TokenID.
            if (tokens != null && tokens.Count > 0)
            {
                foreach (TokenDatabaseConnection tokenDatabaseConnection in this)
                {
                    tokenDatabaseConnection.Token = tokens.SingleOrNull(x => x.ID.Equals(tokenDatabaseConnection.TokenID));
                }
            }
        }

        /// <summary>
        /// Method to set DatabaseConnections property for each item in the collection
        /// </summary>
        /// <param name="databaseConnections"></param>
        public void SetDatabaseConnections(DatabaseConnections databaseConnections)
        {
            if (databaseConnections != null && databaseConnections.Count > 0)
            {
                foreach (TokenDatabaseConnection tokenDatabaseConnection in this)
                {
                    // Each row is reassigned, so a row whose ID matches no connection ends with a
                    // null DatabaseConnection.
                    tokenDatabaseConnection.DatabaseConnection = databaseConnections.SingleOrNull(x => x.ID.Equals(tokenDatabaseConnection.DatabaseConnectionID));
                }
            }
        }
        #endregion
    }
}
