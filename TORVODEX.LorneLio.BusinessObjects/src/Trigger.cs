/*
 * Models triggers that are timed relative to departure and tied to an action item. It also holds a
 * list of triggers that renders their timings as text, and a log recording which triggers have
 * fired for which items. TimerMinutes is signed: zero or positive means before departure and
 * negative means after. Both TimeToTrigger and ActiveTriggersToString show whole minutes below 60
 * and whole hours otherwise. TriggerLogEntry stores an item type, item ID and trigger ID with a
 * UTC timestamp, and TriggersLog reports whether a given combination is already present.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class Trigger : BaseObject
    {
        #region Members

        private Guid _id;
        private TriggerActionItemType _actionItemType;
        private Guid _actionItemID;
        private int _timerMinutes;
        private string _description;
        private string _notifications;

        #endregion
        #region Constructors

        /// <summary>
        /// The action item type starts at NotSet, which the single validation rule rejects, so a
        /// new Trigger is invalid until ActionItemType is assigned.
        /// </summary>
        public Trigger()
        {
            _id = Guid.Empty;
            _actionItemType = TriggerActionItemType.NotSet;
            _actionItemID = Guid.Empty;
            _timerMinutes = 0;
            _description = string.Empty;
            _notifications = string.Empty;
        }

        #endregion
        #region Validation Rules

        /// <summary>
        /// Adds one rule to the base list: ActionItemType must be something other than NotSet.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("ActionItemType", "Action Item Type is required", IsValidActionItemType));
            return validationRules;
        }

        public bool IsValidActionItemType()
        {
            bool isValid = true;

            if (_actionItemType == TriggerActionItemType.NotSet)
                isValid = false;

            return isValid;
        }

        #endregion
        #region Properties

        public Guid ID
        {
            get { return _id; }
            set { this.ChangeProperty("ID", ref _id, value); }
        }

        public TriggerActionItemType ActionItemType
        {
            get { return _actionItemType; }
            set { this.ChangeProperty("ActionItemType", ref _actionItemType, value); }
        }

        public Guid ActionItemID
        {
            get { return _actionItemID; }
            set { this.ChangeProperty("ActionItemID", ref _actionItemID, value); }
        }

        public int TimerMinutes
        {
            get { return _timerMinutes; }
            set { this.ChangeProperty("TimerMinutes", ref _timerMinutes, value); }
        }

        /// <summary>
        /// Integer division drops any minutes beyond whole hours: 90 gives "1 hrs prior to
        /// departure". A value of -30 gives "30 mins after departure", and 0 counts as before
        /// departure.
        /// </summary>
        public string TimeToTrigger
        {
            get
            {
                int hours = 0;
                string prefix = string.Empty;
                string when = _timerMinutes < 0 ? "after" : "prior to";

                if (Math.Abs(_timerMinutes) < 60)
                {
                    hours = Math.Abs(_timerMinutes);
                    prefix = "mins";
                }
                else
                {
                    hours = Math.Abs(_timerMinutes) / 60;
                    prefix = "hrs";
                }

                return string.Format("{0} {1} {2} departure", hours, prefix, when);
            }
        }

        public string Description
        {
            get { return _description; }
            set { this.ChangeProperty("Description", ref _description, value); }
        }

        public string Notifications
        {
            get { return _notifications; }
            // Notifications pass through FormatString with a maxLength of 500 before being stored.
            set { this.ChangeProperty("Notifications", ref _notifications, FormatString(value, maxLength: 500)); }
        }

        #endregion     
        #region Methods

        public override string ToString()
        {
            // The action item type is shown through GetDescription, and the timing through
            // TimeToTrigger.
            return string.Format("ID: {0}, Item Type: {1}, Trigger: {2}",
                    this.ID.ToString(),
                    this.ActionItemType.GetDescription(),
                    this.TimeToTrigger);
        }

        #endregion
    }

    [Serializable]
    public class Triggers : BaseObjectList<Trigger>
    {
        #region Constructors

        public Triggers() { }

        #endregion
        #region Properties

        /// <summary>
        /// Sorting in descending order puts every non-negative timer ahead of every negative one.
        /// The "-" sign is set at the first negative timer and never cleared, so it attaches only
        /// to negative values. Timers of 120, 30 and -90 give "2hrs, 30mins, -1hrs".
        /// </summary>
        public string ActiveTriggersToString
        {
            get
            {
                string objectsToString = string.Empty;
                string validOperator = string.Empty;
                int hours = 0;
                string prefix = string.Empty;

                foreach (Trigger trigger in this.OrderByDescending(x => x.TimerMinutes))
                {
                    if (trigger.TimerMinutes < 0)
                    {
                        validOperator = "-";
                    }

                    if (Math.Abs(trigger.TimerMinutes) < 60)
                    {
                        hours = Math.Abs(trigger.TimerMinutes);
                        prefix = "mins";
                    }
                    else
                    {
                        hours = Math.Abs(trigger.TimerMinutes) / 60;
                        prefix = "hrs";
                    }

                    objectsToString += string.Format("{0}{1}{2}, ",
                                               validOperator,
                                               hours,
                                               prefix);
                }

                if (!string.IsNullOrEmpty(objectsToString))
                {
                    // Strips the trailing ", " left by the loop. An empty list skips this step and
                    // yields an empty string.
                    objectsToString = objectsToString.Remove(objectsToString.Length - 2);
                }

                return objectsToString;
            }
        }
        #endregion
    }


    [Serializable]
    public class TriggerLogEntry : BaseObject
    {
        #region Members
        private DateTime? _timestampUTC;
        private TriggerLogItemType _itemType;
        private Guid _itemID;
        private Guid _triggerID;

        #endregion
        #region Constructors
        /// <summary>
        /// The parameterless constructor leaves the timestamp null, while the three-argument
        /// constructor stamps it with UtcNow when called.
        /// </summary>
        public TriggerLogEntry()
        {
            _timestampUTC = null;
            _itemType = TriggerLogItemType.Undefined;
            _itemID = Guid.Empty;
            _triggerID = Guid.Empty;
        }

        public TriggerLogEntry(TriggerLogItemType itemType, Guid itemID, Guid triggerID)
        {
            _timestampUTC = System.DateTime.UtcNow;
            _itemType = itemType;
            _itemID = itemID;
            _triggerID = triggerID;
        }

        #endregion

        #region Properties

        /// <summary>
        /// These setters assign the fields directly rather than through ChangeProperty as Trigger's
        /// setters do.
        /// </summary>
        public DateTime? TimestampUTC
        {
            get { return _timestampUTC; }
            set { _timestampUTC = value; }
        }

        public TriggerLogItemType ItemType
        {
            get { return _itemType; }
            set { _itemType = value; }
        }

        public Guid ItemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }

        public Guid TriggerID
        {
            get { return _triggerID; }
            set { _triggerID = value; }
        }

        #endregion
    }

    [Serializable]
    public class TriggersLog : BaseObjectList<TriggerLogEntry>
    {
        #region Constructors
        public TriggersLog(){ }

        #endregion

        #region Methods
        /// <summary>
        /// True if any entry matches all three values; the timestamp is not compared. An empty log
        /// gives false.
        /// </summary>
        public bool HasTriggerLogEntry(TriggerLogItemType itemType, Guid itemID, Guid triggerID)
        {
            return this.Any(x => x.ItemType.Equals(itemType) &&
                                 x.ItemID.Equals(itemID) &&
                                 x.TriggerID.Equals(triggerID));
        }

        #endregion
    }
}
