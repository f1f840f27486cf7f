/*
 * Defines a duplex, session-bound WCF contract. The client sends scans as one-way messages, either
 * as TravelDocumentScan and BoardingPassScan objects or as raw MRZ and BCBP strings, and the
 * service can push text back through ILorneLioIpcServiceCallback.
 */
using System.ServiceModel;
using TORVODEX.Shared.PCM;

namespace TORVODEX.LorneLio.Contracts
{

    /// <summary>
    /// SessionMode.Required and the callback contract need a binding that supports sessions and
    /// duplex traffic, and the client must open the channel with a callback instance.
    /// </summary>
    [ServiceContract(
     Namespace = "http://ipc.travelops.example",
     Name = "ILorneLioIpcService",
     CallbackContract = typeof(ILorneLioIpcServiceCallback), SessionMode = SessionMode.Required

    )]
    [XmlSerializerFormat]
    public interface ILorneLioIpcService
    {
        /// <summary>
        /// Simple contract that can be used to prove that the endpoint is working.
        /// </summary>
        /// <returns>true when the endpoint is available</returns>
        [OperationContract(Name = "IsServiceAvailable")]
        bool IsServiceAvailable();

        [OperationContract(Name = "ProcessTravelDocumentScan", IsOneWay = true)]
        void ProcessTravelDocumentScan(TravelDocumentScan travelDocumentScan);

        [OperationContract(Name = "ProcessTravelDocumentMrzScan", IsOneWay = true)]
        void ProcessTravelDocumentMrzScan(string mrz);

        [OperationContract(Name = "ProcessBoardingPassScan", IsOneWay = true)]
        void ProcessBoardingPassScan(BoardingPassScan boardingPassScan);

        [OperationContract(Name = "ProcessBoardingPassBcbpScan", IsOneWay = true)]
        void ProcessBoardingPassBcbpScan(string bcbp);
    }
}
