/*
 * Wraps the outcome of one customs-response exchange for a country. It holds the overall result,
 * the sent and received message texts, the parsed status entries, a receipt and error text. Two
 * derived properties read the status list: one maps the first entry's vetting code to an
 * acknowledgement result, and the other flags an error reply that carries no statuses. ToString
 * prints the errors when there are any and the receipt otherwise.
 */
using System;

using TORVODEX.Shared;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class CusresResponse
    {
        #region Private Fields

        Result _result;
        String _countryEntity;
        String _paxlistMessage;
        String _cusresMessage;

        CusresList _cusresStatuses;

        String _receipt;
        String _errors;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// The result defaults to Error, so a response counts as failed until something sets it.
        /// The status list starts empty, not null.
        /// </summary>
        public CusresResponse()
        {
            _countryEntity = String.Empty;
            _paxlistMessage = String.Empty;
            _cusresMessage = String.Empty;

            _result = Result.Error;

            _cusresStatuses = new CusresList();

            _receipt = String.Empty;
            _errors = String.Empty;
        }

        /// <summary>
        /// Chains to the parameterless constructor so that every other default is applied before
        /// the country is stored.
        /// </summary>
        public CusresResponse(String countryEntity)
            : this()
        {
            _countryEntity = countryEntity;
        }

        #endregion Constructors

        #region Public Properties

        public String CountryEntity
        {
            get { return _countryEntity; }
            set { _countryEntity = value; }
        }

        public String PaxlstMessage
        {
            get { return _paxlistMessage; }
            set { _paxlistMessage = value; }
        }

        public String CusresMessage
        {
            get { return _cusresMessage; }
            set { _cusresMessage = value; }
        }

        public Result Result
        {
            get { return _result; }
            set { _result = value; }
        }

        public CusresList CusresStatuses
        {
            get { return _cusresStatuses; }
            set { _cusresStatuses = value; }
        }

        public String Receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }

        public String Errors
        {
            get { return _errors; }
            set { _errors = value; }
        }

        /// <summary>
        /// Looks only at the first status entry. A vetting code of "0" gives Success and "1" gives
        /// Error. Any other code, a null list or an empty list gives NotSet, and later entries are
        /// never consulted.
        /// </summary>
        public AcknowledgementResult AcknowledgementResponse
        {
            get
            {
                if (_cusresStatuses != null && _cusresStatuses.Count > 0)
                {
                    switch (_cusresStatuses[0].VettingResponseCode)
                    {
                        case "0":
                            return AcknowledgementResult.Success;
                        case "1":
                            return AcknowledgementResult.Error;
                    }
                }
                return AcknowledgementResult.NotSet;
            }
        }

        /// <summary>
        /// True only when there are no statuses, the result is still Error and error text is
        /// present. For example, an Error result that carries one status returns false, and so does
        /// an Error result with empty error text.
        /// </summary>
        public bool IsErrorResponse
        {
            get
            {
                if (_cusresStatuses == null || _cusresStatuses.Count == 0)
                {
                    if (_result == Result.Error)
                    {
                        return !String.IsNullOrEmpty(_errors);
                    }
                }
                return false;
            }
        }

        #endregion Public Properties

        #region Override Methods

        /// <summary>
        /// Error text takes precedence: when it is non-empty the receipt is not shown. Otherwise
        /// the receipt line is printed even when the receipt is empty.
        /// </summary>
        public override string ToString()
        {
            if (!String.IsNullOrEmpty(_errors))
            {
                return String.Format(
                    "Result: {0}" + Environment.NewLine +
                    "Errors: {1}",
                     Result.ToString(),
                     Errors);
            }
            else
            {
                return String.Format(
                    "Result: {0}" + Environment.NewLine +
                    "Receipt: {1}",
                     Result.ToString(),
                     Receipt);
            }
        }

        #endregion
    }
}
