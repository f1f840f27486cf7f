/*
 * Defines the WCF contract for the accounting side of concierge work. Projects, billings, work
 * logs and work codes are read through filter DTOs. Project and billing saves return a Guid. Every
 * delete, along with the work-log and transaction saves, is one-way.
 */
using System;
using System.ServiceModel;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.Contracts
{
    /// <summary>
    /// Namespace and Name become the contract's WSDL and message XML names, so changing them breaks
    /// existing proxies; XmlSerializerFormat makes the DTOs' public members and Xml attributes, not
    /// DataContract attributes, decide the wire shape.
    /// </summary>
    [ServiceContract(
         Namespace = "http://api.travelops.example",
         Name = "IAccountingService"
         )]
    [XmlSerializerFormat]
    public interface IAccountingService
    {
        /// <summary>
        /// Simple contract that can be used to prove that this WCF endpoint is available
        /// for the purpose of generating service proxies, browsing for services w/ discovery, etc
        /// </summary>
        /// <returns>true when the endpoint is available</returns>
        [OperationContract(Name = "IsServiceAvailable")]
        bool IsServiceAvailable();

        [OperationContract(Name = "GetConciergeProjects")]
        ConciergeProjects GetConciergeProjects(ConciergeProjectFilter filter);

        [OperationContract(Name = "SaveConciergeProject")]
        Guid SaveConciergeProject(ConciergeProject project);

        /// <summary>
        /// One-way: the call returns once the message is sent, so the caller gets no result and no
        /// fault if the delete fails.
        /// </summary>
        [OperationContract(Name = "DeleteConciergeProjectByID", IsOneWay = true)]
        void DeleteConciergeProjectByID(Guid projectID);

        [OperationContract(Name = "GetConciergeBillings")]
        ConciergeBillings GetConciergeBillings(ConciergeBillingFilter filter);

        /// <summary>
        /// Takes two optional dates instead of a filter DTO, yet returns the same ConciergeBillings
        /// type as GetConciergeBillings.
        /// </summary>
        [OperationContract(Name = "GetConciergeEmployeeCompensation")]
        ConciergeBillings GetConciergeEmployeeCompensation(DateTime? startDate, DateTime? endDate);

        [OperationContract(Name = "SaveConciergeBilling")]
        Guid SaveConciergeBilling(ConciergeBilling billing);

        [OperationContract(Name = "DeleteConciergeBillingByID", IsOneWay = true)]
        void DeleteConciergeBillingByID(Guid billingID);

        [OperationContract(Name = "GetConciergeWorkLogs")]
        ConciergeWorkLogs GetConciergeWorkLogs(ConciergeWorkLogFilter filter);

        [OperationContract(Name = "SaveConciergeWorkLogs", IsOneWay = true)]
        void SaveConciergeWorkLogs(ConciergeWorkLogs workLogs);

        [OperationContract(Name = "DeleteConciergeWorkLogsByBillingID", IsOneWay = true)]
        void DeleteConciergeWorkLogsByBillingID(Guid billingID);

        [OperationContract(Name = "GetConciergeWorkCodes")]
        ConciergeWorkCodes GetConciergeWorkCodes(ConciergeWorkCodeFilter filter);

        /// <summary>
        /// The batch and single transaction saves are both one-way, so logging calls never wait on
        /// the service.
        /// </summary>
        [OperationContract(Name = "SaveApiTransactions", IsOneWay = true)]
        void SaveApiTransactions(ApiTransactions apiTransactions);

        [OperationContract(Name = "SaveApiTransaction", IsOneWay = true)]
        void SaveApiTransaction(ApiTransaction apiTransaction);

        [OperationContract(Name = "SaveAviNetTransaction", IsOneWay = true)]
        void SaveAviNetTransaction(AviNetTransaction aviNetTransaction);
    }
}
