/*
 * Holds one workflow action: the item it belongs to (item type and ID), what kind of action it is,
 * an optional target ID or value, its position in the list, an optional report or IATA message
 * package, and its triggers. Every settable property goes through the base ChangeProperty helper
 * except TriggerToExecute, which is a plain field assignment. Read-only properties sort the action
 * type into kinds and build display text from the type's description plus its package name or
 * value. Static helpers answer the same questions for a bare action type and decide which types a
 * timer may fire.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WorkflowAction : BaseObject
    {
        private Guid _id;
        private WorkflowItemType _itemType;
        private Guid _itemID;
        private WorkflowActionType _actionType;
        private Guid _actionItemID;
        private string _actionItemValue;
        /// <summary>
        /// Position among sibling actions. As a byte it runs from 0 to 255, and it stays 0 until a
        /// position is assigned.
        /// </summary>
        private byte _order;
        
        /// <summary>
        /// Only one of these matters for a given type: the report package for SendFlightReports and
        /// the IATA message package for SendPostFlightIataMessages. Both start null.
        /// </summary>
        private ReportPackage _reportPackage;
        private IataMessagePackage _iataMessagePackage;

        private Triggers _triggers;
        /// <summary>
        /// Starts null, and nothing in this class sets it from Triggers.
        /// </summary>
        private Trigger _triggerToExecute;

        public WorkflowAction()
        {
            _id = Guid.Empty;
            // New actions default to the Flight item type and the NotSet action type, so the kind
            // properties below all return false until a real type is set.
            _itemType = WorkflowItemType.Flight;
            _itemID = Guid.Empty;
            _actionType = WorkflowActionType.NotSet;
            _actionItemID = Guid.Empty;
            _actionItemValue = string.Empty;
            _order = 0;

            _reportPackage = null;
            _iataMessagePackage = null;

            // Triggers starts as an empty list, so HasTriggers is false until one is added. The
            // setter can still put null here, and HasTriggers also treats that as having no
            // triggers.
            _triggers = new Triggers();
            _triggerToExecute = null;
        }

        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                ChangeProperty("ID", ref _id, value);
            }
        }

        public WorkflowItemType ItemType
        {
            get
            {
                return _itemType;
            }
            set
            {
                ChangeProperty("ItemType", ref _itemType, value);
            }
        }

        public Guid ItemID
        {
            get
            {
                return _itemID;
            }
            set
            {
                ChangeProperty("ItemID", ref _itemID, value);
            }
        }

        public WorkflowActionType ActionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                ChangeProperty("ActionType", ref _actionType, value);
            }
        }

        public string ActionTypeDescription
        {
            get
            {
                return _actionType.GetDescription();
            }
        }

        /// <summary>
        /// Uses one of three formats. Package actions append the package name, ChangeFlightStatus
        /// appends ActionItemValue, and every other type uses the bare description. Example:
        /// SendFlightReports with a package named Daily yields "{description} (Daily)". A package
        /// action whose matching package is null returns an empty string, not the bare description.
        /// </summary>
        public string ActionTypeDescriptionWithAttribute
        {
            get
            {
                string actionTypeDescription = string.Empty;

                if (this.IsActionWithPackage)
                {
                    // The type check is repeated here because IsActionWithPackage covers two
                    // types, and each type reads its own package property.
                    if (ActionType == WorkflowActionType.SendFlightReports && ReportPackage != null)
                    {
                        actionTypeDescription = string.Format("{0} ({1})",ActionTypeDescription,ReportPackage.Name);
                    }
                    else if (ActionType == WorkflowActionType.SendPostFlightIataMessages && IataMessagePackage != null)
                    {
                        actionTypeDescription = string.Format("{0} ({1})", ActionTypeDescription, IataMessagePackage.Name);
                    }
                }
                else if (IsActionWithPropertyValue)
                {
                    actionTypeDescription = string.Format("{0} ({1})", ActionTypeDescription, ActionItemValue);
                }
                else
                {
                    actionTypeDescription = ActionTypeDescription;
                }

                return actionTypeDescription;
            }
        }

        public Guid ActionItemID
        {
            get
            {
                return _actionItemID;
            }
            set
            {
                ChangeProperty("ActionItemID", ref _actionItemID, value);
            }
        }

        public string ActionItemValue
        {
            get
            {
                return _actionItemValue;
            }
            set
            {
                ChangeProperty("ActionItemValue", ref _actionItemValue, value);
            }
        }

        public byte Order
        {
            get
            {
                return _order;
            }
            set
            {
                ChangeProperty("Order", ref _order, value);
            }
        }

        public ReportPackage ReportPackage
        {
            get
            {
                return _reportPackage;
            }
            set
            {
                ChangeProperty("ReportPackage", ref _reportPackage, value);
            }
        }

        public IataMessagePackage IataMessagePackage
        {
            get
            {
                return _iataMessagePackage;
            }
            set
            {
                ChangeProperty("IataMessagePackage", ref _iataMessagePackage, value);
            }
        }

        /// <summary>
        /// Same test as the static IsActionTypeWithPackage. If only one of the two is changed, the
        /// instance and static answers differ.
        /// </summary>
        public bool IsActionWithPackage
        {
            get
            {
                return (ActionType == WorkflowActionType.SendFlightReports ||
                    ActionType == WorkflowActionType.SendPostFlightIataMessages);
            }
        }

        /// <summary>
        /// Only ChangeFlightStatus carries a free value in ActionItemValue. This matches
        /// IsActionTypeWithPropertyValue.
        /// </summary>
        public bool IsActionWithPropertyValue
        {
            get
            {
                return (ActionType == WorkflowActionType.ChangeFlightStatus);
            }
        }

        public Triggers Triggers
        {
            get
            {
                return _triggers;
            }
            set
            {
                ChangeProperty<Triggers>("Triggers", ref _triggers, value);
            }
        }

        public bool HasTriggers
        {
            get
            {
                return (_triggers != null) && (_triggers.Count > 0);
            }
        }

        /// <summary>
        /// Returns an empty string when the trigger list is null or empty; otherwise it returns the
        /// list's text for its active triggers.
        /// </summary>
        public string TriggerTimings
        {
            get
            {
                if (!HasTriggers)
                {
                    return string.Empty;
                }

                return _triggers.ActiveTriggersToString;
            }
        }

        /// <summary>
        /// The setter assigns the field directly instead of calling ChangeProperty, so unlike the
        /// other setters it does not pass through the base class's property handling.
        /// </summary>
        public Trigger TriggerToExecute
        {
            get
            {
                return _triggerToExecute;
            }
            set
            {
                _triggerToExecute = value;
            }
        }

        /// <summary>
        /// Shows the ID and the descriptions of the item and action types, but not the package or
        /// the value.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ID: {0}, Item Type: {1}, Action Type: {2}", _id.ToString(), _itemType.GetDescription(),_actionType.GetDescription());
        }

        /// <summary>
        /// Message-forwarding, message-processing and no-show types return false. Status change,
        /// pre-vet, close-out, report and IATA message sending return true. Any type not listed,
        /// NotSet included, falls to default and returns false, so a new action type cannot be
        /// fired by a timer until it is added here.
        /// </summary>
        public static bool IsTriggableByTimer(WorkflowActionType actionType)
        {
            switch (actionType)
            {
                case WorkflowActionType.ForwardSitaMessages:
                    return false;

                case WorkflowActionType.ForwardMvtMessages:
                    return false;

                case WorkflowActionType.ProcessNFPMessages:
                    return false;

                case WorkflowActionType.ProcessMVTMessages:
                    return false;

                case WorkflowActionType.ProcessLDMMessages:
                    return false;

                case WorkflowActionType.ProcessSSMMessages:
                    return false;

                case WorkflowActionType.NoShowCheckedInPassengers:
                    return false;

                case WorkflowActionType.NoShowBoardedPassengers:
                    return false;

                case WorkflowActionType.ChangeFlightStatus:
                    return true;

                case WorkflowActionType.SendFlightBatchPreVet:
                    return true;

                case WorkflowActionType.SendPassengerPreDepartureFlightCloseOut:
                    return true;

                case WorkflowActionType.SendCrewPreDepartureFlightCloseOut:
                    return true;

                case WorkflowActionType.SendPassengerPostDepartureFlightCloseOut:
                    return true;

                case WorkflowActionType.SendCrewPostDepartureFlightCloseOut:
                    return true;

                case WorkflowActionType.SendFlightReports:
                    return true;

                case WorkflowActionType.SendPostFlightIataMessages:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Static twin of IsActionWithPackage, for use when only the type is at hand.
        /// </summary>
        public static bool IsActionTypeWithPackage(WorkflowActionType actionType)
        {
            return (actionType == WorkflowActionType.SendFlightReports ||
                    actionType == WorkflowActionType.SendPostFlightIataMessages);
        }

        public static bool IsActionTypeWithPropertyValue(WorkflowActionType actionType)
        {
            return (actionType == WorkflowActionType.ChangeFlightStatus);
        }
    }
}
