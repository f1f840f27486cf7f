namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    using TORVODEX.LorneLio.Contracts;

    /// <summary>
    /// The lfis service client.
    /// </summary>
    public class LfisServiceClient : DuplexClientBase<ILfisService>
    {
        /// <inheritdoc />
        public LfisServiceClient(InstanceContext callbackinstance, Binding binding, EndpointAddress remoteAddress)
            : base(callbackinstance, binding, remoteAddress)
        {
        }
    }
}
