/*
 * Records one supervisor override: the action taken, the agent and supervisor usernames, a message
 * and a UTC timestamp. The parameterless constructor sets defaults. The overload chains to it and
 * then fills in the agent and the message from context and from the action's description when they
 * are not supplied. The timestamp and the supervisor stay unset until assigned.
 */
using System;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class SupervisorOverrideAuditTrail : BaseObject
    {
        private DateTime? _timestampUTC;
        private SupervisorOverrideAction _action;
        private string _agentUsername;
        private string _supervisorUsername;
        private string _message;

        public SupervisorOverrideAuditTrail() : base()
        {
            _timestampUTC = null;
            _action = SupervisorOverrideAction.Booking;
            _agentUsername = string.Empty;
            _supervisorUsername = string.Empty;
            _message = string.Empty;
        }

        /// <summary>
        /// Chaining to this() first sets every field to its default, and then the given action
        /// replaces Booking. Example: passing only an action yields the current ApplicationUsername
        /// as the agent and the action's GetDescription text as the message.
        /// </summary>
        public SupervisorOverrideAuditTrail(SupervisorOverrideAction action, string message = "", string agentUsername = "") : this()
        {
            _action = action;
            _agentUsername = string.IsNullOrEmpty(agentUsername) ? ContextHelper.ApplicationUsername : agentUsername;
            _message = string.IsNullOrEmpty(message) ? action.GetDescription() : message;
        }

        public DateTime? TimestampUTC
        {
            get
            {
                return _timestampUTC;
            }
            set
            {
                ChangeProperty("TimestampUTC", ref _timestampUTC, value);
            }
        }

        public SupervisorOverrideAction Action
        {
            get
            {
                return _action;
            }
            set
            {
                ChangeProperty("Action", ref _action, value);

            }
        }

        public string ActionDescription
        {
            get
            {
                // Computed on each read from the current Action, so it follows any later change to
                // Action.
                return _action.GetDescription();
            }
        }

        public string AgentUsername
        {
            get
            {
                return _agentUsername;
            }
            set
            {
                ChangeProperty("AgentUsername", ref _agentUsername, value);
            }
        }

        public string SupervisorUsername
        {
            get
            {
                return _supervisorUsername;
            }
            set
            {
                ChangeProperty("SupervisorUsername", ref _supervisorUsername, value);
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                ChangeProperty("Message", ref _message, value);
            }
        }
                 
    }
}
