/*
 * Records one announcement made for a flight segment: when it was made, which irregular-operation
 * action and announcement type it belongs to, its location, remarks, voucher details and who
 * created it. CreateValidationRules extends the base rule list with three required-field checks,
 * each backed by one of the public IsValid methods. The action and the type are each held twice:
 * as Guid keys, which are validated and set through ChangeProperty, and as optional loaded
 * objects, which are assigned directly and only feed the display-name properties.
 */
using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentAnnouncement : BaseObject
	{
		private Guid _id = Guid.Empty;
		private Guid _flightSegmentID = Guid.Empty;
		private DateTime? _announcementTimestamp = null;
		private Guid _irregularOperationActionID = Guid.Empty;
		private IrregularOperationAction _irregularOperationAction = null;
		private Guid _announcementTypeID = Guid.Empty;
		private AnnouncementType _announcementType = null;
		private string _location = string.Empty;
		private string _remarks = string.Empty;
		private VoucherType _voucherType = VoucherType.NotSet;
		private string _voucherValue = string.Empty;
		private int _passengerDispositionLevel = 1;
		private string _createdBy = string.Empty;
		private DateTime? _createdTimestampUTC = null;

		public FlightSegmentAnnouncement()
			: base()
		{
		}

		/// <summary>
		/// Keeps the base class's rules and appends three, each pairing a property name and a
		/// message with a delegate that returns true when the value is acceptable.
		/// </summary>
		protected override List<ValidationRule> CreateValidationRules()
		{
			var rules = base.CreateValidationRules();
			rules.Add(new SimpleValidationRule("AnnouncementTimestamp", "Announcement Time is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidAnnouncementTime)));
			rules.Add(new SimpleValidationRule("IrregularOperationActionID", "Action is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidIrregularOperationAction)));
			rules.Add(new SimpleValidationRule("AnnouncementTypeID", "Announcement Type is required",
				new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidAnnouncementType)));
			return rules;
		}

		/// <summary>
		/// Passes whenever a timestamp has been set; no range or date check is made.
		/// </summary>
		public bool IsValidAnnouncementTime()
		{
			return (_announcementTimestamp.HasValue);
		}

		/// <summary>
		/// Guid.Empty means nothing was chosen, so any other Guid passes even when no matching
		/// action object is attached.
		/// </summary>
		public bool IsValidIrregularOperationAction()
		{
			return (_irregularOperationActionID != Guid.Empty);
		}

		public bool IsValidAnnouncementType()
		{
			return (_announcementTypeID != Guid.Empty);
		}

		public Guid ID
		{
			get { return _id; }
			set { ChangeProperty("ID", ref _id, value); }
		}

		public Guid FlightSegmentID
		{
			get { return _flightSegmentID; }
			set { ChangeProperty("FlightSegmentID", ref _flightSegmentID, value); }
		}

		public DateTime? AnnouncementTimestamp
		{
			get { return _announcementTimestamp; }
			set { ChangeProperty("AnnouncementTimestamp", ref _announcementTimestamp, value); }
		}

		public Guid IrregularOperationActionID
		{
			get { return _irregularOperationActionID; }
			set { ChangeProperty("IrregularOperationActionID", ref _irregularOperationActionID, value); }
		}

		public IrregularOperationAction IrregularOperationAction
		{
			get { return _irregularOperationAction; }
			// Assigned directly rather than through ChangeProperty, and not kept in step with
			// IrregularOperationActionID; setting one does not update the other.
			set { _irregularOperationAction = value; }
		}

		/// <summary>
		/// Returns the attached action's Name, or an empty string while no action object is
		/// attached, so callers need not test the object for null.
		/// </summary>
		public string IrregularOperationActionName
		{
			get
			{
				string name = string.Empty;
				if (_irregularOperationAction != null)
				{
					name = _irregularOperationAction.Name;
				}

				return name;
			}
		}

		public Guid AnnouncementTypeID
		{
			get { return _announcementTypeID; }
			set { ChangeProperty("AnnouncementTypeID", ref _announcementTypeID, value); }
		}

		public AnnouncementType AnnouncementType
		{
			get { return _announcementType; }
			set { _announcementType = value; }
		}

		/// <summary>
		/// Same fallback as IrregularOperationActionName: an empty string whenever the
		/// AnnouncementType object is missing, even if AnnouncementTypeID is set.
		/// </summary>
		public string AnnouncementTypeName
		{
			get
			{
				string name = string.Empty;
				if (_announcementType != null)
				{
					name = _announcementType.Name;
				}

				return name;
			}
		}

		public string Location
		{
			get { return _location; }
			// The incoming value goes through FormatString with false and 25 before it is stored;
			// VoucherValue and CreatedBy use the same call with 20.
			set { ChangeProperty("Location", ref _location, FormatString(value, false, 25)); }
		}

		public string Remarks
		{
			get { return _remarks; }
			set { ChangeProperty("Remarks", ref _remarks, value); }
		}

		public VoucherType VoucherType
		{
			get { return _voucherType; }
			set { ChangeProperty("VoucherType", ref _voucherType, value); }
		}

		public string VoucherTypeDescription
		{
			get { return _voucherType.GetDescription(); }
		}

		public string VoucherValue
		{
			get { return _voucherValue; }
			set { ChangeProperty("VoucherValue", ref _voucherValue, FormatString(value, false, 20)); }
		}

		public int PassengerDispositionLevel
		{
			get { return _passengerDispositionLevel; }
			set { ChangeProperty("PassengerDispositionLevel", ref _passengerDispositionLevel, value); }
		}

		public string CreatedBy
		{
			get { return _createdBy; }
			set { ChangeProperty("CreatedBy", ref _createdBy, FormatString(value, false, 20)); }
		}

		public DateTime? CreatedTimestampUTC
		{
			get { return _createdTimestampUTC; }
			set { ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value); }
		}
	}
}
