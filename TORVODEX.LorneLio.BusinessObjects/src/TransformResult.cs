/*
 * Holds the outcome of a transformation for one country. It carries a result that starts as Error,
 * the resulting EDIFACT text and any error text, and prints a short summary.
 */
using System;

using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class TransformResult
    {
        #region Private Fields

        Result _result;
        String _countryEntity;
        String _edifactMessage;

        String _errors;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// The country is the only argument. The result starts as Error, so a caller has to set a
        /// different result explicitly.
        /// </summary>
        public TransformResult(String countryEntity)
        {
            _countryEntity = countryEntity;

            _result = Result.Error;
            _edifactMessage = String.Empty;
            _errors = String.Empty;
        }

        #endregion Constructors

        #region Public Properties

        public String CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public Result Result
        {
            get { return _result; }
            set { _result = value; }
        }

        public String EdifactMessage
        {
            get { return _edifactMessage; }
            set { _edifactMessage = value; }
        }

        public String Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        #endregion Public Properties

        #region Override Methods

        /// <summary>
        /// The errors line is added only when the error text is non-empty. The EDIFACT message is
        /// never included in the summary.
        /// </summary>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(_errors))
            {
                return String.Format(
                    "Transformation Result: {0}" + Environment.NewLine +
                    "Errors: {1}",
                     Result.ToString(),
                     _errors);
            }
            else
            {
                return String.Format("Transformation Result: {0}", Result.ToString());
            }
        }

        #endregion
    }
}
