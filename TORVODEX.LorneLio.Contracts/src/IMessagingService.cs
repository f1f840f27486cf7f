/*
 * Declares an XML-serialized WCF contract with three parameterless send operations, by email,
 * teletype and web service, each reporting success as a bool.
 */
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(Namespace = "http://api.travel-services.example", Name = "IMessagingService")]
    [XmlSerializerFormat]
    public interface IMessagingService
    {
        [OperationContract(Name = "SendViaEmail")]
        bool SendViaEmail();

        [OperationContract(Name = "SendViaTeletype")]
        bool SendViaTeletype();

        [OperationContract(Name = "SendViaWebService")]
        bool SendViaWebService();
    }
}
