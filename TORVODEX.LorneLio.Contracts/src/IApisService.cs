using System;
using System.ServiceModel;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.Contracts
{
    [ServiceContract(
      Namespace = "http://api.travelops.example",
      Name = "IApisService"
      )]
    [XmlSerializerFormat]
    public interface IApisService
    {
        /// <summary>
        /// Validates the passenger manifest (a) by XML format and (b) against the UN standard XSD.  Takes in the ApisParams.
        /// ApisParams.FlightNo is not an int.  It has a leading 'C' to indicate it's for crew members.
        /// </summary>
        /// <returns>
        /// Returns a ValidatePaxlstResult that contains some validation information and debugging information.  This information
        /// will specifically tell what is wrong with a failing validation, as well as a generated PAXLST EDIFACT string.
        /// </returns>
        [OperationContract(Name = "ValidatePaxlst")]
        ValidatePaxlstResult ValidatePaxlst(ApisParams apisInfo);

        /// <summary>
        /// The operation name sent on the wire differs from the method name; clients bind to the
        /// name given here.
        /// </summary>
        [OperationContract(Name = "ProcessFlightPreDepartureApisMessages", IsOneWay = true)]
        void ProcessFlightBatchPreVetApisMessages();

        /// <summary>
        /// Submits the manifest record and returns an immediate interactive output response result.
        /// The webservice supports "batch" type submissions and "interactive" type.  Interactive submissions will
        /// specifically identify who can be denied boarding, and who can be boarded and the state of the vetting.  A batch type
        /// submission has to be polled as a 2nd web service call to get this information.
        /// </summary>
        /// <returns>The submission result.  See "ApisPassengerResult" to determine which passengers pass or can't board</returns>
        [OperationContract(Name = "ProcessInteractive")]
        ProcessInteractiveResult ProcessInteractive(ApisParams apisInfo);

        /// <summary>
        /// This is the one-way counterpart of ProcessInteractive; the result is fetched later
        /// through PollInteractive.
        /// </summary>
        [OperationContract(Name = "SubmitInteractive", IsOneWay = true)]
        void SubmitInteractive(ApisParams apisInfo);

        /// <summary>
        /// A submission is looked up by flight number, date, origin and APIS country, all as
        /// strings, so their formats must match what was submitted.
        /// </summary>
        [OperationContract(Name = "PollInteractive")]
        ProcessInteractiveResult PollInteractive(string flightNo, string flightDate, string origin, string apisCountryCode);

        [OperationContract(Name = "AlertUnsolicitedMessage", IsOneWay = true)]
        void AlertUnsolicitedMessage(string unsolicitedMessage, string unsolicitedMessageXML);

        [OperationContract(Name = "AcknowledgeUnsolicitedMessage")]
        ActionResult AcknowledgeUnsolicitedMessage(string unsolicitedResponse, BoardingPassStatus boardingPassStatus);

        [OperationContract(Name = "GetUnsolicitedMessageByRecordLocator")]
        UnsolicitedMessageResult GetUnsolicitedMessageByRecordLocator(string pnr, string uid);

        [OperationContract(Name = "ProcessNonInteractive")]
        ProcessNonInteractiveResult ProcessNonInteractive(ApisParams apisInfo);

        /// <summary>
        /// No OperationContract attribute, so this method and GenerateEdifact below are not exposed
        /// on the endpoint.
        /// </summary>
        WatchlistVetResult WatchlistsVet(string vetRecords);

        GenerateEdifactResult GenerateEdifact(ApisParams apisInfo);

        [OperationContract(Name = "GetPassengerCheckInRequirements")]
        PassengerCheckInRequirements GetPassengerCheckInRequirements(Guid flightID, byte flightSegmentNo);

        /// <summary>
        /// The wire name GetCrewCheckInRequirements differs from the method name; proxies see the
        /// wire name.
        /// </summary>
        [OperationContract(Name = "GetCrewCheckInRequirements")]
        CrewMemberCheckInRequirements GetCrewMemberCheckInRequirements(Guid flightID, byte flightSegmentNo);

        [OperationContract(Name = "SubmitPnrGovMessage", IsOneWay = true)]
        void SubmitPnrGovMessage(PnrGovParams pnrGovInfo);
    }
}
