using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// SubSectionInformation contains section details of a particular country requirement
    /// </summary>
    [Serializable]
    public class TimaticSubSectionInformationResponse
    {
        #region Private Fields
        /// <summary>
        /// The name starts empty but the paragraph list starts null, so callers must check
        /// DocumentParagraphs for null before iterating it.
        /// </summary>
        private string _subSectionName;
        private List<TimaticDocumentParagraphResponse> _documentParagraphs;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for SubSectionInformation class
        /// </summary>
        public TimaticSubSectionInformationResponse()
        {
            _subSectionName = string.Empty;
            _documentParagraphs = null;
        }

        /// <summary>
        /// Overloaded constructor for SubSectionInformation class
        /// </summary>
        /// <param name="subSectionName">subSectionName of type string</param>
        public TimaticSubSectionInformationResponse(string subSectionName)
        {
            // The name is stored as given with no null check, so a null argument stays null here.
            _subSectionName = subSectionName;
            _documentParagraphs = null;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets SubSectionName
        /// </summary>
        public string SubSectionName
        {
            get
            {
                return _subSectionName;
            }
            set
            {
                _subSectionName = value;
            }
        }

        /// <summary>
        /// Gets or sets DocumentParagraphs
        /// </summary>
        public List<TimaticDocumentParagraphResponse> DocumentParagraphs
        {
            get
            {
                // Returns the live list rather than a copy, so changes made through it change this
                // object.
                return _documentParagraphs;
            }
            set
            {
                _documentParagraphs = value;
            }
        }
        #endregion
    }
}
