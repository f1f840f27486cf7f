using System;
using System.Collections.Generic;

using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// The outcome of one action call on one API interface. Status keeps the enum's default value
    /// until it is set.
    /// </summary>
    public class ApiInterfaceResponse
    {
        #region Class Variables

        private ApiInterface _apiInterface;
        private ApiInterfaceActionType _actionType;
        private ApiInterfaceResponseStatus _status;
        private String _message = String.Empty;

        #endregion // Class Variables

        #region Constructors

        /// <summary>
        /// Initializes the lornelio API Interface response object.
        /// </summary>
        /// <param name="apiInterface">The current API interface.</param>
        /// <param name="actionType">The API interface action type.</param>
        public ApiInterfaceResponse(ApiInterface apiInterface, ApiInterfaceActionType actionType)
            : base()
        {
            _apiInterface = apiInterface;
            _actionType = actionType;
        }
        #endregion // Constructors

        #region Class Properties

        /// <summary>
        /// Gets and sets the current API interface.
        /// </summary>
        public ApiInterface ApiInterface
        {
            get
            {
                return _apiInterface;
            }
            set
            {
                _apiInterface = value;
            }
        }

        /// <summary>
        /// Gets and sets the API interface action type.
        /// </summary>
        public ApiInterfaceActionType ActionType
        {
            get
            {
                return _actionType;
            }
            set
            {
                _actionType = value;
            }
        }

        /// <summary>
        /// Gets and sets the API response status.
        /// </summary>
        public ApiInterfaceResponseStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// Gets and sets the API interface response message.
        /// </summary>
        public String Message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        /// <summary>
        /// Returns whether or not the response has a response status profile.
        /// </summary>
        public Boolean HasActionResponse
        {
            get
            {
                // Checks for null and for no actions before asking about the response, so it never
                // dereferences a missing interface or action list.
                return (_apiInterface != null)
                       && (_apiInterface.HasActions)
                       && _apiInterface.Actions.HasActionResponse(_actionType);
            }
        }

        /// <summary>
        /// Returns whether or not a response requires user action to be handled.
        /// </summary>
        public Boolean IsUserActionRequired
        {
            get
            {
                return HasActionResponse
                        && ((Status != ApiInterfaceResponseStatus.Success)
                            && (Status != ApiInterfaceResponseStatus.GenericError));
            }
        }

        #endregion // Class Properties
    }

    /// <summary>
    /// Collects the responses from several interfaces so their messages can be shown together.
    /// </summary>
    public class ApiInterfaceResponses : List<ApiInterfaceResponse>
    {
        #region Constructors

        public ApiInterfaceResponses()
            : base()
        {
        }

        #endregion // Constructors

        #region Class Properties

        /// <summary>
        /// Gets the concatenation of all Api Interface messages.
        /// </summary>
        public String ResponseMessage
        {
            get
            {
                String retValue = String.Empty;

                foreach (var response in this)
                {
                    if (response.HasActionResponse
                        && !String.IsNullOrEmpty(response.Message))
                    {
                        // Each block is headed by the interface type and separated by a blank
                        // line.
                        retValue += $"{response.ApiInterface.Type.GetDescription()} interface response:{Environment.NewLine}{response.Message}{Environment.NewLine}{Environment.NewLine}";
                    }
                }

                // Trim removes the trailing blank lines after the last block. An empty result
                // means no interface had a response message.
                return retValue.Trim();
            }
        }

        #endregion // Class Properties
    }
}
