/*
 * Describes a named report package tied to a workflow and owns its list of report configs. Name
 * and Description pass through the inherited FormatString before ChangeProperty records them, and
 * both must be non-empty to pass validation. The child list can be replaced, including with null,
 * through its property. For that reason HasReportConfigs, ReportConfigsCount and the two child
 * update methods all check for null before touching it.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// This is a basic <see cref="ReportPackage" /> business object.
	/// </summary>
	[Serializable]
	public class ReportPackage : BaseObject
	{
		#region Private Vars

		private Guid _id = Guid.Empty;
        private Guid _workflowID = Guid.Empty;
        private string _name = string.Empty;
        private string _description = string.Empty;
        private bool _isActive = false;

        /// <summary>
        /// Starts as an empty list rather than null, but the ReportConfigs setter may replace it
        /// with null.
        /// </summary>
        private ReportConfigs _reportConfigs = new ReportConfigs();

        #endregion

        #region Constructor

        public ReportPackage()
        {
        }

        #endregion

        protected override List<ValidationRule> CreateValidationRules()
        {
            var validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("Name", "Name is required", IsValidName));
            validationRules.Add(new SimpleValidationRule("Description", "Description is required", IsValidDescription));
            return validationRules;
        }

        public bool IsValidName()
        {
            return !string.IsNullOrEmpty(_name);
        }

        public bool IsValidDescription()
        {
            return !string.IsNullOrEmpty(_description);
        }

		#region Public Properties
		
		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty<Guid>("ID", ref _id, value); }
		}

        public Guid WorkflowID
        {
            get { return _workflowID; }
            set { ChangeProperty<Guid>("WorkflowID", ref _workflowID, value); }
        }

	    public string Name
	    {
	        get { return _name; }
            // FormatString gets the arguments false and 50 here and false and 500 for Description.
            // IsValidName then checks the stored result, not the raw input.
            set { ChangeProperty<string>("Name", ref _name, FormatString(value, false, 50)); }
	    }

	    public string Description
	    {
	        get { return _description; }
            set { ChangeProperty<string>("Description", ref _description, FormatString(value, false, 500)); }
	    }

	    public bool IsActive
	    {
	        get { return _isActive; }
            set { ChangeProperty<bool>("IsActive", ref _isActive, value); }
	    }

        public ReportConfigs ReportConfigs
        {
            get { return _reportConfigs; }
            set { ChangeProperty<ReportConfigs>("ReportConfigs", ref _reportConfigs, value); }
        }

        public bool HasReportConfigs
        {
            get { return (_reportConfigs != null && _reportConfigs.Count > 0); }
        }
        
        public int ReportConfigsCount
        {
            // Returns 0 both when the list is null and when it is empty.
            get { return !HasReportConfigs ? 0 : _reportConfigs.Count; }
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
			return String.Format("Name: {0}", _name);
		}


        #region Child Update Methods

        public void AddReportConfig(ReportConfig reportConfig)
        {
            // With a null list the call does nothing. Otherwise ReportConfigs.AddReportConfig
            // skips a config whose ID is already present.
            if (_reportConfigs != null)
            {
                ReportConfigs.AddReportConfig(reportConfig);
            }
        }

        public void DeleteReportConfigs()
        {
            // Clears in place, so any code holding the same ReportConfigs instance sees it
            // emptied. A null list stays null.
            if (HasReportConfigs)
            {
                ReportConfigs.Clear();
            }
        }


        #endregion
	}
}
