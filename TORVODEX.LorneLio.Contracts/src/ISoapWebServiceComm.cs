/*
 * Declares a single-operation WCF contract that takes a SOAP web service request and returns its
 * reply.
 */
using System.ServiceModel;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Namespace = "http://api.travel-services.example", Name = "ISoapWebServiceComm")]
    public interface ISoapWebServiceComm
    {
        [OperationContract(Name = "SubmitMessage")]
        SoapWebServiceReply SubmitMessage(SoapWebServiceRequest request);
    }
}
