/*
 * Exposes the APIS service operations through a proxy held by each instance: passenger list
 * validation, interactive and non-interactive processing, unsolicited messages, watchlist vetting,
 * EDIFACT generation, check-in requirements and PNRGOV submission. The constructor obtains that
 * proxy from ApisServiceFactory.Instance for the given environment and credentials. Each method
 * passes its arguments straight to the proxy and returns its result unchanged. Nothing is
 * validated, caught or cached here, so service faults reach the caller.
 */
using System;

using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class ApisServiceClient
    {
        #region - Instance Variables -

        /// <summary>
        /// Held per instance and set by the constructor.
        /// </summary>
        private IApisService _serviceProxy = null;

        #endregion

        #region - Public Constructors -

        public ApisServiceClient(DeploymentEnvironment environment, string username, string password)
            : base()
        {
            // The environment and credentials passed here apply to this instance only.
            _serviceProxy = ApisServiceFactory.Instance.CreateServiceProxy(environment, username, password);
        }

        #endregion

        #region - Public Methods -

        public ValidatePaxlstResult ValidatePaxlst(DTOs.ApisParams apisInfo)
        {
            return _serviceProxy.ValidatePaxlst(apisInfo);
        }
        public void ProcessFlightBatchPreVetApisMessages()
        {
            _serviceProxy.ProcessFlightBatchPreVetApisMessages();
        }
        public ProcessInteractiveResult ProcessInteractive(DTOs.ApisParams apisInfo)
        {
            return _serviceProxy.ProcessInteractive(apisInfo);
        }
        /// <summary>
        /// Returns no result. PollInteractive, by contrast, returns a ProcessInteractiveResult for
        /// a flight identified by number, date, origin and APIS country code.
        /// </summary>
        public void SubmitInteractive(DTOs.ApisParams apisInfo)
        {
            _serviceProxy.SubmitInteractive(apisInfo);
        }
        /// <summary>
        /// The flight date is a string here, not a DateTime, so whatever format the caller uses is
        /// forwarded without parsing on this side.
        /// </summary>
        public ProcessInteractiveResult PollInteractive(string flightNo, string flightDate, string origin, string apisCountryCode)
        {
            return _serviceProxy.PollInteractive(flightNo, flightDate, origin, apisCountryCode);
        }
        public void AlertUnsolicitedMessage(string unsolicitedMessage, string unsolicitedMessageXML)
        {
            _serviceProxy.AlertUnsolicitedMessage(unsolicitedMessage, unsolicitedMessageXML);
        }
        public ActionResult AcknowledgeUnsolicitedMessage(string unsolicitedResponse, BoardingPassStatus boardingPassStatus)
        {
            return _serviceProxy.AcknowledgeUnsolicitedMessage(unsolicitedResponse, boardingPassStatus);
        }
        public UnsolicitedMessageResult GetUnsolicitedMessageByRecordLocator(string pnr, string uid)
        {
            return _serviceProxy.GetUnsolicitedMessageByRecordLocator(pnr, uid);
        }
        public ProcessNonInteractiveResult ProcessNonInteractive(DTOs.ApisParams apisInfo)
        {
            return _serviceProxy.ProcessNonInteractive(apisInfo);
        }
        /// <summary>
        /// The records to vet arrive as one string, and no splitting or parsing is done here.
        /// </summary>
        public WatchlistVetResult WatchlistsVet(string vetRecords)
        {
            return _serviceProxy.WatchlistsVet(vetRecords);
        }
        public GenerateEdifactResult GenerateEdifact(DTOs.ApisParams apisInfo)
        {
            return _serviceProxy.GenerateEdifact(apisInfo);
        }
        /// <summary>
        /// flightSegmentNo is a byte, so the signature limits segment numbers to 0 through 255; the
        /// crew variant below has the same limit.
        /// </summary>
        public PassengerCheckInRequirements GetPassengerCheckInRequirements(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetPassengerCheckInRequirements(flightID, flightSegmentNo);
        }
        public CrewMemberCheckInRequirements GetCrewMemberCheckInRequirements(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetCrewMemberCheckInRequirements(flightID, flightSegmentNo);
        }
        public void SubmitPnrGovMessage(PnrGovParams pnrGovInfo)
        {
            _serviceProxy.SubmitPnrGovMessage(pnrGovInfo);
        }

        #endregion
    }

    #endregion
}
