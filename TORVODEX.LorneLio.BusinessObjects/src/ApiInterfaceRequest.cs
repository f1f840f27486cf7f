using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Request data for one action on one flight segment. The passenger and IATA messages are
    /// optional and start as null.
    /// </summary>
    public class ApiInterfaceRequest
    {
        #region Class Variables

        private ApiInterface _apiInterface;
        private ApiInterfaceActionType _actionType;

        private FlightSegment _flight;
        private Passenger _passenger;

        private Dictionary<String, String> _iataMessages;

        #endregion // Class Variables

        #region Constructors

        /// <summary>
        /// Initializes the lornelio API Interface request object.
        /// </summary>
        /// <param name="apiInterface">The current API interface.</param>
        /// <param name="actionType">The action type being executed on the API interface.</param>
        /// <param name="flightSegment">The flight segment the action is being executed on.</param>
        public ApiInterfaceRequest(ApiInterface apiInterface, ApiInterfaceActionType actionType, FlightSegment flightSegment)
            : base()
        {
            _apiInterface = apiInterface;
            _actionType = actionType;

            // The flight segment may be null here. IsValidRequest reports this instead of the
            // constructor rejecting it.
            _flight = flightSegment;
            _passenger = null;
            _iataMessages = null;
        }

        /// <summary>
        /// Initializes the lornelio API Interface request object.
        /// </summary>
        /// <param name="apiInterface">The current API interface.</param>
        /// <param name="actionType">The action type being executed on the API interface.</param>
        /// <param name="flightSegment">The flight segment the action is being executed on.</param>
        /// <param name="passenger">The passenger the action is being executed on.</param>
        public ApiInterfaceRequest(ApiInterface apiInterface, ApiInterfaceActionType actionType, FlightSegment flightSegment, Passenger passenger)
            : base()
        {
            _apiInterface = apiInterface;
            _actionType = actionType;

            _flight = flightSegment;
            _passenger = passenger;
            // No dictionary is created. Callers must assign IataMessages before adding entries.
            _iataMessages = null;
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
        /// Gets and sets the action type being executed on the API interface.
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
        /// Gets and sets the flight segment the action is being executed on.
        /// </summary>
        public FlightSegment Flight
        {
            get
            {
                return _flight;
            }
            set
            {
                _flight = value;
            }
        }

        /// <summary>
        /// Gets and sets the passenger the action is being executed on.
        /// </summary>
        public Passenger Passenger
        {
            get
            {
                return _passenger;
            }
            set
            {
                _passenger = value;
            }
        }

        /// <summary>
        /// Gets and sets the IATA messages.
        /// </summary>
        public Dictionary<string, string> IataMessages
        {
            get
            {
                return _iataMessages;
            }
            set
            {
                _iataMessages = value;
            }
        }

        /// <summary>
        /// Returns whether or not the request object is valid.
        /// </summary>
        public Boolean IsValidRequest
        {
            // Does not require a passenger or IATA messages.
            get
            {
                return (_apiInterface != null)
                        && (_actionType != ApiInterfaceActionType.NotSet)
                        && (_flight != null);
            }
        }

        #endregion // Class Properties
    }
}
