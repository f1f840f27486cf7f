using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a carrier database connection object.
	/// </summary>
	[Serializable()]
	public class CarrierDatabaseConnection : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public CarrierDatabaseConnection() 
		{
			// Every string starts empty rather than null, so the IsNullOrEmpty checks and callers
			// work on a new object without null tests.
			_carrierCode = string.Empty;
			_carrierPrefix = string.Empty;
			_databaseConnectionID = Guid.Empty;
            // Left null until CarrierDatabaseConnections.SetDatabaseConnections fills it from a
            // loaded DatabaseConnections collection.
            _databaseConnection = null;
			_databaseConnectionName = string.Empty;
            _isPrimary = false;
		}

		/// <summary>
		/// Public overloaded constructor.
		/// </summary>
		/// <param name="carrierCode">A string representing the carrier code.</param>
		/// <param name="databaseConnectionID">A Guid representing an Database Connection ID.</param>
		public CarrierDatabaseConnection(string carrierCode, Guid databaseConnectionID)
			: this() 
		{
			// CarrierCode goes straight to the field here, so the FormatString step in the
			// property setter is not applied and no change is raised.
			_carrierCode = carrierCode;
			_databaseConnectionID = databaseConnectionID;
		}

		#endregion

		#region Rules

		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> _rules = base.CreateValidationRules();

			// The three rules are only presence checks: a nonempty code, a nonempty prefix and a
			// Guid other than Guid.Empty.
			_rules.Add(new SimpleValidationRule("CarrierCode", "Carrier Code is required", IsValidCarrierCode));
			_rules.Add(new SimpleValidationRule("CarrierPrefix", "Carrier Prefix is required", IsValidCarrierPrefix));
			_rules.Add(new SimpleValidationRule("DatabaseConnectionID", "Database Connection is required", IsValidDatabaseConnection));

			return _rules;
		}

		#region IsValidXXX

		/// <summary>
		/// Determines if CarrierCode value is valid.
		/// </summary>
		/// <returns>True if valid; false otherwise.</returns>
		public bool IsValidCarrierCode()
		{
			return !string.IsNullOrEmpty(_carrierCode);
		}

		/// <summary>
		/// Determines if CarrierPrefix value is valid.
		/// </summary>
		/// <returns>True if valid; false otherwise.</returns>
		public bool IsValidCarrierPrefix()
		{
			return !string.IsNullOrEmpty(_carrierPrefix);
		}

		/// <summary>
		/// Determines if DatabaseConnectionID value is valid.
		/// </summary>
		/// <returns>True if valid; false otherwise.</returns>
		public bool IsValidDatabaseConnection()
		{
			return _databaseConnectionID != Guid.Empty;
		}

		#endregion

		#endregion

		#region Properties

		private string _carrierCode;
		public string CarrierCode
		{
			get { return _carrierCode; }
			// FormatString takes the value, a flag and a length; for the code the length is 3.
			set { ChangeProperty<string>("CarrierCode", ref _carrierCode, FormatString(value, true, 3)); }
		}

		private string _carrierPrefix;
		public string CarrierPrefix
		{
			get { return _carrierPrefix; }
			// The same FormatString call is used for the prefix, with a length of 4.
			set { ChangeProperty<string>("CarrierPrefix", ref _carrierPrefix, FormatString(value, true, 4)); }
		}

        private Guid _databaseConnectionID;
        public Guid DatabaseConnectionID
        {
            get { return _databaseConnectionID; }
            set { ChangeProperty<Guid>("DatabaseConnectionID", ref _databaseConnectionID, value); }
        }

        private DatabaseConnection _databaseConnection;
        public DatabaseConnection DatabaseConnection
        {
            get { return _databaseConnection; }
            // A plain assignment that bypasses ChangeProperty, so setting this link raises no
            // property change.
            set { _databaseConnection = value; }
        }

        private string _databaseConnectionName;
        public string DatabaseConnectionName
        {
            get { return _databaseConnectionName; }
            set { ChangeProperty<string>("DatabaseConnectionName", ref _databaseConnectionName, value); }
        }

        private bool _isPrimary;
        public bool IsPrimary
        {
            get { return _isPrimary; }
            set { ChangeProperty<bool>("IsPrimary", ref _isPrimary, value); }
        }

		#endregion
	}
}
