/*
 * Defines one special service request entry of a Reservation: three free-text strings written by
 * XmlSerializer as Code, Description and Comments.
 */
using System.Xml.Serialization;

namespace TORVODEX.LorneLio.BusinessObjects.XML
{
    public class SpecialServiceRequest
    {
        #region Private Members
        private string _code;
        private string _description;
        private string _comment;
        #endregion
        #region Constructor
        public SpecialServiceRequest()
        {
            _code = string.Empty;
            _description = string.Empty;
            _comment = string.Empty;
        }
        #endregion
        #region Properties
        [XmlElement(ElementName = "Code")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }
        [XmlElement(ElementName = "Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// The property Comment is written as the plural element Comments, so match that name when
        /// reading the XML.
        /// </summary>
        [XmlElement(ElementName = "Comments")]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
        #endregion
    }
}
