/*
 * Forwards maintenance, workflow-trigger and airport-listing calls to an automation service proxy.
 * The constructor creates that proxy from AutomationServiceFactory.Instance with the given
 * environment and credentials. Each method is a direct pass-through with no local handling of
 * results or errors.
 */
using System.Collections.Generic;

using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class AutomationServiceClient
    {
        #region - Instance Variables -

        /// <summary>
        /// Held per instance and created on construction.
        /// </summary>
        private IAutomationService _serviceProxy = null;

        #endregion

        #region - Public Constructors -

        public AutomationServiceClient(DeploymentEnvironment environment, string username, string password)
            : base()
        {
            _serviceProxy = AutomationServiceFactory.Instance.CreateServiceProxy(environment, username, password);
        }

        #endregion

        #region - Public Methods - Airport Services

        /// <summary>
        /// Returns nothing, so the only sign of completion is the call returning without an
        /// exception; the other two process methods behave the same way.
        /// </summary>
        public void ProcessDatabaseMaintenance()
        {
            _serviceProxy.ProcessDatabaseMaintenance();
        }
        public void ProcessFlightMaintenance()
        {
            _serviceProxy.ProcessFlightMaintenance();
        }
        public void ProcessFlightWorkflowTriggers()
        {
            _serviceProxy.ProcessFlightWorkflowTriggers();
        }
        /// <summary>
        /// The parallelExecution flag is only passed on; this client does no database querying
        /// itself.
        /// </summary>
        public List<Airports> GetAirportsFromAllHostedDatabases(bool parallelExecution)
        {
            return _serviceProxy.GetAirportsFromAllHostedDatabases(parallelExecution);
        }

        #endregion
    }

    #endregion
}
