/*
 * Holds one terminal's gate-pass capacity for a single weekday time slot: the terminal, the day,
 * the slot's start and end, how many passes it allows and how many have been issued. Every setter
 * except Terminal's goes through the inherited ChangeProperty. The base validation rules gain a
 * check that a terminal ID is set. ToString gives a short summary of day, times and allotment.
 */
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class TerminalGatePassAllotment : BaseObject
    {
        private Guid _id;
        private Guid _terminalID;
        private Terminal _terminal;
        private DayOfWeek _day;
        private TimeSpan _startTime;
        private TimeSpan _endTime;
        private int _allotment;
        private int _issuedPassCount;

        public TerminalGatePassAllotment()
        {
            // A new instance is a zero-length Monday slot (00:00 to 00:00) with no terminal, so it
            // fails the terminal rule until TerminalID is assigned.
            _id = default;
            _terminalID = default;
            _terminal = null;
            _day = DayOfWeek.Monday;
            _startTime = new TimeSpan(0, 0, 0);
            _endTime = new TimeSpan(0, 0, 0);
            _allotment = 0;
            _issuedPassCount = 0;
        }

        /// <summary>
        /// Create validation rules
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            // The rule is keyed by the literal "TerminalID", which matches the property name.
            rules.Add(new SimpleValidationRule("TerminalID", "Terminal is required", IsValidTerminal));

            return rules;
        }

        public bool IsValidTerminal()
        {
            // Guid.Empty is the unset value left by the constructor.
            return TerminalID != Guid.Empty;
        }

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        [AuditTrail]
        public Guid TerminalID
        {
            get { return _terminalID; }
            set { ChangeProperty(nameof(TerminalID), ref _terminalID, value); }
        }

        [AuditTrail]
        public Terminal Terminal
        {
            get { return _terminal; }
            // Assigned directly rather than through ChangeProperty, and setting it does not change
            // TerminalID, so the two are kept in step by the caller.
            set { _terminal = value; }
        }

        [AuditTrail]
        public DayOfWeek Day
        {
            get { return _day; }
            set { ChangeProperty(nameof(Day), ref _day, value); }
        }

        [AuditTrail]
        public TimeSpan StartTime
        {
            get { return _startTime; }
            set { ChangeProperty(nameof(StartTime), ref _startTime, value); }
        }

        [AuditTrail]
        public TimeSpan EndTime
        {
            get { return _endTime; }
            set { ChangeProperty(nameof(EndTime), ref _endTime, value); }
        }

        [AuditTrail]
        public int Allotment
        {
            get { return _allotment; }
            set { ChangeProperty(nameof(Allotment), ref _allotment, value); }
        }

        /// <summary>
        /// Unlike Allotment, this count has no AuditTrail attribute.
        /// </summary>
        public int IssuedPassCount
        {
            get { return _issuedPassCount; }
            set { ChangeProperty(nameof(IssuedPassCount), ref _issuedPassCount, value); }
        }

        public override string ToString()
        {
            // The colon is escaped because custom TimeSpan formats need literal separators
            // escaped, and hh is the hours component only, so an EndTime of 24 hours prints as
            // 00:00, e.g. "Day: Monday, Start Time: 23:00, End Time: 00:00, Allotment: 5".
            return string.Format("Day: {0}, Start Time: {1:hh\\:mm}, End Time: {2:hh\\:mm}, Allotment: {3}", _day.ToString(), _startTime, _endTime, _allotment);
        }
    }
}
