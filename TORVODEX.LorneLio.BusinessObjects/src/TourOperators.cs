/*
 * Holds the business objects for tour operators, scanned or keyed-in travel documents and document
 * security responses. TourOperators and TravelDocuments are lists with case-insensitive lookups:
 * tour operators are found by code or name, and travel documents are found mostly by SeqNo.
 * TravelDocument sends most property writes through ChangeProperty, often after CleanString and
 * FormatString, and registers validation rules that accept either typed data or a white-light
 * image. TravelDocuments uses those validators as a gate in AddTravelDocument and adds expiry and
 * country queries. TravelDocumentSecurityResponse turns its clear-to-board and warning flags into
 * a display colour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Serialization;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.Helpers;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class TourOperators : BaseObjectList<TourOperator>
    {
        /// <summary>
        /// Unlike AddTravelDocument, this does no duplicate or validity check, so two operators
        /// with the same code or name can be added.
        /// </summary>
        public void AddTourOperator(TourOperator tourOperator)
        {
            this.Add(tourOperator);
        }

        /// <summary>
        /// The match ignores case, so "abc" finds an operator whose Code is "ABC".
        /// </summary>
        public TourOperator GetTourOperatorByCode(string code)
        {
            return this.SingleOrNull(x => x.Code.Equals(code, StringComparison.OrdinalIgnoreCase));
        }

        public TourOperator GetTourOperatorByName(string name)
        {
            return this.SingleOrNull(x => x.TourOperatorName.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The code is tried first and the name only as a fallback, so if one operator's code
        /// equals another operator's name, the code match wins.
        /// </summary>
        public TourOperator GetTourOperatorByCodeOrName(string referenceID)
        {
            TourOperator tourOperator = null;
            tourOperator = GetTourOperatorByCode(referenceID);
            tourOperator = (tourOperator == null) ? GetTourOperatorByName(referenceID) : tourOperator;
            
            return tourOperator;
        }
    }

    /// <summary>
    /// Keeps one travel document for an owner: the holder's names, the document's identity fields,
    /// up to three scan images and the authentication outcome. SeqNo is the key that
    /// TravelDocuments uses to find it.
    /// </summary>
    [Serializable()]
    public class TravelDocument : BaseObject
    {
        private Guid _id;
        private TravelDocumentOwnerType _ownerType;
        private Guid _ownerID;
        /// <summary>
        /// Position key read by every BySeqNo lookup in TravelDocuments; the default constructor
        /// sets it to 1.
        /// </summary>
        private byte _seqNo;
        private string _lastName;
        private string _firstName;
        private string _middleName;
        private int _typeID;
        private TravelDocumentType _travelDocumentType;
        private string _docCode;
        private string _docNo;
        private DateTime? _docExpiry;
        private string _docIssue;
        /// <summary>
        /// Null means no image. The Has properties, HasImage, ImageCount and FirstAvailableImage
        /// test only for null, so a zero-length array counts as present.
        /// </summary>
        private byte[] _whiteLightImage;
        private byte[] _infraredImage;
        private byte[] _ultravioletImage;
        /// <summary>
        /// Starts as NotApplicable after initialisation, and HasVerificationData treats any other
        /// value as verification data.
        /// </summary>
        private AuthenticationResult _authenticationResult;
        private byte _verificationRiskFactor;
        private string _verificationErrors;
        /// <summary>
        /// Set directly, like _travelDocumentType, rather than through ChangeProperty.
        /// </summary>
        private bool _isAdditionalDocument;

        /// <summary>
        /// Sets the identity fields first, then calls InitializeTravelDocument, which writes every
        /// content property through its setter.
        /// </summary>
        public TravelDocument()
            : base()
        {
            _id = Guid.Empty;
            _ownerType = TravelDocumentOwnerType.Face;
            _seqNo = 1;

            InitializeTravelDocument();
        }

        /// <summary>
        /// Runs the default constructor first, so the content is already reset before the owner
        /// type and sequence number are overwritten.
        /// </summary>
        public TravelDocument(TravelDocumentOwnerType ownerType, byte seqNo)
            : this()
        {
            _ownerType = ownerType;
            _seqNo = seqNo;
        }

        /// <summary>
        /// Resets the document contents to their defaults. ID, SeqNo, OwnerType and
        /// IsAdditionalDocument are left as they are.
        /// </summary>
        private void InitializeTravelDocument()
        {
            this.OwnerID = Guid.Empty;
            this.LastName = string.Empty;
            this.FirstName = string.Empty;
            this.MiddleName = string.Empty;
            this.TypeID = 0;
            this.TravelDocumentType = null;
            this.DocCode = string.Empty;
            this.DocNo = string.Empty;
            this.DocExpiry = null;
            this.DocIssue = string.Empty;
            this.WhiteLightImage = null;
            this.InfraredImage = null;
            this.UltravioletImage = null;
            this.AuthenticationResult = AuthenticationResult.NotApplicable;
            this.VerificationRiskFactor = 0;
            this.VerificationErrors = string.Empty;
        }

        /// <summary>
        /// Adds four rules to the base set. The IsValidDocExpiry and IsValidDocIssue checks are not
        /// registered here.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            // The same IsValidType check and message are registered under TypeID, DocCode and
            // WhiteLightImage, so any one of those three properties satisfies all three rules.
            rules.Add(new SimpleValidationRule("TypeID", "Travel Document Type or Image is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidType)));
            rules.Add(new SimpleValidationRule("DocCode", "Travel Document Type or Image is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidType)));
            rules.Add(new SimpleValidationRule("WhiteLightImage", "Travel Document Type or Image is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidType)));
            // The DocNo rule also passes when a white-light image exists, which lets an image-only
            // document through without a typed number.
            rules.Add(new SimpleValidationRule("DocNo", "Travel Document Number is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidDocNo)));

            return rules;
        }

        /// <summary>
        /// Example: TypeID 0, DocCode empty and an image present gives true; TypeID 0, DocCode
        /// empty and no image gives false.
        /// </summary>
        public bool IsValidType()
        {
            return (this.TypeID > 0) || (!string.IsNullOrEmpty(this.DocCode)) || (this.WhiteLightImage != null);
        }

        /// <summary>
        /// Accepts 1 to 35 upper-case letters or digits, so "AB1234" passes while "" or "ab12"
        /// fails unless a white-light image is present.
        /// </summary>
        public bool IsValidDocNo()
        {
            return (Regex.IsMatch(_docNo, @"^([A-Z0-9]{1,35})$")) || (this.WhiteLightImage != null);
        }

        /// <summary>
        /// A document with no expiry is valid. Otherwise the expiry must be later than the current
        /// local time, so an expiry of midnight today is already past.
        /// </summary>
        public bool IsValidDocExpiry()
        {
            return (!DocExpiry.HasValue) || (DocExpiry.HasValue && DateTime.Now < DocExpiry.Value);
        }

        /// <summary>
        /// Accepts an empty string, the single letter "D", or exactly three upper-case letters, so
        /// "GBR" passes and "GB" fails.
        /// </summary>
        public bool IsValidDocIssue()
        {
            return (Regex.IsMatch(_docIssue, @"^(D|[A-Z]{3})?$"));
        }

        public Guid ID
        {
            get { return _id; }
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        public TravelDocumentOwnerType OwnerType
        {
            get { return _ownerType; }
            set { this.ChangeProperty("OwnerType", ref this._ownerType, value); }
        }

        public Guid OwnerID
        {
            get { return _ownerID; }
            set { this.ChangeProperty("OwnerID", ref this._ownerID, value); }
        }

        public byte SeqNo
        {
            get { return _seqNo; }
            set { this.ChangeProperty("SeqNo", ref this._seqNo, value); }
        }

        public string LastName
        {
            get { return _lastName; }
            // The name is run through CleanString and FormatString with a limit of 35 before
            // ChangeProperty stores it.
            set { this.ChangeProperty("LastName", ref this._lastName, this.FormatString(value.CleanString(), true, 35)); }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { this.ChangeProperty("FirstName", ref this._firstName, this.FormatString(value.CleanString(), true, 35)); }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { this.ChangeProperty("MiddleName", ref this._middleName, this.FormatString(value.CleanString(), true, 35)); }
        }

        /// <summary>
        /// Used as the fallback when DocCode is empty: TravelDocumentInfo and the residency and
        /// visa checks in TravelDocuments map it to a code.
        /// </summary>
        [AuditTrail]
        public int TypeID
        {
            get { return _typeID; }
            set { this.ChangeProperty("TypeID", ref this._typeID, value); }
        }

        /// <summary>
        /// The setter writes the field directly and skips ChangeProperty.
        /// </summary>
        public TravelDocumentType TravelDocumentType
        {
            get { return _travelDocumentType; }
            set { _travelDocumentType = value; }
        }

        public string DocCode
        {
            get { return _docCode; }
            // Unlike the other string setters, DocCode skips CleanString and goes only through
            // FormatString with a limit of 3.
            set { this.ChangeProperty("DocCode", ref this._docCode, this.FormatString(value, true, 3)); }
        }

        [AuditTrail]
        public string DocNo
        {
            get { return _docNo; }
            // Cleaned as AlphaNumeric and limited to 35, which matches the character set and
            // length that IsValidDocNo accepts.
            set { this.ChangeProperty("DocNo", ref this._docNo, this.FormatString(value.CleanString(DataElementType.AlphaNumeric), true, 35)); }
        }

        [AuditTrail]
        public DateTime? DocExpiry
        {
            get { return _docExpiry; }
            set { this.ChangeProperty("DocExpiry", ref this._docExpiry, value); }
        }

        [AuditTrail]
        public string DocIssue
        {
            get { return _docIssue; }
            // Cleaned as AlphaNone and limited to 3, which matches the longest form
            // IsValidDocIssue accepts.
            set { this.ChangeProperty("DocIssue", ref this._docIssue, this.FormatString(value.CleanString(DataElementType.AlphaNone), true, 3)); }
        }

        public bool HasWhiteLightImage
        {
            get { return _whiteLightImage != null; }
        }

        public byte[] WhiteLightImage
        {
            get { return _whiteLightImage; }
            set { this.ChangeProperty("WhiteLightImage", ref this._whiteLightImage, value); }
        }

        /// <summary>
        /// True only when the document type is known by DocCode, TypeID or a TravelDocumentType
        /// object, and both DocNo and DocIssue are non-empty. The expiry is not required.
        /// </summary>
        public bool HasTravelDocumentInfo
        {
            get { return (!string.IsNullOrEmpty(DocCode) || (TypeID != 0) || (TravelDocumentType != null))
                    && !string.IsNullOrEmpty(DocNo) && !string.IsNullOrEmpty(DocIssue); }
        }

        public string TravelDocumentInfo
        {
            get 
            { 
                // DocCode takes priority over TypeID. A document that has only a
                // TravelDocumentType object, with TypeID 0 and an empty DocCode, gives an empty
                // string here even though HasTravelDocumentInfo can be true for it.
                if (!string.IsNullOrEmpty(DocCode))
                    return string.Format("{0} / {1} / {2} / {3}", DocCode, DocNo, DocIssue, DocExpiry.FormatDate(DateFormat.ddMMMyy, "dd-MMM-yyyy"));
                else if (TypeID != 0)
                    return string.Format("{0} / {1} / {2} / {3}", TravelDocumentType.GetTravelDocumentCodeByID(TypeID), DocNo, DocIssue, DocExpiry.FormatDate(DateFormat.ddMMMyy, "dd-MMM-yyyy"));
                else
                    return string.Empty;
            }
        }

        public byte[] InfraredImage
        {
            get { return _infraredImage; }
            set { this.ChangeProperty("InfraredImage", ref this._infraredImage, value); }
        }

        public bool HasInfraredImage
        {
            get { return _infraredImage != null; }
        }

        public byte[] UltravioletImage
        {
            get { return _ultravioletImage; }
            set { this.ChangeProperty("UltravioletImage", ref this._ultravioletImage, value); }
        }

        public bool HasUltravioletImage
        {
            get { return _ultravioletImage != null; }
        }

        public bool HasImage
        {
            get { return this.HasWhiteLightImage || this.HasInfraredImage || this.HasUltravioletImage; }
        }

        /// <summary>
        /// Picks in the fixed order white light, then infrared, then ultraviolet. It returns null
        /// only when all three are missing.
        /// </summary>
        public byte[] FirstAvailableImage
        {
            get
            {
                if (this.HasWhiteLightImage)
                    return _whiteLightImage;
                if (this.HasInfraredImage)
                    return _infraredImage;
                if (this.HasUltravioletImage)
                    return _ultravioletImage;

                return null;
            }
        }

        /// <summary>
        /// Counts the images that are present, from 0 to 3.
        /// </summary>
        public int ImageCount
        {
            get
            {
                int numImages = 0;

                if (this.HasWhiteLightImage)
                    numImages++;
                if (this.HasInfraredImage)
                    numImages++;
                if (this.HasUltravioletImage)
                    numImages++;

                return numImages;
            }
        }

        public AuthenticationResult AuthenticationResult
        {
            get { return _authenticationResult; }
            set { this.ChangeProperty("AuthenticationResult", ref this._authenticationResult, value); }
        }

        /// <summary>
        /// Low and medium alerts share the orange colour, and high-severity and severe alerts share
        /// the red colour. Any other result gives Color.Empty.
        /// </summary>
        public Color AuthenticationResultAlertColor
        {
            get
            {
                // NoAlert uses the same green that TravelDocumentSecurityResponse.DisplayBackColor
                // uses for a clean clear-to-board response.
                if (_authenticationResult == AuthenticationResult.NoAlert)
                    return Color.FromArgb(80, 175, 000); // RGB(80, 175, 000)
                else if (_authenticationResult == AuthenticationResult.LowAlert || _authenticationResult == AuthenticationResult.MediumAlert)
                    return Color.FromArgb(245, 125, 000); // RGB(245, 125, 000)
                else if (_authenticationResult == AuthenticationResult.HighSeverityAlert || _authenticationResult == AuthenticationResult.SevereAlert)
                    return Color.FromArgb(205, 65, 65); // RGB(205, 65, 65)
                else
                    return Color.Empty;
            }
        }

        /// <summary>
        /// Any value above 0 makes HasVerificationData true, even with no image and no
        /// authentication result.
        /// </summary>
        public byte VerificationRiskFactor
        {
            get { return _verificationRiskFactor; }
            set { this.ChangeProperty("VerificationRiskFactor", ref this._verificationRiskFactor, value); }
        }

        public string VerificationErrors
        {
            get { return _verificationErrors; }
            set { this.ChangeProperty("VerificationErrors", ref this._verificationErrors, value); }
        }

        /// <summary>
        /// True if there is any image, any authentication result other than NotApplicable, or a
        /// risk factor above 0.
        /// </summary>
        public bool HasVerificationData
        {
            get { return this.HasImage || this._authenticationResult != AuthenticationResult.NotApplicable || this._verificationRiskFactor > 0; }
        }

        public bool IsAdditionalDocument
        {
            get { return _isAdditionalDocument; }
            set { _isAdditionalDocument = value; }
        }

        /// <summary>
        /// Needs both DocCode and DocNo. DocIssue may be empty, so code "P" and number "X1" with no
        /// issue give "P / X1 / ".
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(_docCode) && !string.IsNullOrEmpty(_docNo))
                return string.Format("{0} / {1} / {2}", _docCode, _docNo, _docIssue);
            else
                return string.Empty;

        }

        /// <summary>
        /// Copies only the content properties through their setters, so values pass through
        /// CleanString and FormatString again. ID, OwnerType, OwnerID and SeqNo keep the defaults
        /// of a new instance, and the image arrays are shared by reference.
        /// </summary>
        public TravelDocument Copy()
        {
            TravelDocument travelDocument = new TravelDocument()
            {
                LastName = this.LastName,
                FirstName = this.FirstName,
                MiddleName = this.MiddleName,
                TypeID = this.TypeID,
                TravelDocumentType = this.TravelDocumentType,
                DocCode = this.DocCode,
                DocNo = this.DocNo,
                DocExpiry = this.DocExpiry,
                DocIssue = this.DocIssue,
                WhiteLightImage = this.WhiteLightImage,
                InfraredImage = this.InfraredImage,
                UltravioletImage = this.UltravioletImage,
                AuthenticationResult = this.AuthenticationResult,
                VerificationRiskFactor = this.VerificationRiskFactor,
                VerificationErrors = this.VerificationErrors,
                IsAdditionalDocument = this.IsAdditionalDocument
            };

            return travelDocument;
        }

        /// <summary>
        /// Overwrites the same content properties that Copy covers. This object's ID, OwnerType,
        /// OwnerID and SeqNo stay unchanged.
        /// </summary>
        public void CopyFrom(TravelDocument sourceTravelDocument)
        {
            this.LastName = sourceTravelDocument.LastName;
            this.FirstName = sourceTravelDocument.FirstName;
            this.MiddleName = sourceTravelDocument.MiddleName;
            this.TypeID = sourceTravelDocument.TypeID;
            this.TravelDocumentType = sourceTravelDocument.TravelDocumentType;
            this.DocCode = sourceTravelDocument.DocCode;
            this.DocNo = sourceTravelDocument.DocNo;
            this.DocExpiry = sourceTravelDocument.DocExpiry;
            this.DocIssue = sourceTravelDocument.DocIssue;
            this.WhiteLightImage = sourceTravelDocument.WhiteLightImage;
            this.InfraredImage = sourceTravelDocument.InfraredImage;
            this.UltravioletImage = sourceTravelDocument.UltravioletImage;
            this.AuthenticationResult = sourceTravelDocument.AuthenticationResult;
            this.VerificationRiskFactor = sourceTravelDocument.VerificationRiskFactor;
            this.VerificationErrors = sourceTravelDocument.VerificationErrors;
            this.IsAdditionalDocument = sourceTravelDocument.IsAdditionalDocument;
        }

        /// <summary>
        /// The Copy snapshot is needed because CopyFrom overwrites this object before
        /// travelDocument2 reads from it. Each object keeps its own ID, owner and SeqNo, so only
        /// the document contents trade places between two sequence slots.
        /// </summary>
        public void SwitchTravelDocuments(TravelDocument travelDocument2)
        {
            TravelDocument tmpTravelDocument1 = this.Copy();
            this.CopyFrom(travelDocument2);
            travelDocument2.CopyFrom(tmpTravelDocument1);
        }
        /// <summary>
        /// Compares TypeID, DocNo without regard to case, DocExpiry, and DocIssue with case.
        /// DocCode, the names and the images are not compared, so two documents with different
        /// codes but the same TypeID, number, expiry and issue count as equal.
        /// </summary>
        public bool IsEquals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            
            TravelDocument travelDocument = (TravelDocument)obj;

            return this.TypeID.Equals(travelDocument.TypeID) && this.DocNo.Equals(travelDocument.DocNo, StringComparison.OrdinalIgnoreCase)
                && this.DocExpiry.Equals(travelDocument.DocExpiry) && this.DocIssue.Equals(travelDocument.DocIssue);
        }

        /// <summary>
        /// Takes only the front images from the scan and does not set TravelDocumentType, OwnerID
        /// or SeqNo. Each value passes through its property setter's formatting.
        /// </summary>
        public void PopulateFromTravelDocumentScan(TORVODEX.Shared.PCM.TravelDocumentScan travelDocScan)
        {
            this.LastName = travelDocScan.LastName;
            this.FirstName = travelDocScan.FirstName;
            this.MiddleName = travelDocScan.MiddleName;
            this.TypeID = travelDocScan.DocumentTypeID;
            this.DocCode = travelDocScan.DocumentCode;
            this.DocNo = travelDocScan.DocumentNo;
            this.DocExpiry = travelDocScan.DocumentExpiry;
            this.DocIssue = travelDocScan.DocumentIssue;
            this.WhiteLightImage = travelDocScan.WhiteLightImageFront;
            this.InfraredImage = travelDocScan.InfraredLightImageFront;
            this.UltravioletImage = travelDocScan.UltravioletLightImageFront;
            this.AuthenticationResult = travelDocScan.AuthenticationResult;
            this.VerificationRiskFactor = travelDocScan.AuthenticationRiskFactor;
            // The authentication alerts are stored as their XML-serialised form in the
            // VerificationErrors string.
            this.VerificationErrors = XmlSerialization.Serialize(travelDocScan.AuthenticationAlerts, true, false, false);
        }

        /// <summary>
        /// Fills TypeID and DocCode from the type only where they are blank. If the type has no
        /// expiry date, any expiry is dropped. If the type has no issue country, any issue is
        /// cleared; otherwise a default issue country replaces the current issue. Example: a type
        /// with HasIssueCountry false and issue "GBR" gives "". The expiry and issue are written
        /// straight to their fields, bypassing the setters and their ChangeProperty calls.
        /// </summary>
        public void ValidateTravelDocumentFromDocumentType(TravelDocumentType travelDocumentType)
        {
            if (travelDocumentType != null)
            {
                if (this.TypeID == 0)
                    this.TypeID = travelDocumentType.ID;
                // When the type has no issue country and the issue is already empty, control falls
                // through to the HasDefaultIssueCountry branch.
                if (string.IsNullOrEmpty(this._docCode))
                    this.DocCode = travelDocumentType.DocCode;
                // Clear travel document expiry if document doesn't have it
                if (!travelDocumentType.HasExpiryDate && this._docExpiry.HasValue)
                    this._docExpiry = null;
                // Clear travel document issue if it doesn't have an issue country
                if (!travelDocumentType.HasIssueCountry && !string.IsNullOrEmpty(_docIssue))
                    this._docIssue = string.Empty;
                else if (travelDocumentType.HasDefaultIssueCountry)
                    this._docIssue = travelDocumentType.IssueCountry;
            }
        }

        /// <summary>
        /// Keeps ID, SeqNo, OwnerType and IsAdditionalDocument, so the slot can be found again by
        /// SeqNo and refilled.
        /// </summary>
        public void ClearTravelDocument()
        {
            InitializeTravelDocument();
        }
    }

    /// <summary>
    /// Holds an owner's travel documents. Most lookups are keyed by SeqNo, and AddTravelDocument
    /// acts as a gate that rejects invalid or repeated documents.
    /// </summary>
    [Serializable()]
    public class TravelDocuments : BaseObjectList<TravelDocument>
    {
        public TravelDocuments()
            : base()
        {

        }

        /// <summary>
        /// Reading gives true if any document is dirty. Writing takes a ToList snapshot and sets
        /// the same flag on every document.
        /// </summary>
        public bool IsDirty
        {
            get { return this.Any(x => x.IsDirty); }
            set { this.ToList().ForEach(x => x.IsDirty = value); }
        }

        /// <summary>
        /// An empty list is valid, because All is true when there are no items.
        /// </summary>
        public bool IsValid
        {
            get { return this.All(x => x.IsValid); }
        }

        public int TotalCount()
        {
            return this.Count;
        }

        /// <summary>
        /// Silently ignores a document that fails IsValidType or IsValidDocNo, or whose code and
        /// number, both compared without regard to case, are already in the list.
        /// </summary>
        public void AddTravelDocument(TravelDocument travelDocument)
        {
            if (travelDocument.IsValidType() && travelDocument.IsValidDocNo() && GetTravelDocumentByCodeAndNumber(travelDocument.DocCode, travelDocument.DocNo) == null)
                this.Add(travelDocument);
        }

        /// <summary>
        /// Keeps every item in the list and resets its contents. Each cleared document keeps its
        /// SeqNo.
        /// </summary>
        public void ClearTravelDocuments()
        {
            foreach (TravelDocument travelDocument in this)
            {
                travelDocument.ClearTravelDocument();
            }
        }

        /// <summary>
        /// Resets the document's contents but leaves it in the list, unlike
        /// RemoveTravelDocumentBySeqNo.
        /// </summary>
        public void ClearTravelDocumentBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            if (travelDocument != null)
                travelDocument.ClearTravelDocument();
        }

        public void RemoveTravelDocuments()
        {
            this.Clear();
        }

        /// <summary>
        /// A SeqNo with no match does nothing.
        /// </summary>
        public void RemoveTravelDocumentBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            if (travelDocument != null)
                this.Remove(travelDocument);
        }

        /// <summary>
        /// Every BySeqNo getter below goes through this lookup and returns an empty string, 0 or
        /// null when it finds nothing.
        /// </summary>
        public TravelDocument GetTravelDocumentBySeqNo(byte seqNo)
        {
            return this.SingleOrNull(x => x.SeqNo.Equals(seqNo));
        }

        public string GetTravelDocumentInfoBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? string.Empty : travelDocument.TravelDocumentInfo;
        }

        /// <summary>
        /// Uses FirstOrDefault, so when several documents share a code, the earliest in the list is
        /// returned.
        /// </summary>
        public TravelDocument GetTravelDocumentByCode(string docCode)
        {
            return this.FirstOrDefault(x => x.DocCode.Equals(docCode, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// AddTravelDocument uses this with the incoming code and number as its duplicate check.
        /// </summary>
        public TravelDocument GetTravelDocumentByCodeAndNumber(string docCode, string docNumber)
        {
            return this.SingleOrNull(x => x.DocCode.Equals(docCode, StringComparison.OrdinalIgnoreCase) && x.DocNo.Equals(docNumber, StringComparison.OrdinalIgnoreCase));
        }

        public TravelDocument GetTravelDocumentByCodeAndIssue(string docCode, string docIssue)
        {
            return this.SingleOrNull(x => x.DocCode.Equals(docCode, StringComparison.OrdinalIgnoreCase) && x.DocIssue.Equals(docIssue, StringComparison.OrdinalIgnoreCase));
        }

        public int GetTravelDocumentTypeIDBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? 0 : travelDocument.TypeID;
        }

        public TravelDocumentType GetTravelDocumentTypeBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? null : travelDocument.TravelDocumentType;
        }

        public string GetTravelDocumentCodeBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? string.Empty : travelDocument.DocCode;
        }

        public string GetTravelDocumentNumberBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? string.Empty : travelDocument.DocNo;
        }

        /// <summary>
        /// Uses the first document whose DocCode is "P" and returns the GetPrefix result of its
        /// DocNo with the arguments Alpha, 0, 0, 2. With no such document it returns an empty
        /// string.
        /// </summary>
        public string GetTravelDocumentPassportSeries()
        {
            TravelDocument travelDocument = GetTravelDocumentByCode("P");

            return (travelDocument == null) ? string.Empty : travelDocument.DocNo.GetPrefix(TextFormatType.Alpha, 0, 0, 2);
        }

        public DateTime? GetTravelDocumentExpiryBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? null : travelDocument.DocExpiry;
        }
            
         public string GetTravelDocumentIssueBySeqNo(byte seqNo)
        {
            TravelDocument travelDocument = GetTravelDocumentBySeqNo(seqNo);

            return (travelDocument == null) ? string.Empty : travelDocument.DocIssue;
        }

        /// <summary>
        /// Maps each document's TypeID to a code before testing it, so a document that has only
        /// DocCode and TypeID 0 is judged on the code returned for ID 0.
        /// </summary>
        public bool HasResidencyTravelDocumentForIssuedByCountry(string issuedBy)
        {
            return this.Any(x => TravelDocumentType.IsResidencyTravelDocument(TravelDocumentType.GetTravelDocumentCodeByID(x.TypeID))
                && x.DocIssue.Equals(issuedBy, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasVisaTravelDocumentForIssuedByCountry(string issuedBy)
        {
            return this.Any(x => TravelDocumentType.IsVisaTravelDocument(TravelDocumentType.GetTravelDocumentCodeByID(x.TypeID))
                && x.DocIssue.Equals(issuedBy, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Matches on DocCode "V" and the issue, not on TypeID as
        /// HasVisaTravelDocumentForIssuedByCountry does, so a visa identified only by TypeID gives
        /// null here.
        /// </summary>
        public DateTime? GetVisaTravelDocumentExpiryDateForIssuedByCountry(string issuedBy)
        {
            TravelDocument travelDocument = GetTravelDocumentByCodeAndIssue("V", issuedBy);

            return (travelDocument == null) ? null : travelDocument.DocExpiry;
        }

        public bool HasTravelDocumentImage
        {
            get { return this.Any(x => x.HasImage); }
        }

        /// <summary>
        /// True when the expiry minus the given number of days falls before today. With the default
        /// of 0, that means already expired. With days = 14, an expiry ten days from today gives
        /// four days ago, so the document counts.
        /// </summary>
        public bool HasTravelDocumentWithinDaysOfExpiry(int days = 000)
        {
            return this.Any(x => x.DocExpiry.HasValue && DateTime.Compare(x.DocExpiry.Value.AddDays(-days), DateTime.Today) < 000);
        }

        /// <summary>
        /// Counts the documents that HasTravelDocumentWithinDaysOfExpiry would match, using the
        /// same rule.
        /// </summary>
        public int GetTravelDocumentsWithinDaysOfExpiryCount(int days = 000)
        {
            return this.Count(x => x.DocExpiry.HasValue && DateTime.Compare(x.DocExpiry.Value.AddDays(-days), DateTime.Today) < 000);
        }
    }

    /// <summary>
    /// Records one country's security response to a travel document check: a one-character code, a
    /// description, instructions, and flags that set the display colour.
    /// </summary>
    [Serializable()]
    public class TravelDocumentSecurityResponse : BaseObject
    {
        private string _countryEntity;
        private string _responseCode;
        private string _description;
        private string _instructions;
        private bool _isClearToBoard;
        private bool _isWarning;
        private bool _isOutageResponse;

        public TravelDocumentSecurityResponse()
            : base()
        {
            _countryEntity = string.Empty;
            _responseCode = string.Empty;
            _description = string.Empty;
            _instructions = string.Empty;
            _isClearToBoard = false;
            _isWarning = false;
            _isOutageResponse = false;
        }

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule("CountryEntity", "Country is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidCountryEntity)));
            rules.Add(new SimpleValidationRule("ResponseCode", "Response Code is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidResponseCode)));
            rules.Add(new SimpleValidationRule("Description", "Description is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidDescription)));

            return rules;
        }

        public bool IsValidCountryEntity()
        {
            return !string.IsNullOrEmpty(_countryEntity);
        }

        public bool IsValidResponseCode()
        {
            return !string.IsNullOrEmpty(_responseCode);
        }

        public bool IsValidDescription()
        {
            return !string.IsNullOrEmpty(_description);
        }

        [AuditTrail]
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { this.ChangeProperty("CountryEntity", ref this._countryEntity, value); }
        }

        [AuditTrail]
        public string ResponseCode
        {
            get { return _responseCode; }
            // FormatString limits the code to 1 character, and DisplayCode returns this same
            // stored value.
            set { this.ChangeProperty("ResponseCode", ref this._responseCode, this.FormatString(value, true, 1)); }
        }

        public string DisplayCode
        {
            get { return _responseCode; }
        }

        public Color DisplayForeColor
        {
            get { return Color.White; }
        }

        /// <summary>
        /// A response that is not clear to board is red whatever the warning flag says. A clear
        /// response with a warning is orange, and a clear response without one is green.
        /// </summary>
        public Color DisplayBackColor
        {
            get
            {
                if (!_isClearToBoard)
                    return Color.FromArgb(205, 65, 65); // RGB(205, 65, 65)
                else if (_isWarning)
                    return Color.FromArgb(245, 125, 000); // RGB(245, 125, 000)
                else
                    return Color.FromArgb(80, 175, 000); // RGB(80, 175, 000)
            }
        }

        [AuditTrail]
        public string Description
        {
            get { return _description; }
            // Limited to 200 characters, with the flag false unlike the other formatted setters
            // here.
            set { this.ChangeProperty("Description", ref this._description, this.FormatString(value, false, 200)); }
        }

        [AuditTrail]
        public string Instructions
        {
            get { return _instructions; }
            set { this.ChangeProperty("Instructions", ref this._instructions, value); }
        }

        [AuditTrail]
        public bool IsClearToBoard
        {
            get { return _isClearToBoard; }
            set { this.ChangeProperty("IsClearToBoard", ref this._isClearToBoard, value); }
        }

        [AuditTrail]
        public bool IsOutageResponse
        {
            get { return _isOutageResponse; }
            set { this.ChangeProperty("IsOutageResponse", ref this._isOutageResponse, value); }
        }

        [AuditTrail]
        public bool IsWarning
        {
            get { return _isWarning; }
            set { this.ChangeProperty("IsWarning", ref this._isWarning, value); }
        }
    }

    [Serializable()]
    public class TravelDocumentSecurityResponses : BaseObjectList<TravelDocumentSecurityResponse>
    {
        public TravelDocumentSecurityResponses()
            : base()
        {

        }

        /// <summary>
        /// Returns the first outage response for the country, matched without regard to case, or
        /// null when the list has none.
        /// </summary>
        public TravelDocumentSecurityResponse GetOutageResponse(string countryEntity)
        {
            return this.FirstOrDefault(x => x.CountryEntity.Equals(countryEntity, StringComparison.OrdinalIgnoreCase) && x.IsOutageResponse);
        }
    }
}
