using System;
using System.Collections.Generic;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// DocumentParagraph
    /// </summary>
    [Serializable]
    public class TimaticDocumentParagraphResponse
    {
        #region Private Fields
        private TimaticParagraphType _paragraphType;
        private string _paragraphText;
        /// <summary>
        /// Paragraphs nest through this list into a tree of any depth, and a null list marks a
        /// leaf.
        /// </summary>
        private List<TimaticDocumentParagraphResponse> _childParagraphs;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor for DocumentParagraph class
        /// </summary>
        public TimaticDocumentParagraphResponse()
        {
            // None is the unset paragraph type, and it is also what a default-constructed
            // paragraph keeps until assigned.
            _paragraphType = TimaticParagraphType.NotSet;
            _paragraphText = string.Empty;
            // Children stay null until assigned, so code walking the tree must treat null as no
            // children.
            _childParagraphs = null;
        }

        /// <summary>
        /// Overloaded constructor for DocumentParagraph class
        /// </summary>
        /// <param name="paragraphType">paragraphType of type ParagraphType</param>
        /// <param name="paragraphText">paragraphText of type string</param>
        public TimaticDocumentParagraphResponse(TimaticParagraphType paragraphType, string paragraphText)
        {
            _paragraphType = paragraphType;
            _paragraphText = paragraphText;
            _childParagraphs = null;
        }
        #endregion

        #region Public Members
        /// <summary>
        /// Gets or sets ParagraphType
        /// </summary>
        public TimaticParagraphType ParagraphType
        {
            get
            {
                return _paragraphType;
            }
            set
            {
                _paragraphType = value;
            }
        }

        /// <summary>
        /// Gets or sets ParagraphText
        /// </summary>
        public string ParagraphText
        {
            get
            {
                return _paragraphText;
            }
            set
            {
                _paragraphText = value;
            }
        }
        
        /// <summary>
        /// Gets or sets ChildParagraphs
        /// </summary>
        public List<TimaticDocumentParagraphResponse> ChildParagraphs
        {
            get
            {
                // Returns the live list, so edits made through it change this paragraph's subtree.
                return _childParagraphs;
            }
            set
            {
                _childParagraphs = value;
            }
        }
        #endregion
    }
}
