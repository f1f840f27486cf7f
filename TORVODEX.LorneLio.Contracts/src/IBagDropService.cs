/*
 * Defines the self bag drop WCF contract: each of its ten operations takes one request DTO and
 * returns its matching response DTO. None is one-way, so every call waits for a reply or a fault.
 * Because of XmlSerializerFormat, the public members of the request and response types set the XML
 * shape.
 */
using System.ServiceModel;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(
      Namespace = "http://api.travelops.example",
      Name = "IBagDropService"
      )]
    [XmlSerializerFormat]
    public interface IBagDropService
    {

        /// <summary>
        /// Wrapping inputs in a request type lets fields be added later without changing the
        /// operation signature.
        /// </summary>
        [OperationContract(Name = "AuthenticateSBD")]
        AuthenticateSBDResponse AuthenticateSBD(AuthenticateSBDRequest request);

        [OperationContract(Name = "DeAuthenticateSBD")]
        DeAuthenticateSBDResponse DeAuthenticateSBD(DeAuthenticateSBDRequest request);

        [OperationContract(Name = "AuthorizeSBD")]
        AuthorizeSBDResponse AuthorizeSBD(AuthorizeSBDRequest request);

        [OperationContract(Name = "AuthenticatePassenger")]
        AuthenticatePassengerResponse AuthenticatePassenger(AuthenticatePassengerRequest request);

        [OperationContract(Name = "RegisterPassengerID")]
        RegisterPassengerIDResponse RegisterPassengerID(RegisterPassengerIDRequest request);

        [OperationContract(Name = "RegisterPassengerBag")]
        RegisterPassengerBagResponse RegisterPassengerBag(RegisterPassengerBagRequest request);

        [OperationContract(Name = "ActivateBag")]
        ActivateBagResponse ActivateBag(ActivateBagRequest request);

        [OperationContract(Name = "UpdateBagInformation")]
        UpdateBagInformationResponse UpdateBagInformation(UpdateBagInformationRequest request);

        [OperationContract(Name = "DeactivateBag")]
        DeactivateBagResponse DeactivateBag(DeactivateBagRequest request);

        /// <summary>
        /// HeartBeat is request-reply too, so an unreachable service shows up to the caller as a
        /// timeout or fault.
        /// </summary>
        [OperationContract(Name = "HeartBeat")]
        HeartBeatResponse HeartBeat(HeartBeatRequest request);
    }
}
