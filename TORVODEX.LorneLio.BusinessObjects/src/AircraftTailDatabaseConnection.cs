/*
 * Links one aircraft tail to one database connection by their IDs, with optional references to the
 * full objects and separately stored display strings. Validation requires both IDs to be
 * non-empty. The AircraftTailDatabaseConnections list reports the distinct IDs on each side and,
 * through its two Set methods, attaches the matching tail and connection objects to each link.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftTailDatabaseConnection : BaseObject
    {
        private Guid _aircraftTailID;
        private AircraftTail _aircraftTail;
        /// <summary>
        /// The tail number and connection name live in their own fields and are not read from the
        /// attached AircraftTail or DatabaseConnection, so they have to be set separately.
        /// </summary>
        private string _aircraftTailNo;
        private Guid _databaseConnectionID;
        private DatabaseConnection _databaseConnection;
        private string _databaseConnectionName;

        public AircraftTailDatabaseConnection()
            : base()
        {
            _aircraftTailID = Guid.Empty;
            _aircraftTail = null;
            _aircraftTailNo = string.Empty;
            _databaseConnectionID = Guid.Empty;
            _databaseConnection = null;
            _databaseConnectionName = string.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every other field gets its default
        /// before the two IDs are stored.
        /// </summary>
        public AircraftTailDatabaseConnection(Guid aircraftTailID, Guid databaseConnectionID)
            : this()
        {
            _aircraftTailID = aircraftTailID;
            _databaseConnectionID = databaseConnectionID;
        }

        /// <summary>
        /// Adds two rules to those from the base class; each pairs a property name and message with
        /// one of the check methods below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule(nameof(AircraftTailID), "Aircraft Tail is required", IsValidAircraftTail));
            rules.Add(new SimpleValidationRule(nameof(DatabaseConnectionID), "Database Connection is required", IsValidDatabaseConnection));
            return rules;
        }

        public bool IsValidAircraftTail()
        {
            // Guid.Empty counts as no tail, so a link made by the parameterless constructor fails
            // this rule until AircraftTailID is set.
            return _aircraftTailID != Guid.Empty;
        }

        public bool IsValidDatabaseConnection()
        {
            return _databaseConnectionID != Guid.Empty;
        }

        public Guid AircraftTailID
        {
            get { return _aircraftTailID; }
            set { ChangeProperty(nameof(AircraftTailID), ref _aircraftTailID, value); }
        }

        public AircraftTail AircraftTail
        {
            get { return _aircraftTail; }
            // Plain assignment, not ChangeProperty, as for DatabaseConnection; setting the object
            // does not change AircraftTailID.
            set { _aircraftTail = value; }
        }

        public string AircraftTailNo
        {
            get { return _aircraftTailNo; }
            set { ChangeProperty(nameof(AircraftTailNo), ref _aircraftTailNo, value); }
        }

        public Guid DatabaseConnectionID
        {
            get { return _databaseConnectionID; }
            set { ChangeProperty(nameof(DatabaseConnectionID), ref _databaseConnectionID, value); }
        }

        public DatabaseConnection DatabaseConnection
        {
            get { return _databaseConnection; }
            set { _databaseConnection = value; }
        }

        public string DatabaseConnectionName
        {
            get { return _databaseConnectionName; }
            set { ChangeProperty(nameof(DatabaseConnectionName), ref _databaseConnectionName, value); }
        }
    }

    [Serializable]
    public class AircraftTailDatabaseConnections : BaseObjectList<AircraftTailDatabaseConnection>
    {
        public AircraftTailDatabaseConnections()
        {
        }

        public List<Guid> AircraftTailIDs
        {
            // Distinct IDs, so a tail linked to several connections appears once.
            get { return this.Select((x) => x.AircraftTailID).Distinct().ToList(); }
        }

        public List<Guid> DatabaseConnectionIDs
        {
            get { return this.Select((x) => x.DatabaseConnectionID).Distinct().ToList(); }
        }

        public void SetAircraftTails(AircraftTails aircraftTails)
        {
            // Every link's AircraftTail is overwritten with the lookup result for its
            // AircraftTailID; a null or empty argument leaves the links untouched.
            if (aircraftTails != null && aircraftTails.Count > 0)
            {
                foreach (AircraftTailDatabaseConnection aircraftTailDatabaseConnection in this)
                {
                    aircraftTailDatabaseConnection.AircraftTail = aircraftTails.SingleOrNull((x) => x.ID.Equals(aircraftTailDatabaseConnection.AircraftTailID));
                }
            }
        }

        public void SetDatabaseConnections(DatabaseConnections databaseConnections)
        {
            // Same pattern as SetAircraftTails, matched on DatabaseConnectionID.
            if (databaseConnections != null && databaseConnections.Count > 0)
            {
                foreach (AircraftTailDatabaseConnection aircraftTailDatabaseConnection in this)
                {
                    aircraftTailDatabaseConnection.DatabaseConnection = databaseConnections.SingleOrNull((x) => x.ID.Equals(aircraftTailDatabaseConnection.DatabaseConnectionID));
                }
            }
        }
    }
}
