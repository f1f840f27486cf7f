/*
 * Declares a WCF contract for PNR, APIS and teletype messages, each sent with an
 * AuthenticationToken, plus an availability check and a lookup of unsolicited messages by record
 * locator and UID.
 */
using TORVODEX.LorneLio.DTOs;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Namespace = "http://mqcom.travel-services.example", Name = "IWebSphereMqCommService")]
    public interface IWebSphereMqCommService
    {
        /// <summary>
        /// Clients must call this operation by the wire name written here, which differs from the
        /// C# method name.
        /// </summary>
        [OperationContract(Name = "IsSeviceAvailable")]
        bool IsServiceAvailable();

        [OperationContract(Name = "ProcessPnrMessage")]
        PnrMessageReply ProcessPnrMessage(AuthenticationToken userToken, PnrMessageRequest request);

        [OperationContract(Name = "ProcessApisMessage")]
        ApisMessageReply ProcessApisMessage(AuthenticationToken userToken, ApisMessageRequest request);

        /// <summary>
        /// On the wire this is "GetApisPassengerSecurityTransactions"; it uses the same request and
        /// reply types as ProcessApisMessage.
        /// </summary>
        [OperationContract(Name = "GetApisPassengerSecurityTransactions")]
        ApisMessageReply GetFlightCusresResults(AuthenticationToken userToken, ApisMessageRequest request);

        /// <summary>
        /// This lookup takes no AuthenticationToken, unlike the other message operations.
        /// </summary>
        [OperationContract(Name = "GetUnsolicitedMessageByRecordLocator")]
        UnsolicitedMessageResult GetUnsolicitedMessageByRecordLocator(string pnr, string uid);

        [OperationContract(Name = "ProcessTeletypeMessage")]
        MqMessageResponse ProcessTeletypeMessage(AuthenticationToken userToken, MqMessageRequest request);
    }
}
