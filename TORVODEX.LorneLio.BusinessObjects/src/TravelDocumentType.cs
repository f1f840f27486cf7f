/*
 * Holds one travel document type record, a list of such records, and static helpers that classify
 * document codes. Each settable property goes through ChangeProperty from BaseObject, and most
 * string values are first passed through FormatString. The two validation rules require DocName
 * and DocCode to be non-empty. The static classifiers compare short codes such as "P" or "V"
 * without regard to case. The code/ID conversions use the TravelDocumentTypes held by CacheInfo
 * once it is initialized and fall back to a fixed switch table before then. TravelDocumentTypes
 * adds lookups by ID or code, plus filtered lists that keep only active entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class TravelDocumentType : BaseObject
    {
        #region "Constants"

        /// <summary>
        /// Comma-separated codes whose documents carry an expiry date. It is tested with
        /// string.Contains, so a code counts if it appears anywhere in this text: "T" matches and
        /// "A" does not.
        /// </summary>
        const string DocsWithExpiryDate = "P,B,T,V";

        #endregion
        #region "Members"

        private int _id;
        private int _secondaryDocID;
        private string _docName;
        private string _docCode;
        private bool _isApiAuthorized;
        private bool _hasNo;
        private string _defaultDocNo;
        private bool _hasExpiryDate;
        private bool _hasIssueCountry;
        private string _issueCountry;
        private bool _reportOnPassengerManifest;
        private bool _reportOnCrewManifest;
        private bool _reportOnMasterCrewList;
        private bool _reportOnEmployeeList;
        private bool _reportOnGatePass;
        private string _remarks;
        private bool _isActive;
        private bool _isSystem;

        #endregion
        #region "Constructors"

        /// <summary>
        /// Every field starts at zero, false or an empty string rather than null. A fresh instance
        /// therefore fails both validation rules until DocName and DocCode are set.
        /// </summary>
        public TravelDocumentType()
        {
            _id = 0;
            _secondaryDocID = 0;
            _docName = string.Empty;
            _docCode = string.Empty;
            _isApiAuthorized = false;
            _hasNo = false;
            _defaultDocNo = string.Empty;
            _hasExpiryDate = false;
            _hasIssueCountry = false;
            _issueCountry = string.Empty;
            _reportOnPassengerManifest = false;
            _reportOnCrewManifest = false;
            _reportOnMasterCrewList = false;
            _reportOnEmployeeList = false;
            _reportOnGatePass = false;
            _remarks = string.Empty;
            _isActive = false;
            _isSystem = false;
        }

        #endregion
        #region Validation Rules

        /// <summary>
        /// Extends the base rule list with two rules keyed by property name, each delegating to one
        /// of the two checks below. A record fails validation when either DocName or DocCode is
        /// empty.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("DocName", "Document Name is required", IsValidDocumentName));
            validationRules.Add(new SimpleValidationRule("DocCode", "Document Code is required", IsValidDocumentCode));
            return validationRules;
        }

        /// <summary>
        /// Validate that the DocName is set
        /// </summary>
        public bool IsValidDocumentName()
        {
            bool isValid = true;

            // Reads the backing field, so the check sees the value after FormatString has run in
            // the setter, not the raw input.
            if (String.IsNullOrEmpty(_docName))
                isValid = false;

            return isValid;
        }

        /// <summary>
        /// Validate that the DocCode is set
        /// </summary>
        public bool IsValidDocumentCode()
        {
            bool isValid = true;

            if (String.IsNullOrEmpty(_docCode))
                isValid = false;

            return isValid;
        }
        #endregion
        #region "Properties"

        [AuditTrail]
        public int ID
        {
            get { return _id; }
            set { this.ChangeProperty("ID", ref _id, value); }
        }

        [AuditTrail]
        public int SecondaryDocID
        {
            get { return _secondaryDocID; }
            set { this.ChangeProperty("SecondaryDocID", ref _secondaryDocID, value); }
        }

        [AuditTrail]
        public string DocName
        {
            get { return _docName; }
            // The incoming name is passed through FormatString before it is stored. Validation and
            // ToString therefore work on the formatted text.
            set { this.ChangeProperty("DocName", ref _docName, FormatString(value)); }
        }

        [AuditTrail]
        public string DocCode
        {
            get { return _docCode; }
            set { this.ChangeProperty("DocCode", ref _docCode, FormatString(value)); }
        }

        [AuditTrail]
        public bool IsApiAuthorized
        {
            get { return _isApiAuthorized; }
            set { this.ChangeProperty("IsApiAuthorized", ref _isApiAuthorized, value); }
        }

        [AuditTrail]
        public bool HasNo
        {
            get { return _hasNo; }
            set { this.ChangeProperty("HasNo", ref _hasNo, value); }
        }

        [AuditTrail]
        public string DefaultDocNo
        {
            get { return _defaultDocNo; }
            // Unlike DocName and DocCode, this call passes two extra arguments to FormatString: a
            // true flag and a length of 35.
            set { this.ChangeProperty("DefaultDocNo", ref _defaultDocNo, FormatString(value, true, 35)); }
        }

        [AuditTrail]
        public bool HasExpiryDate
        {
            get { return _hasExpiryDate; }
            set { this.ChangeProperty("HasExpiryDate", ref _hasExpiryDate, value); }
        }

        [AuditTrail]
        public bool HasIssueCountry
        {
            get { return _hasIssueCountry; }
            set { this.ChangeProperty("HasIssueCountry", ref _hasIssueCountry, value); }
        }

        [AuditTrail]
        public string IssueCountry
        {
            get { return _issueCountry; }
            // Unlike the other string setters, the country value is stored as given, without
            // FormatString.
            set { this.ChangeProperty("IssueCountry", ref _issueCountry, value); }
        }
        /// <summary>
        /// Derived rather than stored: true whenever IssueCountry is non-null and non-empty. It has
        /// no setter and no AuditTrail attribute.
        /// </summary>
        public bool HasDefaultIssueCountry
        {
            get { return !string.IsNullOrEmpty(IssueCountry); }
        }

        [AuditTrail]
        public bool ReportOnPassengerManifest
        {
            get { return _reportOnPassengerManifest; }
            set { this.ChangeProperty("ReportOnPassengerManifest", ref _reportOnPassengerManifest, value); }
        }

        [AuditTrail]
        public bool ReportOnCrewManifest
        {
            get { return _reportOnCrewManifest; }
            set { this.ChangeProperty("ReportOnCrewManifest", ref _reportOnCrewManifest, value); }
        }

        [AuditTrail]
        public bool ReportOnMasterCrewList
        {
            get { return _reportOnMasterCrewList; }
            set { this.ChangeProperty("ReportOnMasterCrewList", ref _reportOnMasterCrewList, value); }
        }

        [AuditTrail]
        public bool ReportOnEmployeeList
        {
            get { return _reportOnEmployeeList; }
            set { this.ChangeProperty("ReportOnEmployeeList", ref _reportOnEmployeeList, value); }
        }

        [AuditTrail]
        public bool ReportOnGatePass
        {
            get { return _reportOnGatePass; }
            set { this.ChangeProperty("ReportOnGatePass", ref _reportOnGatePass, value); }
        }

        [AuditTrail]
        public string Remarks
        {
            get { return _remarks; }
            // Only maxLength is passed by name, set to 250; FormatString's other parameters keep
            // their defaults.
            set { this.ChangeProperty("Remarks", ref _remarks, FormatString(value, maxLength:250)); }
        }

        [AuditTrail]
        public bool IsActive
        {
            get { return _isActive; }
            set { this.ChangeProperty("IsActive", ref _isActive, value); }
        }

        [AuditTrail]
        public bool IsSystem
        {
            get { return _isSystem; }
            set { this.ChangeProperty("IsSystem", ref _isSystem, value); }
        }

        #endregion
        #region "Methods"

        public override string ToString()
        {
            // For ID 1, code "P" and name "Passport", this yields "ID: 1, Code: P, Name:
            // Passport".
            return string.Format("ID: {0}, Code: {1}, Name: {2}", ID, DocCode, DocName);
        }

        public static bool IsPassportTravelDocument(string docCode)
        {
            // The comparison ignores case, so "p" and "P" both count. The code is dereferenced
            // directly, so the argument must be non-null.
            return docCode.Equals("P", StringComparison.OrdinalIgnoreCase);
        }

        public static bool IsPassportTravelDocument(int docID)
        {
            // ID 1 is the ID that the preset table below maps to "P".
            return docID == 1;
        }

        public static bool IsPassportTravelDocument(TravelDocument travelDocument)
        {
            bool isPassportTravelDocument = false;

            // A null document gives false. Otherwise either a "P" code or a TypeID of 1 is enough,
            // so a document whose code and type ID disagree still counts if one of them indicates
            // a passport.
            if(travelDocument != null)
            {
                isPassportTravelDocument = IsPassportTravelDocument(travelDocument.DocCode) || IsPassportTravelDocument(travelDocument.TypeID);
            }

            return isPassportTravelDocument;
        }


        public static bool IsResidencyTravelDocument(string docCode)
        {
            // Both "A" and "C" count as residency. In the preset table these are IDs 2 and 3, and
            // IDs 8 to 11 also map to "A".
            return docCode.Equals("A", StringComparison.OrdinalIgnoreCase) ||
                   docCode.Equals("C", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Unlike the passport overload, this one looks only at DocCode and never at TypeID; a null
        /// document gives false.
        /// </summary>
        public static bool IsResidencyTravelDocument(TravelDocument travelDocument)
        {
            bool isResidencyTravelDocument = false;

            if (travelDocument != null)
            {
                isResidencyTravelDocument = IsResidencyTravelDocument(travelDocument.DocCode);
            }

            return isResidencyTravelDocument;
        }

        public static bool IsVisaTravelDocument(string docCode)
        {
            return docCode.Equals("V", StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Like the residency overload, it checks only DocCode and returns false for a null
        /// document.
        /// </summary>
        public static bool IsVisaTravelDocument(TravelDocument travelDocument)
        {
            bool isVisaTravelDocument = false;

            if (travelDocument != null)
            {
                isVisaTravelDocument = IsVisaTravelDocument(travelDocument.DocCode);
            }

            return isVisaTravelDocument;
        }

        /// <summary>
        /// Uses only the fixed code list: "B" gives true and "N" gives false. Unlike the overload
        /// below, it never reads a HasExpiryDate flag.
        /// </summary>
        public static bool IsTravelDocumentWithExpiryDate(string docCode)
        {
            return (DocsWithExpiryDate.Contains(docCode));
        }

        public static bool IsTravelDocumentWithExpiryDate(TravelDocument travelDocument)
        {
            bool isTravelDocumentWithExpiryDate = false;

            if (travelDocument != null)
            {
                // The document qualifies if its attached type has HasExpiryDate set or if its code
                // is in the fixed list. The flag can therefore add codes but cannot exclude P, B,
                // T or V.
                isTravelDocumentWithExpiryDate = (travelDocument.TravelDocumentType != null && travelDocument.TravelDocumentType.HasExpiryDate) ||
                DocsWithExpiryDate.Contains(travelDocument.DocCode);
            }

            return isTravelDocumentWithExpiryDate;
        }

        /// <summary>
        /// The cached list answers when CacheInfo is initialized and holds a list; otherwise the
        /// hardcoded table does. Both paths return an empty string for an unknown ID.
        /// </summary>
        public static string GetTravelDocumentCodeByID(int id)
        {
            if (CacheInfo.IsCacheInitialized && CacheInfo.TravelDocumentTypes != null)
            {
                return CacheInfo.TravelDocumentTypes.GetTravelDocumentCodeByID(id);

            }
            else
            {
                return GetPresetTravelDocumentCodeByID(id);
            }
        }

        /// <summary>
        /// Same cache-then-preset order as above, and both paths give 0 for an unknown code. The
        /// cached lookup ignores case but the preset switch does not, so "v" returns 0 before the
        /// cache is ready and "V" returns 17.
        /// </summary>
        public static int GetTravelDocumentIDByCode(string code)
        {
            if (CacheInfo.IsCacheInitialized && CacheInfo.TravelDocumentTypes != null)
            {
                return CacheInfo.TravelDocumentTypes.GetTravelDocumentIDByCode(code);

            }
            else
            {
                return GetPresetTravelDocumentIDByCode(code);

            }
        }

        /// <summary>
        /// Several IDs share a code: 5 and 6 both give "T", and 2, 8, 9, 10 and 11 all give "A".
        /// Any other ID, including 0 and negative values, gives an empty string.
        /// </summary>
        private static string GetPresetTravelDocumentCodeByID(int id)
        {
            switch (id)
            {
                case 1:
                    return "P";
                case 2:
                    return "A";
                case 3:
                    return "C";
                case 4:
                    return "B";
                case 5:
                    return "T";
                case 6:
                    return "T";
                case 7:
                    return "N";
                case 8:
                    return "A";
                case 9:
                    return "A";
                case 10:
                    return "A";
                case 11:
                    return "A";
                case 12:
                    return "M";
                case 13:
                    return "L";
                case 14:
                    return "IN";
                case 15:
                    return "IS";
                case 16:
                    return "F";
                case 17:
                    return "V";
                default:
                    return string.Empty;

            }
        }
        /// <summary>
        /// Inverse of the table above, but not one-to-one: each shared code maps back to its lowest
        /// ID, so "T" gives 5 and "A" gives 2. IDs 6 and 8 to 11 therefore never come back from a
        /// code.
        /// </summary>
        private static int GetPresetTravelDocumentIDByCode(string code)
        {
            switch (code)
            {
                case "P":
                    return 1;
                case "A":
                    return 2;
                case "C":
                    return 3;
                case "B":
                    return 4;
                case "T":
                    return 5;
                case "N":
                    return 7;
                case "M":
                    return 12;
                case "L":
                    return 13;
                case "IN":
                    return 14;
                case "IS":
                    return 15;
                case "F":
                    return 16;
                case "V":
                    return 17;
                default:
                    return 0;

            }
        }

        #endregion


    }

    /// <summary>
    /// Each lookup returns the first match in list order, so if IDs or codes repeat, the earliest
    /// entry wins.
    /// </summary>
    [Serializable]
    public class TravelDocumentTypes : BaseObjectList<TravelDocumentType>
    {
        #region "Constructors"
        public TravelDocumentTypes()
        {
        }

        #endregion
        #region "Methods"

        public TravelDocumentType GetTravelDocumentTypeByID(int id)
        {
            return this.FirstOrDefault(x => x.ID == id);
        }

        public TravelDocumentType GetTravelDocumentTypeByCode(string code)
        {
            // DocCode is matched ignoring case, and the result is null when nothing matches.
            return this.FirstOrDefault(x => x.DocCode.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A non-zero ID is tried first, and the code is used only if that finds nothing. With id
        /// 99 absent and code "V", the code lookup decides. With both arguments left at their
        /// defaults, the result is null.
        /// </summary>
        public TravelDocumentType GetTravelDocumentTypeByIdOrCode(int id = 0, string code = "")
        {
            TravelDocumentType travelDocumentType = null;

            if (id != 0)
            {
                travelDocumentType = GetTravelDocumentTypeByID(id);
            }

            if (travelDocumentType == null && !string.IsNullOrEmpty(code))
            {
                travelDocumentType = GetTravelDocumentTypeByCode(code);
            }

            return travelDocumentType;
        }

        /// <summary>
        /// Returns an empty string rather than null when no entry has the ID, the same result the
        /// preset table gives for an unknown ID.
        /// </summary>
        public string GetTravelDocumentCodeByID(int id)
        {
            var found = this.FirstOrDefault(x => x.ID == id);
            string value = string.Empty;

            if (found != null)
            {
                value = found.DocCode;
            }

            return value;
        }

        /// <summary>
        /// Matches ignoring case and returns 0 when nothing matches, the same value the preset
        /// table uses for an unknown code.
        /// </summary>
        public int GetTravelDocumentIDByCode(string code)
        {
            var found = this.FirstOrDefault(x => x.DocCode.Equals(code, StringComparison.OrdinalIgnoreCase));
            int value = 0;

            if (found != null)
            {
                value = found.ID;
            }

            return value;
        }

        public TravelDocumentTypes GetActiveTravelDocumentTypes()
        {
            return this.Where(x => x.IsActive).ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }

        /// <summary>
        /// Each report filter also requires IsActive, so an inactive type is left out even when its
        /// report flag is set.
        /// </summary>
        public TravelDocumentTypes GetTravelDocumentTypesForPassengerManifest()
        {
            return this.Where(x => x.IsActive && x.ReportOnPassengerManifest).ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }

        public TravelDocumentTypes GetTravelDocumentTypesForCrewManifest()
        {
            return this.Where(x => x.IsActive && x.ReportOnCrewManifest).ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }

        public TravelDocumentTypes GetTravelDocumentTypesForMasterCrewList()
        {
            return this.Where(x => x.IsActive && x.ReportOnMasterCrewList).ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }

        public TravelDocumentTypes GetTravelDocumentTypesForEmployeeList()
        {
            return this.Where(x => x.IsActive && x.ReportOnEmployeeList).ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }

        public TravelDocumentTypes GetTravelDocumentTypesForGatePass()
        {
            return this.Where(x => x.IsActive && x.ReportOnGatePass).ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }

        public TravelDocumentTypes GetTravelDocumentTypesWithUniqueCode()
        {
            // Only inactive entries are filtered out here. Duplicates are removed by Distinct
            // using the element type's own equality; DocCode is not compared in this method.
            return this.Where(x => x.IsActive).Distinct().ToObjectList<TravelDocumentType, TravelDocumentTypes>();
        }
        #endregion
    }
}
