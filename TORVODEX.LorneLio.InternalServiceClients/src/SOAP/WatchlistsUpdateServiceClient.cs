/*
 * Client for the watchlists update service that turns WCF fault and communication errors into
 * logged default results. The constructor creates the proxy from the environment and credentials.
 * When such an error occurs, IsServiceAvailable yields false and GetWatchlistsFileSize yields 0. A
 * static ProgressChanged event, shared by all instances, can be raised through OnProgressChanged.
 */
using System;

using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;
using TORVODEX.Shared;
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class WatchlistsUpdateServiceClient
    {
        #region - Public Delegates -

        public delegate void ProgressChangedEventHandler(ProgressEventArgs progress);

        #endregion

        #region - Instance Variables -

        /// <summary>
        /// Held per instance and set by the constructor.
        /// </summary>
        private IWatchlistsUpdateService _serviceProxy = null;

        #endregion

        #region - Events -

        /// <summary>
        /// Being static, a handler added here receives progress from every instance and stays
        /// subscribed for the life of the process unless removed.
        /// </summary>
        public static event ProgressChangedEventHandler ProgressChanged = null;
        protected void OnProgressChanged(ProgressEventArgs e)
        {
            // Without this check, raising the event with no subscribers would throw
            // NullReferenceException.
            if (ProgressChanged != null)
                ProgressChanged(e);
        }

        #endregion

        #region - Public Constructors -

        public WatchlistsUpdateServiceClient(DeploymentEnvironment environment, string username, string password)
            : base()
        {
            _serviceProxy = WatchlistsUpdateServiceFactory.Instance.CreateServiceProxy(environment, username, password);
        }

        #endregion

        #region - Public Methods -

        public Boolean IsServiceAvailable()
        {
            Boolean isServiceAvailable = false;

            // Only FaultException and CommunicationException are caught. Since FaultException
            // derives from CommunicationException, the first catch takes service faults and the
            // second the remaining communication errors. Others, such as TimeoutException,
            // propagate.
            try
            {
                isServiceAvailable = _serviceProxy.IsServiceAvailable();
            }
            catch (System.ServiceModel.FaultException ex)
            {
                isServiceAvailable = false;

                Logger.Log(LoggerLevel.Error, "Failed to connect to the Watchlists Update web service.", ex);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                isServiceAvailable = false;

                Logger.Log(LoggerLevel.Error, "Failed to connect to the Watchlists Update web service.", ex);
            }

            return isServiceAvailable;
        }
        public long GetWatchlistsFileSize(String watchlistsFilename)
        {
            // Stays 0 if a caught exception occurs, so a result of 0 can mean either a zero-size
            // file or a failed call.
            long watchlistFileSize = 0;

            try
            {
                watchlistFileSize = _serviceProxy.GetWatchlistsFileSize(watchlistsFilename);
            }
            catch (System.ServiceModel.FaultException ex)
            {
                Logger.Log(LoggerLevel.Error, string.Format("Failed to retrieve size for Watchlists file: {0}", watchlistsFilename), ex);
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
                Logger.Log(LoggerLevel.Error, string.Format("Failed to retrieve size for Watchlists file: {0}", watchlistsFilename), ex);
            }

            return watchlistFileSize;
        }

        #endregion
    }

    #endregion
}
