/*
 * Describes one file attached to an owner, identified by a carrier code, an owner type and an
 * owner ID, and holds the file's bytes together with the metadata needed to store and check it.
 * The path constructor reads a file from disk and fills in the name, the size and the MIME type.
 * It also gives the document a separate random physical name. Validation rules registered with the
 * base object check the owner, the name, the extension against a fixed list, and the size against
 * a byte limit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Document : BaseObject
    {
        /// <summary>
        /// Each entry carries its leading dot and is lower case, because FileExtension returns the
        /// dot and lowercases it before the comparison. There is no trailing comma, so splitting
        /// yields no empty entry, and a file name with no extension is rejected.
        /// </summary>
        private const string AllowedFileExtensions = ".csv,.doc,.docx,.jpg,.jpeg,.pdf,.png,.txt,.xls,.xlsx,.xml,.zip";
        /// <summary>
        /// 7 × 1024 × 1024 bytes. IsValidFileSize uses a strict less-than, so a file of exactly
        /// 7340032 bytes fails the check.
        /// </summary>
        private const int MaximumFileSize = 7340032; // 7MB

        #region Private Fields

        private Guid _id;
        private string _ownerCarrierCode;
        private DocumentOwnerType _ownerType;
        private Guid _ownerID;
        private string _fileName;
        private string _physicalFileName;
        /// <summary>
        /// Null until content is loaded or assigned. FileSize is only derived from it in the path
        /// constructor.
        /// </summary>
        private byte[]? _content;
        private string _mimeType;
        private int _fileSize;
        private string _description;
        private string _createdBy;
        private DateTime? _createdTimestampUTC;
        private string _updatedBy;
        private DateTime? _updatedTimestampUTC;

        #endregion

        #region Constructors

        /// <summary>
        /// With an empty carrier code and an owner type of NotSet, IsValidOwner stays false until
        /// both are given.
        /// </summary>
        public Document()
        {
            _id = Guid.Empty;
            _ownerCarrierCode = string.Empty;
            _ownerType = DocumentOwnerType.NotSet;
            _ownerID = Guid.Empty;
            _fileName = string.Empty;
            _physicalFileName = string.Empty;
            _content = null;
            _mimeType = string.Empty;
            _fileSize = 0;
            _description = string.Empty;
            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
        }

        /// <summary>
        /// Fields are assigned directly rather than through the properties, so ChangeProperty is
        /// not called while the object is being built.
        /// </summary>
        public Document(string ownerCarrierCode, DocumentOwnerType ownerType, Guid ownerID, string filepath) : this()
        {
            _id = Guid.Empty;
            _ownerCarrierCode = ownerCarrierCode;
            _ownerType = ownerType;
            _ownerID = ownerID;
            // Only the name and extension are kept as the display name. The directory part of the
            // path is dropped.
            _fileName = Path.GetFileName(filepath);
            // Each document gets a fresh GUID string as its stored name, so two uploads with the
            // same FileName do not share a stored name.
            _physicalFileName = Guid.NewGuid().ToString();

            _content = Shared.Extensions.FileExtension.FileToByteArray(filepath);
            // When the read returns null, _fileSize keeps the 0 set by this(), and the document
            // still passes the size rule.
            if (_content != null)
            {
                _fileSize = _content.Length;
            }
            // The MIME type is looked up from the file name's extension, not from the bytes that
            // were read.
            _mimeType = Shared.Extensions.FileExtension.GetMimeType(_fileName);

            _createdBy = string.Empty;
            _createdTimestampUTC = null;
            _updatedBy = string.Empty;
            _updatedTimestampUTC = null;
        }
        #endregion

        #region Overriden Methods

        protected override List<ValidationRule> CreateValidationRules()
        {
            var rules = base.CreateValidationRules();
            // OwnerCarrierCode and OwnerType share IsValidOwner, so a missing carrier code or a
            // NotSet type fails both rules at once.
            rules.Add(new SimpleValidationRule("OwnerCarrierCode", "Document Owner is required", IsValidOwner));
            rules.Add(new SimpleValidationRule("OwnerType", "Document Owner is required", IsValidOwner));
            rules.Add(new SimpleValidationRule("FileName", "Document Filename is required", IsValidFileName));
            rules.Add(new SimpleValidationRule("FileExtension", "Document File Type is not valid", IsValidFileExtension));
            // The limit in the message is formatted from the same MaximumFileSize constant that
            // IsValidFileSize checks.
            rules.Add(new SimpleValidationRule("FileSize", $"Document Maximum File Size ({Shared.Extensions.FileExtension.ByteSizeToString(MaximumFileSize)}) is exceeded", IsValidFileSize));
            return rules;
        }

        #endregion

        #region Validation Methods
        public bool IsValidOwner()
        {
            return (!string.IsNullOrEmpty(_ownerCarrierCode) && _ownerType != DocumentOwnerType.NotSet);
        }

        public bool IsValidFileName()
        {
            return !string.IsNullOrEmpty(_fileName);
        }

        public bool IsValidFileExtension()
        {
            // For example, "Report.PDF" gives ".pdf", which is in the list, while "archive.tar.gz"
            // gives ".gz", which is not.
            return AllowedFileExtensions.Split(',').Contains(FileExtension);
        }

        public bool IsValidContent()
        {
            return Content != null;
        }

        public bool IsValidFileSize()
        {
            return _fileSize < MaximumFileSize;
        }

        #endregion

        #region Properties

        public Guid ID
        {
            get => _id;
            set => ChangeProperty("ID", ref _id, value);
        }

        public string OwnerCarrierCode
        {
            get => _ownerCarrierCode;
            set => ChangeProperty("OwnerCarrierCode", ref _ownerCarrierCode, value);
        }
        public DocumentOwnerType OwnerType
        {
            get => _ownerType;
            set => ChangeProperty("OwnerType", ref _ownerType, value);
        }
        public Guid OwnerID
        {
            get => _ownerID;
            set => ChangeProperty("OwnerID", ref _ownerID, value);
        }
        public string FileName
        {
            get => _fileName;
            set => ChangeProperty("FileName", ref _fileName, value);
        }

        public string PhysicalFileName
        {
            get => _physicalFileName;
            set => ChangeProperty("PhysicalFileName", ref _physicalFileName, value);
        }

        /// <summary>
        /// A read-only value derived on every call from _fileName, so setting FileName changes it
        /// too. An empty name gives an empty string.
        /// </summary>
        public string FileExtension
        {
            get
            {
                if (!string.IsNullOrEmpty(_fileName))
                {
                    return Path.GetExtension(_fileName).ToLower();
                }
                return string.Empty;
            }
        }

        public byte[]? Content
        {
            get => _content;
            set => ChangeProperty("Content", ref _content, value);
        }

        public string MimeType
        {
            get => _mimeType;
            set => ChangeProperty("MimeType", ref _mimeType, value);
        }
        public int FileSize
        {
            get => _fileSize;
            set => ChangeProperty("FileSize", ref _fileSize, value);
        }

        /// <summary>
        /// Formatted from the stored byte count, not from the current length of Content.
        /// </summary>
        public string ReadableFileSize
        {
            get => Shared.Extensions.FileExtension.ByteSizeToString(_fileSize);
        }

        public string Description
        {
            get => _description;
            // The value passes through FormatString with a 300-character limit before being
            // stored.
            set => ChangeProperty("Description", ref _description, FormatString(value, emptyStringIsNull: false, maxLength: 300));
        }

        public string CreatedBy
        {
            get => _createdBy;
            set => ChangeProperty("CreatedBy", ref _createdBy, value);
        }
        public DateTime? CreatedTimestampUTC
        {
            get => _createdTimestampUTC;
            set => ChangeProperty("CreatedTimestampUTC", ref _createdTimestampUTC, value);
        }
        public string UpdatedBy
        {
            get => _updatedBy;
            set => ChangeProperty("UpdatedBy", ref _updatedBy, value);
        }
        public DateTime? UpdatedTimestampUTC
        {
            get => _updatedTimestampUTC;
            set => ChangeProperty("UpdatedTimestampUTC", ref _updatedTimestampUTC, value);
        }

        #endregion

        #region Other Methods

        public override string ToString()
        {
            // Only the owner type and the file name are shown, not the owner ID or the carrier
            // code.
            return $"Owner Type: {_ownerType.ToString()}, Filename: {_fileName}";
        }

        #endregion
    }
}
