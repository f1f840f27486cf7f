/*
 * Holds one passenger manifest file attached to a flight: its flight, carrier, import format,
 * display name, a generated storage name, raw bytes, MIME type and creation details. The file
 * constructor reads the name from a path and takes the bytes either from the caller or from that
 * path. It then derives the MIME type from that name. Four validation rules, added to the base
 * class's list, require a flight ID, a chosen format, a non-empty file name and non-null content.
 * Settable properties pass each change through the base class's ChangeProperty with the property's
 * name, while FormatName and FileExtension are computed on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using System.Xml.Serialization;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.Extensions;
using System.IO;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class FlightManifest : BaseObject
    {
        #region Constructors
        /// <summary>
        /// Gives every field a defined starting value (empty IDs and strings, format NotSet, null
        /// content), so a new instance fails all four rules added in CreateValidationRules until
        /// they are filled; only the creation time gets a real value, the current UTC time.
        /// </summary>
        public FlightManifest()
            : base()
        {
            this._id = Guid.Empty;
            this._flightID = Guid.Empty;
            this._carrierCode = String.Empty;
            this._isImported = false;
            this._format = PassengerManifestImportType.NotSet;
            this._fileName = String.Empty;
            this._physicalFileName = String.Empty;
            this._content = null;
            this._mimeType = String.Empty;
            this._createdBy = String.Empty;
            this._createdTimestampUTC = DateTime.UtcNow;
        }
        /// <summary>
        /// Builds a manifest for an import: it runs the default constructor first, then overwrites
        /// the fields, marks the manifest as imported and leaves ID and CreatedBy empty.
        /// </summary>
        public FlightManifest(Guid flightID, string carrierCode, PassengerManifestImportType format, string filepath, byte[] content = null)
            : this()
        {
            this._id = Guid.Empty;
            this._flightID = flightID;
            this._carrierCode = carrierCode;
            this._isImported = true;
            this._format = format;
            // Keeps only the last part of the path, e.g. "in/m.xml" yields "m.xml"; a path ending
            // in a separator yields an empty name, which then fails IsValidFileName.
            this._fileName = System.IO.Path.GetFileName(filepath);
            // The stored name is a fresh GUID string unrelated to the file's own name, so two
            // imports of files with the same name get different stored names.
            this._physicalFileName = Guid.NewGuid().ToString();
            // Caller-supplied bytes win and the path is read only when content is null, so with
            // bytes in hand the path serves only to supply the name.
            if (content != null)
                this._content = content;
            else
                this._content = TORVODEX.Shared.Extensions.FileExtension.FileToByteArray(filepath);
            // Must come after the file name is assigned, because the MIME type is looked up from
            // FileName, which returns _fileName.
            this._mimeType = TORVODEX.Shared.Extensions.FileExtension.GetMimeType(this.FileName);
            this._createdBy = string.Empty;
            this._createdTimestampUTC = DateTime.UtcNow;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Extends the base list instead of replacing it, so the base class's rules still apply;
        /// each added rule pairs a property name and message with one of the check methods below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("FlightID", "Flight ID is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFlightID)));
            rules.Add(new SimpleValidationRule("Format", "Manifest Format is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFormat)));
            rules.Add(new SimpleValidationRule("FileName", "Manifest Filename is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidFileName)));
            rules.Add(new SimpleValidationRule("Content", "Manifest File Content is null",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidContent)));
            return rules;
        }
        /// <summary>
        /// Validate whether the FlightID has been set.
        /// </summary>
        /// <returns></returns>
        public bool IsValidFlightID()
        {
            return (this._flightID != Guid.Empty);
        }
        /// <summary>
        /// Validate whether the Import Format has been set.
        /// </summary>
        /// <returns></returns>
        public bool IsValidFormat()
        {
            return (this._format != PassengerManifestImportType.NotSet);
        }
        /// <summary>
        /// Validate whether the FileName has been set.
        /// </summary>
        /// <returns></returns>
        public bool IsValidFileName()
        {
            // Null and empty both fail; a name made only of spaces passes.
            return (!String.IsNullOrEmpty(this._fileName));
        }
        /// <summary>
        /// Validate whether the File Content has been set.
        /// </summary>
        /// <returns></returns>
        public bool IsValidContent()
        {
            // Only null fails; an empty byte array counts as present.
            return (this._content != null);
        }
        #endregion Methods

        #region Properties
        /// <summary>
        /// System ID.
        /// </summary>
        public Guid ID
        {
            get { return this._id; }
            set
            { this.ChangeProperty<Guid>("ID", ref this._id, value); }
        }
        /// <summary>
        /// Flight ID.
        /// </summary>
        public Guid FlightID
        {
            get { return this._flightID; }
            set
            { this.ChangeProperty<Guid>("FlightID", ref this._flightID, value); }
        }
        /// <summary>
        /// Airline Carrier Code.
        /// </summary>
        public string CarrierCode
        {
            get { return this._carrierCode; }
            set
            { this.ChangeProperty<string>("CarrierCode", ref this._carrierCode, value); }
        }
        /// <summary>
        /// Indicates whether this manifest is actually imported from an external
        /// system or manually generated.
        /// </summary>
        public bool IsImported
        {
            get { return this._isImported; }
            set
            { this.ChangeProperty<bool>("IsImported", ref this._isImported, value); }
        }
        /// <summary>
        /// Manifest Type Format
        /// </summary>
        public PassengerManifestImportType Format
        {
            get { return this._format; }
            set
            { this.ChangeProperty<PassengerManifestImportType>("Format", ref this._format, value); }
        }
        /// <summary>
        /// Format Name.
        /// </summary>
        public string FormatName
        {
            // Computed from _format on every read, so it follows changes to Format and has no
            // setter of its own.
            get { return this._format.GetDescription(); }
        }
        /// <summary>
        /// FileName.
        /// </summary>
        public string FileName
        {
            get { return this._fileName; }
            set
            { this.ChangeProperty<string>("FileName", ref this._fileName, value); }
        }
        /// <summary>
        /// Physical File Name.
        /// A system generated Guid value set when the actual import files are saved.
        /// </summary>
        public string PhysicalFileName
        {
            get { return this._physicalFileName; }
            set
            { this.ChangeProperty<string>("PhysicalFileName", ref this._physicalFileName, value); }
        }
        /// <summary>
        /// Returns the FileExtension of the manifest file. 
        /// Example: .xml or .txt
        /// </summary>
        public string FileExtension
        {
            get
            {
                // Example: "Manifest.XML" gives ".xml"; a name with no dot gives an empty string,
                // as does an unset name.
                if (!String.IsNullOrEmpty(this._fileName))
                    return Path.GetExtension(this._fileName).ToLower();
                else
                    return String.Empty;
            }
        }
        /// <summary>
        /// Content (Raw Binary Blob)
        /// </summary>
        public byte[] Content
        {
            get { return this._content; }
            set
            { this.ChangeProperty<byte[]>("Content", ref this._content, value); }
        }
        /// <summary>
        /// Multipurpose Internet Mail Extensions (MIME) Type.
        /// Example: "text/xml"
        /// </summary>
        public string MimeType
        {
            get { return this._mimeType; }
            set
            { this.ChangeProperty<string>("MimeType", ref this._mimeType, value); }
        }
        /// <summary>
        /// Created by user.
        /// </summary>
        public string CreatedBy
        {
            get { return this._createdBy; }
            set
            { this.ChangeProperty<string>("CreatedBy", ref this._createdBy, value); }
        }
        /// <summary>
        /// Created Timestamp (UTC).
        /// </summary>
        public DateTime? CreatedTimestampUTC
        {
            // Nullable even though both constructors fill it with the current UTC time, so it is
            // null only if a caller sets it that way.
            get { return this._createdTimestampUTC; }
            set
            { this.ChangeProperty<DateTime?>("CreatedTimestampUTC", ref this._createdTimestampUTC, value); }
        }
        #endregion Properties

        #region Overrides
        /// <summary>
        /// Shows the format's description rather than its enum name, e.g. "Format:
        /// &lt;description&gt;, Filename: m.xml".
        /// </summary>
        public override string ToString()
        {
            return string.Format("Format: {0}, Filename: {1}",
                this._format.GetDescription(),
                this._fileName);
        }
        #endregion Overrides

        #region Member Variables
        private Guid _id;
        private Guid _flightID;
        private string _carrierCode;
        private bool _isImported;
        private PassengerManifestImportType _format;
        private string _fileName;
        private string _physicalFileName;
        private byte[] _content;
        private string _mimeType;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        #endregion Member Variables
    }
}
