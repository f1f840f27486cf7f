using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.PCM;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// ConciergeWorkCode
	/// </summary>
	[Serializable()]
	public class ConciergeWorkCode: BaseObject
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of ConciergeWorkCode
		/// </summary>
		public ConciergeWorkCode()
		{
			this._id = Guid.Empty;
			this._code = string.Empty;
			this._description = string.Empty;
			// Null here means the code is not tagged for that condition. GetDefaultWorkCode never
			// picks a code whose IsWeekend or IsNight is null.
			this._isWeekend = null;
			this._isNight = null;
			this._isHoliday = null;
			// All three additional-charge flags start false, so a new code lands in
			// GetRegularWorkCodes.
			this._isAdditionalCharge = false;
			this._isApplyAdditionalChargeToTotal = false;
			this._isApplyAdditionalChargeToEmployeeCompensation = false;
			this._rate = 0.0M;
			this._employeeCompensation = 0.0M;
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
			rules.Add(new SimpleValidationRule("Code", "Code is required", IsValidCode));
			rules.Add(new SimpleValidationRule("Description", "Description is required", IsValidDescription));

			return rules;
		}

		/// <summary>
		/// Checks if code is not empty
		/// </summary>
		/// <returns></returns>
		public bool IsValidCode()
		{
			return !string.IsNullOrEmpty(this._code);
		}

		/// <summary>
		/// Checks if description is not empty
		/// </summary>
		/// <returns></returns>
		public bool IsValidDescription()
		{
			return !string.IsNullOrEmpty(this._description);
		}
		#endregion

		#region Attributes

		private Guid _id;
		private string _code;
		private string _description;
		private bool? _isWeekend;
		private bool? _isNight;
		private bool? _isHoliday;
		private bool _isAdditionalCharge;
		private bool _isApplyAdditionalChargeToTotal;
		private bool _isApplyAdditionalChargeToEmployeeCompensation;
		private decimal _rate;
		private decimal _employeeCompensation;

		#endregion

		#region Public Properties
		
		/// <summary>
		/// Gets or set the ID
		/// </summary>
		public Guid ID
		{
			get { return this._id; }
			set
			{
				this.ChangeProperty("ID", ref this._id, value);
			}
		}
		
		/// <summary>
		/// Gets or set the Code
		/// </summary>
		public string Code
		{
			get { return this._code; }
			set
			{
				this.ChangeProperty("Code", ref this._code, this.FormatString(value, true, 20));
			}
		}

		/// <summary>
		/// Gets or set the Description
		/// </summary>
		public string Description
		{
			get { return this._description; }
			set
			{
				this.ChangeProperty("Description", ref this._description, this.FormatString(value, false, 200));
			}
		}

		/// <summary>
		/// Gets or set the IsWeekend
		/// </summary>
		public bool? IsWeekend
		{
			get { return this._isWeekend; }
			set
			{
				this.ChangeProperty("IsWeekend", ref this._isWeekend, value);
			}
		}

		/// <summary>
		/// Gets or set the IsNight
		/// </summary>
		public bool? IsNight
		{
			get { return this._isNight; }
			set
			{
				this.ChangeProperty("IsNight", ref this._isNight, value);
			}
		}

		/// <summary>
		/// Gets or set the IsHoliday
		/// </summary>
		public bool? IsHoliday
		{
			get { return this._isHoliday; }
			set
			{
				this.ChangeProperty("IsHoliday", ref this._isHoliday, value);
			}
		}

		/// <summary>
		/// Gets or set the IsAdditionalCharge
		/// </summary>
		public bool IsAdditionalCharge
		{
			get { return this._isAdditionalCharge; }
			set
			{
				this.ChangeProperty("IsAdditionalCharge", ref this._isAdditionalCharge, value);
			}
		}

		/// <summary>
		/// Gets or set the IsApplyAdditionalChargeToTotal
		/// </summary>
		public bool IsApplyAdditionalChargeToTotal
		{
			get { return this._isApplyAdditionalChargeToTotal; }
			set
			{
				this.ChangeProperty("IsApplyAdditionalChargeToTotal", ref this._isApplyAdditionalChargeToTotal, value);
			}
		}

		/// <summary>
		/// Gets or set the IsApplyAdditionalChargeToEmployeeCompensation
		/// </summary>
		public bool IsApplyAdditionalChargeToEmployeeCompensation
		{
			get { return this._isApplyAdditionalChargeToEmployeeCompensation; }
			set
			{
				this.ChangeProperty("IsApplyAdditionalChargeToEmployeeCompensation", ref this._isApplyAdditionalChargeToEmployeeCompensation, value);
			}
		}

		/// <summary>
		/// Gets or set the Rate
		/// </summary>
		public decimal Rate
		{
			get { return this._rate; }
			set
			{
				this.ChangeProperty("Rate", ref this._rate, value);
			}
		}

		/// <summary>
		/// Gets or set the EmployeeCompensation
		/// </summary>
		public decimal EmployeeCompensation
		{
			get { return this._employeeCompensation; }
			set
			{
				this.ChangeProperty("EmployeeCompensation", ref this._employeeCompensation, value);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the Code and Description of the ConciergeWorkCode
		/// </summary>
		/// <returns>A string with the Code and the Description</returns>
		public override string ToString()
		{
			return string.Format("Code: {0}, Description: {1}", this.Code, this.Description);
		}

		#endregion
	}

	/// <summary>
	/// Collection of ConciergeWorkCodes
	/// </summary>
	[Serializable()]
	public class ConciergeWorkCodes : BaseObjectList<ConciergeWorkCode>
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of LorneLio ConciergeWorkCodes
		/// </summary>
		public ConciergeWorkCodes()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the default work code based from a group of conditions
		/// </summary>
		/// <param name="isAPI"></param>
		/// <param name="isWeekend"></param>
		/// <param name="isNight"></param>
		/// <returns></returns>
		public ConciergeWorkCode GetDefaultWorkCode(bool isAPI, bool isWeekend, bool isNight)
		{
			// A code matches only if IsHoliday passes IsFalseNullableBool, IsWeekend and IsNight
			// are set and equal the arguments, and Code contains "API" (isAPI true) or "WL" (isAPI
			// false). Contains is case-sensitive, so "wl" does not match. The first match in list
			// order wins and later matches are ignored. Null is returned when nothing matches.
			// Example: isAPI false, isWeekend true, isNight false selects the first code
			// containing "WL" with IsWeekend true and IsNight false.
			return this.FirstOrDefault(x => (x.IsHoliday.IsFalseNullableBool()) && ((x.IsWeekend.HasValue) && (x.IsWeekend.Value == isWeekend)) 
                && ((x.IsNight.HasValue) && (x.IsNight.Value == isNight)) && (isAPI ? x.Code.Contains("API") : x.Code.Contains("WL")));						
		}

		/// <summary>
		/// Get ConciergeWorkCodes where IsAdditionalCharge = false
		/// </summary>
		/// <returns></returns>
		public ConciergeWorkCodes GetRegularWorkCodes()
		{
			// This list and GetAdditionalWorkCodes split the collection, so each code appears in
			// exactly one of them.
			return this.Where(x => !x.IsAdditionalCharge).ToObjectList<ConciergeWorkCode,ConciergeWorkCodes>();
		}

		/// <summary>
		/// Get ConciergeWorkCodes where IsAdditionalCharge = true
		/// </summary>
		/// <returns></returns>
		public ConciergeWorkCodes GetAdditionalWorkCodes()
		{
			return this.Where(x => x.IsAdditionalCharge).ToObjectList<ConciergeWorkCode, ConciergeWorkCodes>();
		}

		#endregion
	}
}
