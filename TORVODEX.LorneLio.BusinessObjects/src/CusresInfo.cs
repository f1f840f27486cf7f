/*
 * Carries one customs-response status entry and prints it as labelled text, and defines a
 * serializable list type for several entries. Every string field starts empty rather than null.
 * ToString writes one labelled line per field.
 */
using System;
using System.Text;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class CusresInfo
    {
        #region Private Fields

        string _countryEntity;
        string _uid;
        string _pnr;
        string _vettingResponseCode;
        string _travelDocResponseCode;

        string _instructions;

        #endregion Private Fields

        #region Constructors
        /// <summary>
        /// Every field starts as an empty string, so ToString and callers that test for emptiness
        /// see "" rather than null until a value is assigned.
        /// </summary>
        public CusresInfo()
        {
            _countryEntity = String.Empty;
            _uid = String.Empty;
            _pnr = String.Empty;

            _vettingResponseCode = String.Empty;

            _travelDocResponseCode = String.Empty;

            _instructions = String.Empty;
        }

        #endregion Constructors

        #region Public Properties
        public String CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public String UID
        {
            get { return _uid; }
            set { _uid = value; }
        }

        public String PNR
        {
            get { return _pnr; }
            set { _pnr = value; }
        }

        /// <summary>
        /// Indictes response of second level checks response
        /// </summary>
        public String VettingResponseCode
        {
            get { return _vettingResponseCode; }
            set { _vettingResponseCode = value; }
        }

        /// <summary>
        /// Indictes travel document validity
        /// </summary>
        public String TravelDocResponseCode
        {
            get { return _travelDocResponseCode; }
            set { _travelDocResponseCode = value; }
        }

        public String Instructions
        {
            get { return _instructions; }
            set { _instructions = value; }
        }

        #endregion Public Properties

        #region Override Methods

        /// <summary>
        /// Builds six labelled lines in a fixed order. A null value assigned through a property
        /// prints as an empty value, because String.Format treats a null argument as an empty
        /// string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder cusresInfo = new StringBuilder();
            cusresInfo.AppendLine(String.Format("Country: {0}", _countryEntity));
            cusresInfo.AppendLine(String.Format("UID: {0}", _uid));
            cusresInfo.AppendLine(String.Format("PNR: {0}", _pnr));
            cusresInfo.AppendLine(String.Format("Vetting: {0}", _vettingResponseCode));
            cusresInfo.AppendLine(String.Format("Travel Doc. Validation: {0}", _travelDocResponseCode));
            cusresInfo.AppendLine(String.Format("Instructions: {0}", _instructions));
            // TrimEnd removes the newline added by the last AppendLine, along with any trailing
            // whitespace at the end of the instructions value, so the text does not end with a
            // blank line.
            return cusresInfo.ToString().TrimEnd();
        }
        #endregion Override Methods
    }

    /// <summary>
    /// Typed list of entries, held by CusresResponse.CusresStatuses.
    /// </summary>
    [Serializable]
    public class CusresList : Shared.BOs.BaseObjectList<CusresInfo> { }
}
