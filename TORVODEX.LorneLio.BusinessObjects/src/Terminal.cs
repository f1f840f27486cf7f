/*
 * Represents a named terminal at an airport with an optional e-mail field, plus rules requiring an
 * airport code, a name of 1 to 30 characters and a well-formed e-mail value. The airport code can
 * come from a stored string or from an attached Airport object, and the AirportCode getter prefers
 * the Airport object. Validation and ToString read the stored string instead.
 */
using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class Terminal : BaseObject
    {
        private Guid _id;
        private string _airportCode;
        private Airport _airport;
        private string _name;
        private string _email;

        public Terminal() : base()
        {
            _id = Guid.Empty;
            _airportCode = string.Empty;
            _airport = null;
            _name = string.Empty;
            _email = string.Empty;
        }


        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            // The airport rule checks the stored _airportCode field, so attaching an Airport
            // without setting AirportCode still fails it.
            rules.Add(new SimpleValidationRule("AirportCode", "Airport is required", IsValidAirport));
            rules.Add(new SimpleValidationRule("Name", "Terminal Name is required", IsValidTerminalName));
            rules.Add(new SimpleValidationRule("Email", "E-mail Address is invalid", IsValidEmail));
            return rules;
        }

        /// <summary>
        /// Validate the Airport
        /// </summary>
        public bool IsValidAirport()
        {
            return !string.IsNullOrEmpty(_airportCode);
        }

        /// <summary>
        /// Make sure the Terminal name is valid.
        /// </summary>
        public bool IsValidTerminalName()
        {
            // Word characters and whitespace only, 1 to 30 characters long: 'Terminal 2' passes,
            // while 'T-2' or an empty name fails.
            return System.Text.RegularExpressions.Regex.IsMatch(_name, @"^([\w\s]{1,30})$");
        }

        /// <summary>
        /// Validate the E-mail Address
        /// </summary>
        public bool IsValidEmail()
        {
            return System.Text.RegularExpressions.Regex.IsMatch(_email, @"^(\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([;, ]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*)?$");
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

        [AuditTrail()]
        public string AirportCode
        {
            get
            {
                // Once an Airport is attached, its IATA code wins over the stored string, even if
                // the two differ.
                if (_airport == null)
                {
                    return _airportCode;
                }
                return _airport.IATA;
            }
            set
            {
                ChangeProperty("AirportCode", ref _airportCode, FormatString(value, true, 3));
            }
        }

        [AuditTrail()]
        public Airport Airport
        {
            get
            {
                return _airport;
            }
            set
            {
                // Assigned without ChangeProperty and without updating _airportCode.
                _airport = value;
            }
        }

        [AuditTrail()]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                ChangeProperty("Name", ref _name, FormatString(value, true, 30));
            }
        }

        [AuditTrail()]
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                ChangeProperty("Email", ref _email, FormatString(value, false, 500));
            }
        }

        public override string ToString()
        {
            if (!string.IsNullOrEmpty(_airportCode) && !string.IsNullOrEmpty(_name))
            {
                // Uses the stored field rather than the AirportCode getter, so an attached
                // Airport's IATA code does not appear here; both parts must be non-empty.
                return string.Format("Airport: {0}, Terminal: {1}", _airportCode, _name);
            }
            return string.Empty;
        }
    }
}
