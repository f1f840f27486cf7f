using System;
using System.Collections.Generic;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using ConciergeBillingPlan = TORVODEX.LorneLio.Enums.ConciergeBillingPlan;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// ConciergeProject
	/// </summary>
	[Serializable()]
	public class ConciergeProject: BaseObject
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of the ConciergeProject
		/// </summary>
		public ConciergeProject()
		{
			this._projectID = Guid.Empty;
			this._name = string.Empty;
			this._carrier = string.Empty;
			this._billTo = string.Empty;
			// Both dates default to today, so a new project passes the required-date and interval
			// checks until a caller changes them.
			this._startDate = DateTime.Today;
			this._endDate = DateTime.Today;
			this._isOngoingProject = false;
			// HourlyRate is the only plan for which the default zero FixedCost passes
			// IsValidFixedCost.
			this._billingPlan = ConciergeBillingPlan.HourlyRate;
			this._fixedCost = 0.0M;
			this._remarks = string.Empty;
			// EnteredDate starts null and no validation rule looks at it.
			this._enteredDate = null;
		}

		#endregion

		#region IValidation Members

		/// <summary>
		/// Create the validation rules for the business object property
		/// </summary>
		/// <returns>
		/// Returns all the validation rules associated to this object
		/// </returns>
		protected override List<ValidationRule> CreateValidationRules()
		{
			List<ValidationRule> rules = base.CreateValidationRules();
			
			/*business rules*/
			rules.Add(new SimpleValidationRule("Name", "Project Name is required", IsValidProjectName));
			rules.Add(new SimpleValidationRule("Carrier", "Operating Carrier is required", IsValidCarrier));
			rules.Add(new SimpleValidationRule("BillTo", "Bill To is required", IsValidBillTo));
			rules.Add(new SimpleValidationRule("StartDate", "Project Start Date is required", IsValidProjectStartDate));
			// The same interval check is attached to both StartDate and EndDate, so one bad
			// interval produces a failure on each of the two properties.
			rules.Add(new SimpleValidationRule("StartDate", "Project Start Date must be equal or less than Project End Date", IsValidProjectDateInterval));
			rules.Add(new SimpleValidationRule("EndDate", "Project End Date is required", IsValidProjectEndDate));
			rules.Add(new SimpleValidationRule("EndDate", "Project End Date must be equal or greater than Project Start Date", IsValidProjectDateInterval));
			rules.Add(new SimpleValidationRule("FixedCost", "Fixed Cost is required", IsValidFixedCost));

			return rules;
		}

		/// <summary>
		/// Checks if the Project name is not empty.
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidProjectName()
		{
			return !string.IsNullOrEmpty(this._name); 
		}

		/// <summary>
		/// Checks if the Carrier is not empty.
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidCarrier()
		{
			return !string.IsNullOrEmpty(this._carrier);
		}

		/// <summary>
		/// Checks if the Bill To is not empty.
		/// </summary>
		/// <returns></returns>
		public Boolean IsValidBillTo()
		{
			return !string.IsNullOrEmpty(this._billTo);
		}

		/// <summary>
		/// Checks if the Project Start Date is not empty.
		/// </summary>
		/// <returns></returns>
		public bool IsValidProjectStartDate()
		{
			return this._startDate.HasValue;
		}

		/// <summary>
		/// Checks if the Project End Date is not empty.
		/// </summary>
		/// <returns></returns>
		public bool IsValidProjectEndDate()
		{
			return this._endDate.HasValue;
		}

		/// <summary>
		/// Checks the date interval of the Project Start Date and Project End Date.
		/// </summary>
		/// <returns></returns>
		public bool IsValidProjectDateInterval()
		{
			// A missing date also fails the interval check, so a null date breaks both its
			// required rule and the interval rule. Equal dates pass because CompareTo returns 0,
			// so a project that starts and ends on the same day is valid.
			if (this.IsValidProjectStartDate() && this.IsValidProjectEndDate())
				return this._startDate.Value.CompareTo(this._endDate.Value) <= 0;
			return false;
		}

		/// <summary>
		/// Checks if Fixed Cost has a value depending on the billing plan.
		///    Fixed Cost should be greater than zero unless the billing plan is Hourly Rate
		/// </summary>
		/// <returns></returns>
		public bool IsValidFixedCost()
		{
			// With HourlyRate any FixedCost passes, including zero or a negative value. Every
			// other plan needs a cost strictly above zero, so 0.00 fails and 0.01 passes.
			return this._billingPlan == ConciergeBillingPlan.HourlyRate || this._fixedCost > 0.0M;
		}
		#endregion

		#region Attributes

		private Guid _projectID;
		private string _name;
		private string _carrier;
		private string _billTo;
		private DateTime? _startDate;
		private DateTime? _endDate;
		private bool _isOngoingProject;
		private ConciergeBillingPlan _billingPlan;
		private decimal _fixedCost;
		private string _remarks;
		private DateTime? _enteredDate;

		#endregion

		#region Public Properties

		/// <summary>
		/// Get or set the ProjectID
		/// </summary>
		public Guid ProjectID
		{
			get { return this._projectID; }
			set
			{
				this.ChangeProperty("ProjectID", ref this._projectID, value);
			}
		}

		/// <summary>
		/// Get or set the Name.
		/// </summary>
		public string Name
		{
			get { return this._name; }
			set
			{
				// Name is stored after FormatString, so the value read back can differ from the
				// value assigned.
				this.ChangeProperty("Name", ref this._name, this.FormatString(value, false, 100));
			}
		}

		/// <summary>
		/// Get or set the Carrier.
		/// </summary>
		public string Carrier
		{
			get { return this._carrier; }
			set
			{
				this.ChangeProperty("Carrier", ref this._carrier, value);
			}
		}

		/// <summary>
		/// Get or set the Bill To.
		/// </summary>
		public string BillTo
		{
			get { return this._billTo; }
			set
			{
				this.ChangeProperty("BillTo", ref this._billTo, this.FormatString(value, false, 50));
			}
		}

		/// <summary>
		/// Get or sets the Project Start Date.
		/// </summary>
		public DateTime? StartDate
		{
			get { return this._startDate; }
			set
			{
				this.ChangeProperty("StartDate", ref this._startDate, value);
			}
		}

		/// <summary>
		/// Get or sets the Project End Date.
		/// </summary>
		public DateTime? EndDate
		{
			get { return this._endDate; }
			set
			{
				this.ChangeProperty("EndDate", ref this._endDate, value);
			}
		}

		/// <summary>
		/// Get or set IsOngoingProject.
		/// </summary>
		public bool IsOngoingProject
		{
			get { return this._isOngoingProject; }
			set
			{
				this.ChangeProperty("IsOngoingProject", ref this._isOngoingProject, value);
			}
		}

		/// <summary>
		/// Get or set the Billing Plan.
		/// </summary>
		public ConciergeBillingPlan BillingPlan
		{
			get { return this._billingPlan; }
			set
			{
				this.ChangeProperty("BillingPlan", ref this._billingPlan, value);
			}
		}

		/// <summary>
		/// Get or set the Fixed Cost.
		/// </summary>
		public decimal FixedCost
		{
			get { return this._fixedCost; }
			set
			{
				this.ChangeProperty("FixedCost", ref this._fixedCost, value);
			}
		}

		/// <summary>
		/// Get or set the Remarks.
		/// </summary>
		public string Remarks
		{
			get { return this._remarks; }
			set
			{
				this.ChangeProperty("Remarks", ref this._remarks, this.FormatString(value, false, 0));
			}
		}

		/// <summary>
		/// Get or set the EnteredDate.
		/// </summary>
		public DateTime? EnteredDate
		{
			get { return this._enteredDate; }
			set
			{
				this.ChangeProperty("EnteredDate", ref this._enteredDate, value);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the Carrier and Name of the ConciergeProject
		/// </summary>
		/// <returns>A string with the Carrier and the project Name</returns>
		public override string ToString()
		{
			return string.Format("Carrier: {0}, Project: {1}", Carrier, Name);
		}

		#endregion

	}

	/// <summary>
	/// Collection of ConciergeProjects
	/// </summary>
	[Serializable()]
	public class ConciergeProjects: BaseObjectList<ConciergeProject>
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of the ConciergeProjects
		/// </summary>
		public ConciergeProjects()
		{
		}

		#endregion
	}
}
