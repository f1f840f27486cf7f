/*
 * Implements ILfisServiceCallback with a NotifyClient that does nothing, so every notification is
 * ignored.
 */
using TORVODEX.LorneLio.Contracts;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    public class LfisServiceCallback : ILfisServiceCallback
    {
        #region - Implements ILfisServiceCallback -

        public void NotifyClient()
        {
            // DO NOTHING
        }
        #endregion
    }
}
