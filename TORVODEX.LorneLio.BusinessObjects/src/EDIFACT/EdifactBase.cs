/*
 * Base for EDIFACT objects: subclasses record validation errors in a shared protected list, which
 * is exposed both as the live list and as one joined text. IsValid here accepts everything and
 * never adds errors.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT
{
    public abstract class EdifactBase
    {
        #region Validation

        public virtual bool IsValid()
        {
            return true;
        }

        [NotMapped()]
        [XmlIgnore()]
        public List<string> ValidationErrorsList
        {
            // Returns the list itself, not a copy, so callers that add or clear entries change
            // what ValidationErrorsText reports.
            get { return _validationErrors; }
        }

        [NotMapped()]
        [XmlIgnore()]
        public string ValidationErrorsText
        {
            get
            {
                StringBuilder sbValidationMessages = new StringBuilder();
                foreach (string validationError in _validationErrors)
                {
                    sbValidationMessages.AppendLine(validationError);
                }
                // Each error goes on its own line and Trim drops the final line break, so ["A",
                // "B"] gives "A", a newline, "B", and an empty list gives an empty string.
                return sbValidationMessages.ToString().Trim();
            }
        }

        protected List<string> _validationErrors = new List<string>();
        #endregion Validation
    }
}
