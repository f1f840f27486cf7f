using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// ConciergeWorkLog
	/// </summary>
	[Serializable()]
	public class ConciergeWorkLog: BaseObject
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of ConciergeWorkLog
		/// </summary>
		public ConciergeWorkLog()
		{
			this._id = Guid.Empty;
			this._billingID = Guid.Empty;
			this._billing = null;
			this._workCodeID = Guid.Empty;
			this._workCode = null;
			this._rate = 0.0M;
			// Quantity defaults to 1, so a log built without a quantity bills one unit at its
			// rate.
			this._quantity = 1.0M;
		}

		/// <summary>
		/// Initialize a new instance of ConciergeWorkLog with a billing, a work code and a quantity
		/// </summary>
		/// <param name="billing"></param>
		/// <param name="workCode"></param>
		/// <param name="quantity"></param>
		public ConciergeWorkLog(ConciergeBilling billing, ConciergeWorkCode workCode, decimal quantity = 1): this()
		{
			// billing and workCode must not be null, because their ID is read immediately.
			this._billingID = billing.ID;
			this._billing = billing;
			this._workCodeID = workCode.ID;
			this._workCode = workCode;
			// The rate is copied from the work code when the log is built. Changing workCode.Rate
			// later does not change this log's BillAmount.
			this._rate = workCode.Rate;
			this._quantity = quantity;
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
			rules.Add(new SimpleValidationRule("Billing", "Billing is required", IsValidBilling));
			rules.Add(new SimpleValidationRule("WorkCode", "Work Code is required", IsValidWorkCode));

			return rules;
		}

		/// <summary>
		/// Checks if Billing object is set
		/// </summary>
		/// <returns></returns>
		public bool IsValidBilling()
		{
			// A Billing whose own ID is still empty fails this check, so the billing needs a
			// non-empty ID before the log validates.
			return this._billingID != Guid.Empty &&	this._billing != null && this._billing.ID != Guid.Empty;
		}

		/// <summary>
		/// Checks if Work Code is set
		/// </summary>
		/// <returns></returns>
		public bool IsValidWorkCode()
		{
			return this._workCodeID != Guid.Empty && this._workCode != null && this._workCode.ID != Guid.Empty;
		}
		#endregion

		#region Attributes

		private Guid _id;
		private Guid _billingID;
		private ConciergeBilling _billing;
		private Guid _workCodeID;
		private ConciergeWorkCode _workCode;
		private decimal _rate;
		private decimal _quantity;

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
		/// Gets or set the BillingID
		/// </summary>
		public Guid BillingID
		{
			get { return this._billingID; }
			set
			{
				this.ChangeProperty("BillingID", ref this._billingID, value);
			}
		}

		/// <summary>
		/// Gets or set the Billing
		/// </summary>
		public ConciergeBilling Billing
		{
			get { return this._billing; }
			set
			{
				this.ChangeProperty("Billing", ref this._billing, value);
			}
		}

		/// <summary>
		/// Gets or set the WorkCodeID
		/// </summary>
		public Guid WorkCodeID
		{
			get { return this._workCodeID; }
			set
			{
				this.ChangeProperty("WorkCodeID", ref this._workCodeID, value);
			}
		}

		/// <summary>
		/// Gets or set the WorkCode
		/// </summary>
		public ConciergeWorkCode WorkCode
		{
			get { return this._workCode; }
			set
			{
				this.ChangeProperty("WorkCode", ref this._workCode, value);
			}
		}

		/// <summary>
		/// Gets or set the rate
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
		/// Gets or set the quantity
		/// </summary>
		public decimal Quantity
		{
			get { return this._quantity; }
			set
			{
				this.ChangeProperty("Quantity", ref this._quantity, value);
			}
		}

		/// <summary>
		/// Gets the bill amount : Rate * Quantity
		/// </summary>
		public decimal BillAmount
		{
			// Computed on every read and never stored. Example: Rate 45.50 and Quantity 2.5 give
			// 113.75.
			get { return this._rate * this._quantity; }
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the work code and the bill amount of the ConciergeWorkLog
		/// </summary>
		/// <returns>A string with the work code and the bill amount</returns>
		public override string ToString()
		{
			// "C" formats with the current culture's currency symbol and decimals.
			return string.Format("Work Code: {0}, Bill Amount: {1}", WorkCode != null ? WorkCode.Code : "<not set>", BillAmount.ToString("C"));
		}

		#endregion
	}

	/// <summary>
	/// Collection of ConciergeWorkLogs
	/// </summary>
	[Serializable()]
	public class ConciergeWorkLogs: BaseObjectList<ConciergeWorkLog>
	{
		#region Constructor

		/// <summary>
		/// Initialize a new instance of LorneLio ConciergeWorkLogs
		/// </summary>
		public ConciergeWorkLogs()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the ConciergeBilling object to all contained ConciergeWorkLog 
		/// </summary>
		/// <param name="billing">The ConciergeBilling object to bind from the ConciergeWorkLog objects. </param>
		public void SetConciergeBilling(ConciergeBilling billing)
		{
			foreach (ConciergeWorkLog workLog in this)
			{
				// Every log's ID is reset to empty as it is bound to the billing. An empty
				// collection changes nothing, and a null billing throws at the first log.
				workLog.ID = Guid.Empty;
				workLog.BillingID = billing.ID; 
				workLog.Billing = billing; 
			}
		}

		#endregion
	}
}
