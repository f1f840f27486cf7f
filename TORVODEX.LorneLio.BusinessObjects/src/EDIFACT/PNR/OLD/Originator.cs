/*
 * Holds an originating airline's code, system code and contact text as trimmed strings. The
 * constructor assigns through the properties, so each setter's Trim runs and an empty string stays
 * empty. Assigning null to any of them throws NullReferenceException. The class defines no
 * validation of its own.
 */
using System;
using System.Xml.Serialization; 

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{ 
    [Serializable]
    public class Originator: EdifactBase
    {
        private string _airlineCode;
        private string _systemCode;
        private string _airlineContactInfo;

        public Originator()
        {
            this.AirlineCode = string.Empty;
            this.SystemCode = string.Empty;
            this.AirlineContactInfo = string.Empty;
        }

        #region queryable properties

        [XmlElement(ElementName = "AirlineCode")]
        public string AirlineCode
        {
            get { return _airlineCode; }
            set { _airlineCode = value.Trim(); }
        }

        [XmlElement(ElementName = "SystemCode")]
        public string SystemCode
        {
            get { return _systemCode; }
            set { _systemCode = value.Trim(); }
        }

        [XmlElement(ElementName = "AirlineContactInfo")]
        public string AirlineContactInfo
        {
            get { return _airlineContactInfo; }
            set { _airlineContactInfo = value.Trim(); }
        }
        #endregion
    }
}
