using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of carrier database connection objects.
	/// </summary>
	[Serializable()]
	public class CarrierDatabaseConnections : BaseObjectList<CarrierDatabaseConnection>
	{
        #region Properties

        /// <summary>
        /// Returns a list of distinct database connection Guid IDs.
        /// </summary>
        public List<Guid> DatabaseConnectionIDs
        {
            // A list of connection IDs with each ID once, in the order the IDs first appear.
            get { return this.Select(x => x.DatabaseConnectionID).Distinct().ToList(); }
        }

        #endregion

		#region Object Instance Methods

		/// <summary>
		/// Populates the Carrier Database Connections collection with related child information from the specified Database Connections.
		/// </summary>
		/// <param name="databaseConnections">A DatabaseConnections collection.</param>
		public void SetDatabaseConnections(DatabaseConnections databaseConnections)
		{
			// A null or empty source leaves every entry's DatabaseConnection as it was instead of
			// clearing it.
			if (databaseConnections != null && databaseConnections.Count > 0)
			{
				foreach (CarrierDatabaseConnection cdc in this)
				{
					// Sets the link to null when no connection has the ID. SingleOrNull expects
					// connection IDs to be unique.
					cdc.DatabaseConnection = databaseConnections.SingleOrNull(x => x.ID.Equals(cdc.DatabaseConnectionID));
				}
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public CarrierDatabaseConnections() { }

		#endregion
	}
}
