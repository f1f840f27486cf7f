/*
 * Callback contract the IPC client implements so the service can push one-way text messages back
 * over the duplex session.
 */
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(
    Namespace = "http://ipc.travelops.example",
    Name = "ILorneLioIpcServiceCallback"
    )]
    [XmlSerializerFormat]
    public interface ILorneLioIpcServiceCallback
    {
        [OperationContract(IsOneWay = true)]
        void SendCallbackMessage(string message);
    }
}
