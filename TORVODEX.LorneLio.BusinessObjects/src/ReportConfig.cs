/*
 * Holds one report's delivery settings and checks them through validation rules that the base
 * class obtains from CreateValidationRules. The recipient choices live in a single flags field.
 * The five IsEmailTo booleans read that field with HasFlag and write it back through the
 * RecipientOption setter, so every recipient change goes through one ChangeProperty call. The
 * validators read the private fields directly, so each run sees the current state. Free-text
 * addresses are checked for presence together with the flags and, separately, for format.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// A report entry inside a package, linked by PackageID. ReportName is derived from ReportType
	/// and has no backing field.
	/// </summary>
	[Serializable]
	public class ReportConfig : BaseObject
	{
		#region Private Vars

		private Guid _id = Guid.Empty;
        private Guid _packageID = Guid.Empty;
        private ReportType _reportType = ReportType.NotSet;    
        /// <summary>
        /// Bit flags combined from ReportRecipientOption members; None means no recipient group is
        /// selected.
        /// </summary>
        private ReportRecipientOption _recipientOption = ReportRecipientOption.None;
        private CrewEmailType _emailCrewType = CrewEmailType.Standard;
        /// <summary>
        /// Free-text address list. Empty passes the format rule but counts as no recipient for
        /// IsValidRecipients.
        /// </summary>
        private string _recipientAddresses = string.Empty;
        #endregion
		
		public ReportConfig()
		{
		}		

        /// <summary>
        /// Extends the inherited rule list. Each rule pairs a property name and a message with a
        /// parameterless check. The same IsValidRecipients check is registered under all five
        /// IsEmailTo names and RecipientAddresses.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            var validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("ReportType", "Report is required", IsValidReportType));
            validationRules.Add(new SimpleValidationRule("IsEmailToHQ", "At least one recipient is required", IsValidRecipients));
            validationRules.Add(new SimpleValidationRule("IsEmailToCustomer", "At least one recipient is required", IsValidRecipients));
            validationRules.Add(new SimpleValidationRule("IsEmailToCrew", "At least one recipient is required", IsValidRecipients));
            validationRules.Add(new SimpleValidationRule("IsEmailToOriginAirport", "At least one recipient is required", IsValidRecipients));
            validationRules.Add(new SimpleValidationRule("IsEmailToDestinationAirport", "At least one recipient is required", IsValidRecipients));
            validationRules.Add(new SimpleValidationRule("EmailCrewType", "Crew Type needs to be specified", IsValidCrewType));
            // "RecipientAddresses" has two rules, one for presence and one for format.
            validationRules.Add(new SimpleValidationRule("RecipientAddresses", "At least one recipient is required", IsValidRecipients));
            validationRules.Add(new SimpleValidationRule("RecipientAddresses", "E-mail Address is invalid", IsValidEmailAddress));
            return validationRules;
        }

        public bool IsValidReportType()
        {
            return (_reportType != ReportType.NotSet);
        }

        public bool IsValidRecipients()
        {
            return (_recipientOption != ReportRecipientOption.None || !String.IsNullOrEmpty(_recipientAddresses));
        }

        public bool IsValidCrewType()
        {
            // Constrains the crew type only when the Crew flag is on. Crew set with
            // CrewEmailType.None fails; with Crew cleared, any crew type passes.
            return (!_recipientOption.HasFlag(ReportRecipientOption.Crew) || _emailCrewType != CrewEmailType.None );
        }

        public bool IsValidEmailAddress()
        {
            string isValidEmailAddressPattern =
                @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;, ]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$";

            // Regex.IsMatch throws ArgumentNullException on null input, so this check assumes
            // RecipientAddresses holds a string.
            return Regex.IsMatch(_recipientAddresses, isValidEmailAddressPattern);
        }

		#region Public Properties
		
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

        public Guid PackageID
        {
            get { return _packageID; }
            set { ChangeProperty<Guid>("PackageID", ref _packageID, value); }
        }

        public ReportType ReportType
        {
            get { return _reportType; }
            set { ChangeProperty<ReportType>("ReportType", ref _reportType, value); }
        }

        public string ReportName
        {
            // Read-only text taken from the enum through EnumExtension.GetDescription. It follows
            // ReportType on every read.
            get { return EnumExtension.GetDescription(_reportType); }
        }

        public ReportRecipientOption RecipientOption
        {
            get { return _recipientOption; }
            set { ChangeProperty<ReportRecipientOption>("RecipientOption", ref _recipientOption, value); }
        }

        public bool IsEmailToHQ
        {
            // Each IsEmailTo setter passes the current RecipientOption, its own flag and the bool
            // to SetFlag. It assigns the result through the RecipientOption setter, so the change
            // is recorded under the name RecipientOption, not this property's name.
            get { return _recipientOption.HasFlag(ReportRecipientOption.HQ); }
            set { RecipientOption = RecipientOption.SetFlag(ReportRecipientOption.HQ, value); }
        }

        public bool IsEmailToCustomer
        {
            get { return _recipientOption.HasFlag(ReportRecipientOption.Customer); }
            set { RecipientOption = RecipientOption.SetFlag(ReportRecipientOption.Customer, value); }
        }

        public bool IsEmailToCrew
        {
            get { return _recipientOption.HasFlag(ReportRecipientOption.Crew); }
            set { RecipientOption = RecipientOption.SetFlag(ReportRecipientOption.Crew, value); }
        }

        public CrewEmailType EmailCrewType
        {
            get { return _emailCrewType; }
            set { ChangeProperty<CrewEmailType>("EmailCrewType", ref _emailCrewType, value); }
        }

        public bool IsEmailToOriginAirport
        {
            get { return _recipientOption.HasFlag(ReportRecipientOption.OriginAirport); }
            set { RecipientOption = RecipientOption.SetFlag(ReportRecipientOption.OriginAirport, value); }
        }

        public bool IsEmailToDestinationAirport
        {
            get { return _recipientOption.HasFlag(ReportRecipientOption.DestinationAirport); }
            set { RecipientOption = RecipientOption.SetFlag(ReportRecipientOption.DestinationAirport, value); }
        }

        public string RecipientAddresses
        {
            get { return _recipientAddresses; }
            set { ChangeProperty<string>("RecipientAddresses", ref _recipientAddresses, value); }
        }
        #endregion

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
		{
			// Only the package ID and report type appear; recipients are left out.
			return String.Format("Package ID: {0}, Report Type: {1}", _packageID.ToString(), _reportType.ToString());
		}
	}
}
