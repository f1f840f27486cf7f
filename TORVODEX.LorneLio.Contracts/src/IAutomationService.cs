/*
 * Exposes three parameterless one-way jobs, whose caller gets no completion or error signal, and
 * one request-reply call returning Airports.
 */
using System.Collections.Generic;
using System.ServiceModel;
using TORVODEX.LorneLio.DTOs;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(
         Namespace = "http://api.travelops.example",
         Name = "IAutomationService"
         )]
    [XmlSerializerFormat]
    public interface IAutomationService
    {
        [OperationContract(Name = "ProcessDatabaseMaintenance", IsOneWay = true)]
        void ProcessDatabaseMaintenance();

        [OperationContract(Name = "ProcessFlightMaintenance", IsOneWay = true)]
        void ProcessFlightMaintenance();

        [OperationContract(Name = "ProcessFlightWorkflowTriggers", IsOneWay = true)]
        void ProcessFlightWorkflowTriggers();

        /// <summary>
        /// The bool picks parallel execution; XmlSerializer writes the List&lt;Airports&gt; result
        /// as a repeated element sequence.
        /// </summary>
        [OperationContract(Name = "GetAirportsFromAllHostedDatabases")]
        List<Airports> GetAirportsFromAllHostedDatabases(bool parallelExecution);
    }
}
