/*
 * Gives callers a typed client for the accounting service's concierge projects, billings, work
 * logs, work codes and transaction records. The constructor asks AccountingServiceFactory.Instance
 * for a proxy built from the environment and credentials. Every public method then forwards its
 * arguments to that proxy and returns whatever the proxy returns. No other state is kept and
 * nothing is checked or caught here, so null arguments reach the service and service exceptions
 * reach the caller.
 */
using System;

using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class AccountingServiceClient
    {
        #region - Instance Variables -

        /// <summary>
        /// Each instance holds its own proxy, created with the environment and credentials
        /// passed to its constructor.
        /// </summary>
        private IAccountingService _serviceProxy = null;

        #endregion

        #region - Public Constructors -

        /// <summary>
        /// The proxy is created eagerly, so if the factory call throws, construction fails and no
        /// client exists with an unset proxy.
        /// </summary>
        public AccountingServiceClient(DeploymentEnvironment environment, string username, string password)
            : base()
        {
            // Creates the proxy for this instance only; other clients keep their own settings.
            _serviceProxy = AccountingServiceFactory.Instance.CreateServiceProxy(environment, username, password);
        }

        #endregion

        #region - Public Methods -

        /// <summary>
        /// Any exception from the proxy propagates instead of being turned into false, unlike
        /// WatchlistsUpdateServiceClient.IsServiceAvailable in this namespace.
        /// </summary>
        public bool IsServiceAvailable()
        {
            return _serviceProxy.IsServiceAvailable();
        }
        public DTOs.ConciergeProjects GetConciergeProjects(ConciergeProjectFilter filter)
        {
            return _serviceProxy.GetConciergeProjects(filter);
        }
        /// <summary>
        /// The returned Guid is the one the service hands back; no ID is generated on the client
        /// side.
        /// </summary>
        public Guid SaveConciergeProject(DTOs.ConciergeProject project)
        {
            return _serviceProxy.SaveConciergeProject(project);
        }
        public void DeleteConciergeProjectByID(Guid projectID)
        {
            _serviceProxy.DeleteConciergeProjectByID(projectID);
        }
        public DTOs.ConciergeBillings GetConciergeBillings(ConciergeBillingFilter filter)
        {
            return _serviceProxy.GetConciergeBillings(filter);
        }
        /// <summary>
        /// Null start or end dates are passed through unchanged, so the service decides what an
        /// open-ended range means. The result type is the same ConciergeBillings collection that
        /// GetConciergeBillings returns.
        /// </summary>
        public DTOs.ConciergeBillings GetConciergeEmployeeCompensation(DateTime? startDate, DateTime? endDate)
        {
            return _serviceProxy.GetConciergeEmployeeCompensation(startDate, endDate);
        }
        public Guid SaveConciergeBilling(DTOs.ConciergeBilling billing)
        {
            return _serviceProxy.SaveConciergeBilling(billing);
        }
        public void DeleteConciergeBillingByID(Guid billingID)
        {
            _serviceProxy.DeleteConciergeBillingByID(billingID);
        }
        public DTOs.ConciergeWorkLogs GetConciergeWorkLogs(ConciergeWorkLogFilter filter)
        {
            return _serviceProxy.GetConciergeWorkLogs(filter);
        }
        /// <summary>
        /// Saves a whole ConciergeWorkLogs collection in one call and returns nothing, so the
        /// caller gets no IDs back, unlike the single-item save methods above.
        /// </summary>
        public void SaveConciergeWorkLogs(DTOs.ConciergeWorkLogs workLogs)
        {
            _serviceProxy.SaveConciergeWorkLogs(workLogs);
        }
        /// <summary>
        /// Deletes work logs by the ID of their billing, not by work log ID.
        /// </summary>
        public void DeleteConciergeWorkLogsByBillingID(Guid billingID)
        {
            _serviceProxy.DeleteConciergeWorkLogsByBillingID(billingID);
        }
        public DTOs.ConciergeWorkCodes GetConciergeWorkCodes(ConciergeWorkCodeFilter filter)
        {
            return _serviceProxy.GetConciergeWorkCodes(filter);
        }
        public void SaveApiTransactions(DTOs.ApiTransactions apiTransactions)
        {
            _serviceProxy.SaveApiTransactions(apiTransactions);
        }
        public void SaveApiTransaction(DTOs.ApiTransaction apiTransaction)
        {
            _serviceProxy.SaveApiTransaction(apiTransaction);
        }
        public void SaveAviNetTransaction(DTOs.AviNetTransaction aviNetTransaction)
        {
            _serviceProxy.SaveAviNetTransaction(aviNetTransaction);
        }

        #endregion
    }

    #endregion
}
