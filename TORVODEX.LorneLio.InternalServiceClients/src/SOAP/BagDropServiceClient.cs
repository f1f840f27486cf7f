/*
 * Wraps the self bag drop service so callers pass plain values instead of building request
 * objects. The constructor takes only the deployment environment, and credentials travel per call
 * as the username, password and SBD name in AuthenticateSBD. Every other method takes a session
 * token Guid and copies it and its other arguments into a new request object of the matching type.
 * It then passes that request to the proxy and returns the proxy's response. A fresh request is
 * built on every call, so this class shares no request state between calls.
 */
using System;

using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class BagDropServiceClient
    {
        #region - Instance Variables -

        /// <summary>
        /// Held per instance and set by the constructor.
        /// </summary>
        private IBagDropService _serviceProxy = null;

        #endregion

        #region - Public Constructors -

        /// <summary>
        /// No username or password is given here, unlike most clients in this namespace;
        /// authentication is a service operation, not part of proxy creation.
        /// </summary>
        public BagDropServiceClient(DeploymentEnvironment environment)
            : base()
        {
            _serviceProxy = BagDropServiceFactory.Instance.CreateServiceProxy(environment);
        }

        #endregion

        #region - Public Methods -

        /// <summary>
        /// The password is copied into the request as given; nothing is hashed or checked on this
        /// side.
        /// </summary>
        public AuthenticateSBDResponse AuthenticateSBD(string username, string password, string sbdName)
        {
            AuthenticateSBDRequest request = new AuthenticateSBDRequest();

            request.Username = username;
            request.Password = password;
            request.SBDName = sbdName;

            return _serviceProxy.AuthenticateSBD(request);
        }
        public DeAuthenticateSBDResponse DeAuthenticateSBD(Guid sessionToken)
        {
            DeAuthenticateSBDRequest request = new DeAuthenticateSBDRequest();

            request.SessionToken = sessionToken;

            return _serviceProxy.DeAuthenticateSBD(request);
        }
        public AuthorizeSBDResponse AuthorizeSBD(Guid sessionToken)
        {
            AuthorizeSBDRequest request = new AuthorizeSBDRequest();

            request.SessionToken = sessionToken;

            return _serviceProxy.AuthorizeSBD(request);
        }
        /// <summary>
        /// bcbp goes into BarCode and airport into AirportCode, and neither is validated here.
        /// </summary>
        public AuthenticatePassengerResponse AuthenticatePassenger(Guid sessionToken, string bcbp, string airport)
        {
            AuthenticatePassengerRequest request = new AuthenticatePassengerRequest();

            request.SessionToken = sessionToken;
            request.BarCode = bcbp;
            request.AirportCode = airport;

            return _serviceProxy.AuthenticatePassenger(request);
        }
        /// <summary>
        /// travelDoc is sent in the request's DocumentID field together with the passenger.
        /// </summary>
        public RegisterPassengerIDResponse RegisterPassengerID(Guid sessionToken, PassengerInfo passenger, DocumentIDInfo travelDoc)
        {
            RegisterPassengerIDRequest request = new RegisterPassengerIDRequest();

            request.SessionToken = sessionToken;
            request.Passenger = passenger;
            request.DocumentID = travelDoc;

            return _serviceProxy.RegisterPassengerID(request);
        }
        /// <summary>
        /// RegisterPassengerBag, UpdateBagInformation, ActivateBag and DeactivateBag share one
        /// shape: token, passenger and bag are copied into each method's own request type.
        /// </summary>
        public RegisterPassengerBagResponse RegisterPassengerBag(Guid sessionToken, PassengerInfo passenger, BagInfo bag)
        {
            RegisterPassengerBagRequest request = new RegisterPassengerBagRequest();

            request.SessionToken = sessionToken;
            request.Passenger = passenger;
            request.Bag = bag;

            return _serviceProxy.RegisterPassengerBag(request);
        }
        public UpdateBagInformationResponse UpdateBagInformation(Guid sessionToken, PassengerInfo passenger, BagInfo bag)
        {
            UpdateBagInformationRequest request = new UpdateBagInformationRequest();

            request.SessionToken = sessionToken;
            request.Passenger = passenger;
            request.Bag = bag;

            return _serviceProxy.UpdateBagInformation(request);
        }
        public ActivateBagResponse ActivateBag(Guid sessionToken, PassengerInfo passenger, BagInfo bag)
        {
            ActivateBagRequest request = new ActivateBagRequest();

            request.SessionToken = sessionToken;
            request.Passenger = passenger;
            request.Bag = bag;

            return _serviceProxy.ActivateBag(request);
        }
        public DeactivateBagResponse DeactivateBag(Guid sessionToken, PassengerInfo passenger, BagInfo bag)
        {
            DeactivateBagRequest request = new DeactivateBagRequest();

            request.SessionToken = sessionToken;
            request.Passenger = passenger;
            request.Bag = bag;

            return _serviceProxy.DeactivateBag(request);
        }
        /// <summary>
        /// The caller receives no result, so only an exception from the proxy signals a failed
        /// heartbeat.
        /// </summary>
        public void HeartBeat(Guid sessionToken)
        {
            HeartBeatRequest request = new HeartBeatRequest();

            request.SessionToken = sessionToken;

            _serviceProxy.HeartBeat(request);
        }

        #endregion
    }

    #endregion
}
