/*
 * Models one vetting outcome for a country entity: a response code, a VetResult status, a
 * description, instructions, and clear-to-board and outage flags. Audited properties write through
 * the inherited ChangeProperty. CreateValidationRules adds four required-field rules, and each
 * rule calls a public IsValid method, so the same checks can also be called directly. Display
 * members turn the status and boarding flag into a one-letter code and colours. Static helpers
 * give the code, a text and a status-only colour for a bare VetResult without needing an instance.
 */
using System;
using System.Drawing;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class VettingSecurityResponse : BaseObject
    {
        private string _countryEntity;
        private string _responseCode;
        /// <summary>
        /// NotSet is the unset state, and IsValidVettingStatus fails while the field holds it.
        /// </summary>
        private VetResult _vettingStatus;
        private string _description;
        private string _instructions;
        private bool _isClearToBoard;
        private bool _isOutageResponse;

        /// <summary>
        /// All strings start empty and the status starts as NotSet, so a new instance fails all
        /// four validation rules until those fields are filled in.
        /// </summary>
        public VettingSecurityResponse()
        {
            _countryEntity = string.Empty;
            _responseCode = string.Empty;
            _vettingStatus = VetResult.NotSet;
            _description = string.Empty;
            _instructions = string.Empty;
            // Because IsClearToBoard starts false, a fresh instance reports IsWarnResponse as true
            // and gets the red DisplayBackColor.
            _isClearToBoard = false;
            _isOutageResponse = false;
        }

        protected override System.Collections.Generic.List<ValidationRule> CreateValidationRules()
        {
            // Starts from the base rules and appends to them. Instructions and the two flags get
            // no rule, so they may stay empty or false.
            System.Collections.Generic.List<ValidationRule> rules = base.CreateValidationRules();

            // Each delegate calls the matching IsValid method when the rule runs, so it checks the
            // field's value at that moment, not the value when the list was built.
            rules.Add(new SimpleValidationRule(
                "CountryEntity", "Country is required",
                delegate { return IsValidCountryEntity(); }));

            rules.Add(new SimpleValidationRule(
                "ResponseCode", "Response Code is required",
                delegate { return IsValidResponseCode(); }));

            rules.Add(new SimpleValidationRule(
                "VettingStatus", "Vetting Status is required",
                delegate { return IsValidVettingStatus(); }));

            rules.Add(new SimpleValidationRule(
                "Description", "Description is required",
                delegate { return IsValidDescription(); }));

            return rules;
        }

        public bool IsValidCountryEntity()
        {
            // Null or empty fails this check, while a value made only of spaces passes it.
            return !string.IsNullOrEmpty(_countryEntity);
        }

        public bool IsValidResponseCode()
        {
            return !string.IsNullOrEmpty(_responseCode);
        }

        public bool IsValidVettingStatus()
        {
            // Any status other than NotSet, Error included, counts as set.
            return (_vettingStatus != VetResult.NotSet);
        }

        public bool IsValidDescription()
        {
            return !string.IsNullOrEmpty(_description);
        }

        [AuditTrail()]
        public string CountryEntity
        {
            get { return _countryEntity; }
            // Stored as given, unlike ResponseCode and Description, which are first run through
            // FormatString.
            set { ChangeProperty("CountryEntity", ref _countryEntity, value); }
        }

        [AuditTrail()]
        public string ResponseCode
        {
            get { return _responseCode; }
            // The assigned value goes through the inherited FormatString with arguments true and 1
            // before it reaches ChangeProperty.
            set { ChangeProperty("ResponseCode", ref _responseCode, FormatString(value, true, 1)); }
        }

        public string DisplayCode
        {
            get
            {
                if (VettingStatus == VetResult.Cleared)
                    return "C";
                else if (VettingStatus == VetResult.TsaPreCheck)
                    return "K";
                else if (VettingStatus == VetResult.Selectee)
                    return "S";
                else if (VettingStatus == VetResult.Prevent)
                    return "I";
                else if (VettingStatus == VetResult.Error)
                    return "E";
                else
                    return string.Empty;
            }
        }

        public Color DisplayForeColor
        {
            // Constant white, whatever the status.
            get { return Color.White; }
        }

        public Color DisplayBackColor
        {
            get
            {
                // The boarding flag is checked before the status, so it wins. A Selectee that is
                // not clear to board shows red, and only a clear-to-board response can be orange
                // or green, with every clear-to-board status except Selectee falling to green.
                // GetVettingStatusBackColor differs because it looks at the status alone.
                if (this.IsClearToBoard == false)
                    return Color.FromArgb(205, 65, 65); //firebrick3
                else if (VettingStatus == VetResult.Selectee)
                    return Color.FromArgb(245, 125, 0); //darkorange2
                else
                    return Color.FromArgb(80, 175, 0); //limegreen
            }
        }

        [AuditTrail()]
        public VetResult VettingStatus
        {
            get { return _vettingStatus; }
            set { ChangeProperty("VettingStatus", ref _vettingStatus, value); }
        }

        [AuditTrail()]
        public string Description
        {
            get { return _description; }
            set { ChangeProperty("Description", ref _description, FormatString(value, false, 200)); }
        }

        [AuditTrail()]
        public string Instructions
        {
            get { return _instructions; }
            set { ChangeProperty("Instructions", ref _instructions, value); }
        }

        [AuditTrail()]
        public bool IsClearToBoard
        {
            get { return _isClearToBoard; }
            set { ChangeProperty("IsClearToBoard", ref _isClearToBoard, value); }
        }

        [AuditTrail()]
        public bool IsWarnResponse
        {
            // True for a Selectee or for any response not clear to board. For example, Cleared
            // with IsClearToBoard false is a warning, and so is Selectee with IsClearToBoard true.
            // It is read-only and computed from two other audited properties.
            get { return ((VettingStatus == VetResult.Selectee) || (IsClearToBoard == false)); }
        }

        [AuditTrail()]
        public bool IsOutageResponse
        {
            get
            {
                return _isOutageResponse;
            }
            set { ChangeProperty("IsOutageResponse", ref _isOutageResponse, value); }
        }

        public static string GetVettingStatusCode(VetResult vettingStatus)
        {
            // Static twin of DisplayCode for callers that only have a VetResult; the two mappings
            // need to stay in step when statuses change.
            if (vettingStatus == VetResult.Cleared)
                return "C";
            else if (vettingStatus == VetResult.TsaPreCheck)
                return "K";
            else if (vettingStatus == VetResult.Selectee)
                return "S";
            else if (vettingStatus == VetResult.Prevent)
                return "I";
            else if (vettingStatus == VetResult.Error)
                return "E";
            else
                return string.Empty;
        }

        public static string GetVettingStatusDescription(VetResult vettingStatus)
        {
            // Prevent is described as Inhibited, matching its code I, and Error as Insufficient
            // Data. Unmapped statuses return an empty string.
            if (vettingStatus == VetResult.Cleared)
                return "Cleared";
            else if (vettingStatus == VetResult.TsaPreCheck)
                return "TSA PreCheck";
            else if (vettingStatus == VetResult.Selectee)
                return "Selectee";
            else if (vettingStatus == VetResult.Prevent)
                return "Inhibited";
            else if (vettingStatus == VetResult.Error)
                return "Insufficient Data";
            else
                return string.Empty;
        }

        /// <summary>
        /// The colour depends on status alone: Cleared and TsaPreCheck are green, Selectee orange,
        /// and Prevent and Error red, using the same RGB values as DisplayBackColor. NotSet or any
        /// other value returns defaultBackColor unchanged.
        /// </summary>
        public static Color GetVettingStatusBackColor(VetResult vettingStatus, Color defaultBackColor)
        {
            //green status
            if (vettingStatus == VetResult.Cleared || vettingStatus == VetResult.TsaPreCheck)
            {
                return Color.FromArgb(80, 175, 0); //limegreen
            }
            else if (vettingStatus == VetResult.Selectee)
            {
                return Color.FromArgb(245, 125, 0); //darkorange2
            }
            else if (vettingStatus == VetResult.Prevent || vettingStatus == VetResult.Error)
            {
                //Red status
                return Color.FromArgb(205, 65, 65); //firebrick3
            }
            return defaultBackColor;
        }
    }
}
