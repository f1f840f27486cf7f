/*
 * Holds one step of a workflow: the ID of its workflow, its name, display colours, a
 * user-restriction flag, notification text, its position, the actions it runs and the triggers
 * that fire it. Settable properties go through the base ChangeProperty helper, except
 * TriggerToExecute, which is assigned directly. A validation rule added to the base rule list
 * requires a non-empty Name. The trigger helpers work as on WorkflowAction and give empty text
 * when the trigger list is null or empty.
 */
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    public class WorkflowStep : BaseObject
    {
        /// <summary>
        /// These are public, static and not readonly, so any code can change them for every step.
        /// The constructor does not apply them and leaves the step's colours empty.
        /// </summary>
        public static string DefaultBackColor = "#FFFFFF";
        public static string DefaultForeColor = "#808080";

        private Guid _id;
        private Guid _workflowID;
        private string _name;
        private string _backColor;
        private string _foreColor;
        private bool _isUserRestricted;
        private string _notifications;
        private byte _order;
        private WorkflowActions _actions;
        private Triggers _triggers;
        private Trigger _triggerToExecute;

        public WorkflowStep()
        {
            _id = Guid.Empty;
            _workflowID = Guid.Empty;
            _name = string.Empty;
            _backColor = string.Empty;
            _foreColor = string.Empty;
            _isUserRestricted = false;
            _notifications = string.Empty;
            _order = 0;
            // Actions and Triggers start as empty lists rather than null, so callers can add to
            // them straight away.
            _actions = new WorkflowActions();
            _triggers = new Triggers();
            _triggerToExecute = null;
        }

        #region Validation Rules

        /// <summary>
        /// Keeps the base rules and adds one that ties the Name property to
        /// IsValidWorkflowStepName, with the message shown.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("Name", "Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidWorkflowStepName)));

            return rules;
        }

        /// <summary>
        /// Rejects only null and empty names; a name made of spaces passes.
        /// </summary>
        public bool IsValidWorkflowStepName()
        {
            return (!string.IsNullOrEmpty(_name));
        }

        #endregion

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

        public Guid WorkflowID
        {
            get
            {
                return _workflowID;
            }
            set
            {
                ChangeProperty("WorkflowID", ref _workflowID, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                ChangeProperty("Name", ref _name, value);
            }
        }

        public string BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                ChangeProperty("BackColor", ref _backColor, value);
            }
        }

        public string ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                ChangeProperty("ForeColor", ref _foreColor, value);
            }
        }

        public bool IsUserRestricted
        {
            get
            {
                return _isUserRestricted;
            }
            set
            {
                ChangeProperty("IsUserRestricted", ref _isUserRestricted, value);
            }
        }

        public string Notifications
        {
            get
            {
                return _notifications;
            }
            set
            {
                ChangeProperty("Notifications", ref _notifications, value);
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

        public WorkflowActions Actions
        {
            get
            {
                return _actions;
            }
            set
            {
                ChangeProperty<WorkflowActions>("Actions", ref _actions, value);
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

        /// <summary>
        /// False for a null list, which the setter allows, or for an empty one.
        /// </summary>
        public bool HasTriggers
        {
            get
            {
                return (_triggers != null) && (_triggers.Count > 0);
            }
        }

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
        /// Plain field assignment, outside the ChangeProperty path the other setters use.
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
        /// Reads through the properties, so the name appears as stored and is empty if unset.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ID: {0}, Workflow ID: {1}, Workflow Step Name: {2}", ID.ToString(), WorkflowID.ToString(), Name);
        }
    }
}
