/*
 * Describes one PDF report field as an ID, a value and a list of PdfFieldProperty entries. The
 * list is built from pipe-separated text in one of two ways: from a list of field names, or from
 * parallel lists of X and Y coordinates.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using System;
    using System.Collections.Generic;

    public class PdfField
    {
        private string _id;
        private List<PdfFieldProperty> _fieldProperties;
        private string _fieldValue;


        /// <summary>
        /// Each '|'-separated name becomes a property with zero coordinates. "A|B" gives two
        /// entries, and an empty string gives one entry with an empty name. A null list throws on
        /// Split.
        /// </summary>
        public PdfField(string id, string fieldNamesList, string fieldValue)
        {
            string[] strIDs = null;

            _id = id;
            _fieldProperties = new List<PdfFieldProperty>();

            strIDs = fieldNamesList.Split('|');
            for (byte i = 0; i < strIDs.Length; i++)
            {
                _fieldProperties.Add(new PdfFieldProperty(strIDs[i]));
            }

            _fieldValue = fieldValue;
        }

        /// <summary>
        /// Entries pair X and Y by position, so "10|20" with "5|7" gives (10,5) and (20,7).
        /// Convert.ToSingle parses with the current culture and throws on non-numeric text. A Y
        /// list shorter than the X list throws at the first missing index.
        /// </summary>
        public PdfField(string id, string xCoordinatesList, string yCoordinatesList, string fieldValue)
        {
            string[] strIDs = null;
            string[] strNames = null;

            _id = id;
            _fieldProperties = new List<PdfFieldProperty>();

            strIDs = xCoordinatesList.Split('|');
            strNames = yCoordinatesList.Split('|');
            for (byte i = 0; i < strIDs.Length; i++)
            {
                _fieldProperties.Add(new PdfFieldProperty(Convert.ToSingle(strIDs[i]), Convert.ToSingle(strNames[i])));
            }

            _fieldValue = fieldValue;
        }

        #region Properties
        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public List<PdfFieldProperty> FieldProperties
        {
            get
            {
                return _fieldProperties;
            }
            set
            {
                _fieldProperties = value;
            }
        }

        public string FieldValue
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                _fieldValue = value;
            }
        }
        #endregion

    }
}
