/*
 * Represents one special service request code for one carrier, or for every carrier when the
 * carrier code is empty, with flags for exit-row restriction, PSM inclusion and remarks. Setters
 * hand values to the base ChangeProperty, and most text setters pass them through FormatString
 * first. The only validation rule added here requires a non-empty code. The static helpers split a
 * raw SSR string into tokens and test those tokens against a code list or for a WC prefix, so
 * callers can check an owner's codes without building SsrCode objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [System.Serializable()]
    public class SsrCode : BaseObject
    {
        private Guid _id;
        private string _carrierCode;
        private string _code;
        private Guid _categoryID;
        private SsrCategory _category;
        private string _description;
        private bool _isExitRowRestricted;
        private bool _includeInPSM;
        private bool _hasRemarks;
        private bool _isRemarksRequired;
        private string _remarksPrompt;
        private bool _isActive;

        public SsrCode() : base()
        {
            // A new instance starts inactive with an empty code, so it fails the Code rule until
            // Code is set.
            _id = Guid.Empty;
            _carrierCode = string.Empty;
            _code = string.Empty;
            _categoryID = Guid.Empty;
            _category = null;
            _description = string.Empty;
            _isExitRowRestricted = false;
            _includeInPSM = false;
            _hasRemarks = false;
            _isRemarksRequired = false;
            _remarksPrompt = string.Empty;
            _isActive = false;
        }

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            // The rule is keyed to the Code property name and uses IsValidCode as its check; the
            // rules from the base list are kept as well.
            rules.Add(new SimpleValidationRule("Code", "Code is required", IsValidCode));
            return rules;
        }

        /// <summary>
        /// Validate the SSR
        /// </summary>
        public bool IsValidCode()
        {
            // Reads the backing field directly, so only null or empty text fails and any other
            // text passes.
            return !string.IsNullOrEmpty(_code);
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
        public string CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty("CarrierCode", ref _carrierCode, FormatString(value, true, 3));
            }
        }

        /// <summary>
        /// Show ANY for empty Carrier Code to indicate SSR is applicable for all carriers.
        /// </summary>
        public string CarrierSelection
        {
            get
            {
                // An empty carrier code is shown as the ANY marker instead of a blank, and
                // ToString shows the same value.
                if (!string.IsNullOrEmpty(_carrierCode))
                {
                    return _carrierCode;
                }
                else
                {
                    return "*** ANY ***";
                }
            }
        }

        [AuditTrail()]
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                ChangeProperty("Code", ref _code, FormatString(value, true, 4));
            }
        }

        [AuditTrail()]
        public Guid CategoryID
        {
            get
            {
                return _categoryID;
            }
            set
            {
                ChangeProperty("CategoryID", ref _categoryID, value);
            }
        }

        public SsrCategory Category
        {
            get
            {
                return _category;
            }
            set
            {
                // Assigned directly without ChangeProperty; setting it does not change CategoryID,
                // and setting CategoryID does not load it.
                _category = value;
            }
        }

        public string CategoryCode
        {
            get
            {
                // CategoryCode depends on the Category object being attached, so with only
                // CategoryID set it still returns an empty string.
                if (_category == null)
                {
                    return string.Empty;
                }
                return Category.Code;
            }
        }

        [AuditTrail()]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                ChangeProperty("Description", ref _description, FormatString(value, false, 200));
            }
        }

        [AuditTrail()]
        public bool IsExitRowRestricted
        {
            get
            {
                return _isExitRowRestricted;
            }
            set
            {
                ChangeProperty("IsExitRowRestricted", ref _isExitRowRestricted, value);
            }
        }

        [AuditTrail()]
        public bool IncludeInPSM
        {
            get
            {
                return _includeInPSM;
            }
            set
            {
                ChangeProperty("IncludeInPSM", ref _includeInPSM, value);
            }
        }

        [AuditTrail()]
        public bool HasRemarks
        {
            get
            {
                return _hasRemarks;
            }
            set
            {
                ChangeProperty("HasRemarks", ref _hasRemarks, value);
            }
        }

        [AuditTrail()]
        public bool IsRemarksRequired
        {
            get
            {
                return _isRemarksRequired;
            }
            set
            {
                ChangeProperty("IsRemarksRequired", ref _isRemarksRequired, value);
            }
        }

        [AuditTrail()]
        public string RemarksPrompt
        {
            get
            {
                return _remarksPrompt;
            }
            set
            {
                ChangeProperty("RemarksPrompt", ref _remarksPrompt, value);
            }
        }

        [AuditTrail()]
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                ChangeProperty("IsActive", ref _isActive, value);
            }
        }

        public override string ToString()
        {
            // Example: empty carrier, code ABCD and description Test give 'Carrier: *** ANY ***,
            // Code: ABCD, Description: Test'.
            return string.Format("Carrier: {0}, Code: {1}, Description: {2}", CarrierSelection, Code, Description);
        }

        /// <summary>
        /// Split air carrier SSR codes into a list of strings
        /// </summary>
        public static List<string> SplitSsrCodesToList(string ssrs)
        {
            // Separators are comma, space, slash, backslash and the three line-break forms; empty
            // pieces from runs like ', ' are dropped and each token is trimmed. Example: 'ABCD,
            // EFGH/IJKL\r\nMNOP' gives ABCD, EFGH, IJKL, MNOP. A null argument throws, so callers
            // check for empty input first, as the two methods below do.
            return ssrs.Split(new string[] { ",", " ", "/", "\\", "\r\n", "\r", "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
        }

        /// <summary>
        /// See if the owner's SSR codes contain a valid SSR code.
        /// </summary>
        public static bool ContainsSsrCode(string ownerSsrCodes, List<string> ssrCodesToCheck)
        {
            // Either input being empty gives false rather than an exception, which also keeps a
            // null string away from SplitSsrCodesToList.
            if (string.IsNullOrEmpty(ownerSsrCodes) || (ssrCodesToCheck == null || ssrCodesToCheck.Count == 0))
            {
                return false;
            }
            // List.Contains compares strings exactly and case-sensitively, so 'abcd' in the owner
            // string does not match 'ABCD' in the list.
            return SplitSsrCodesToList(ownerSsrCodes).Any(x => ssrCodesToCheck.Contains(x));
        }

        /// <summary>
        /// See if the owner's SSR codes contain a valid Wheel Chair SSR code.
        /// </summary>
        public static bool HasWheelChairSsrCode(string ownerSsrCodes)
        {
            if (string.IsNullOrEmpty(ownerSsrCodes))
            {
                return false;
            }
            // True when any token begins with WC, using a case-sensitive, culture-aware
            // StartsWith: 'WCHR,ABCD' is true, while 'wchr' and 'AWCH' are false.
            return SplitSsrCodesToList(ownerSsrCodes).Any(x => x.StartsWith("WC"));
        }
    }
}
