using TORVODEX.LorneLio.DTOs;
using System.Collections.Generic;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    /// <summary>
    /// Set the SessionMode attribute to allow session in binding.
    /// Set the CallbackContract for duplex connections.
    /// Note: duplex connections only work with TCP binding
    /// </summary>
    [ServiceContract(Name = "ILfisService", SessionMode = SessionMode.Required, CallbackContract = typeof(ILfisServiceCallback))]
    public interface ILfisService
    {
        /// <summary>
        /// Lets a client probe the service before it sends photos or templates.
        /// </summary>
        [OperationContract(Name = "IsServiceAvailable")]
        bool IsServiceAvailable();

        /// <summary>
        /// These operations return nothing; results reach the client through the callback contract.
        /// </summary>
        [OperationContract(Name = "SetFacePhoto")]
        void SetFacePhoto(byte[] facePhoto);

        [OperationContract(Name = "SetBiometricEnrolmentTemplates")]
        void SetBiometricEnrollmentTemplates(List<PassengerBiometric> biometricEnrollmentTemplates);
    }

    /// <summary>
    /// The service calls this contract back on the client's session.
    /// </summary>
    public interface ILfisServiceCallback
    {
        /// <summary>
        /// One-way, so the service does not wait for the client during a notification.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void NotifyClient();
    }
}
