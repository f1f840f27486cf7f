/*
 * Declares the XML-serialized WCF contract for check-in work: importing passenger and crew
 * manifests from objects or raw IATA PNL/ADL text, reading and saving flights and passengers, seat
 * queries and assignment, boarding pass output, barcode signing, baggage and ancillary payment.
 * Flights are addressed throughout by a Guid plus a byte segment number, and passengers by a Guid
 * ID or a string UID. Clients call each operation by the Name in its OperationContract, and in
 * several places that name is not the C# method name.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace TORVODEX.LorneLio.Contracts
{
    /// <summary>
    /// XmlSerializerFormat makes WCF use XmlSerializer for every DTO in this contract, so the DTO
    /// types must be serializable by XmlSerializer.
    /// </summary>
    [ServiceContract(Namespace = "http://api.travel-services.example", Name = "IDcsService")]
    [XmlSerializerFormat]
    public interface IDcsService
    {
        #region PASSENGER
        [OperationContract(Name = "ImportPassengerManifest")]
        ImportManifestReply ImportPassengerManifest(PassengerManifestInfo request);

        /// <summary>
        /// The whole PNL message arrives as one string, and the result uses the same reply type as
        /// the structured manifest import.
        /// </summary>
        [OperationContract(Name = "ImportIataPnl")]
        ImportManifestReply ImportIataPnl(string iataPNL);

        [OperationContract(Name = "ImportIataAdl")]
        ImportManifestReply ImportIataAdl(string iataADL);

        /// <summary>
        /// The check-in type is sent as a separate parameter, apart from the request object.
        /// </summary>
        [OperationContract(Name = "GetCheckInPNR")]
        GetCheckInPnrReply GetCheckInPNR(GetCheckInPnrRequest request, CheckInType checkInType);

        [OperationContract(Name = "CheckInPNR")]
        CheckInPnrReply CheckInPNR(CheckInPnrRequest request);
        #endregion

        #region FLIGHT
        /// <summary>
        /// Get a version of itinerary without the passengers
        /// </summary>
        [OperationContract(Name = "GetFlightByID")]
        Flight GetFlightByID(Guid flightID, byte flightSegmentNo);

        /// <summary>
        /// The origin IATA code is passed alongside the external ID.
        /// </summary>
        [OperationContract(Name = "GetFlightByExternalID")]
        Flight GetFlightByExternalID(string externalID, string originIATA);

        [OperationContract(Name = "GetFlight")]
        Flight GetFlight(string carrierCode, string flightNo, DateTime departureDate, string origin);

        /// <summary>
        /// This overload and the filter overload below share a C# name, so they need distinct
        /// OperationContract names: clients call "GetFlights" for the date range and
        /// "GetFlightsByFilter" for this one.
        /// </summary>
        [OperationContract(Name = "GetFlights")]
        Flights GetFlights(string carrierCode, DateTime startDate, DateTime endDate);

        /// <summary>
        /// Wire name GetFlightsByFilter is what separates this overload from the date-range
        /// GetFlights.
        /// </summary>
        [OperationContract(Name = "GetFlightsByFilter")]
        Flights GetFlights(FlightFilter request);

        /// <summary>
        /// SaveFlight returns the flight itself, while ImportFlight below returns a
        /// SaveFlightReply.
        /// </summary>
        [OperationContract(Name = "SaveFlight")]
        Flight SaveFlight(Flight flight);

        [OperationContract(Name = "ImportFlight")]
        SaveFlightReply ImportFlight(Flight flight);

        [OperationContract(Name = "ImportFlights")]
        ImportFlightScheduleReply ImportFlights(Flights flights);
        #endregion

        #region PASSENGER
        /// <summary>
        /// The segment number is a byte, so only values 0 to 255 can be sent.
        /// </summary>
        [OperationContract(Name = "GetPassengersByFlightID")]
        Passengers GetPassengersByFlightID(Guid flightID, byte flightSegmentNo);

        [OperationContract(Name = "GetPassengerByID")]
        Passenger GetPassengerByID(Guid passengerID);

        [OperationContract(Name = "GetPassengerByUID")]
        Passenger GetPassengerByUID(string uid);

        [OperationContract(Name = "GetPassengerByExternalID")]
        Passenger GetPassengerByExternalID(Guid flightID, byte flightSegmentNo, string externalID);

        /// <summary>
        /// dob is nullable, so a type can be requested with no date of birth.
        /// </summary>
        [OperationContract(Name = "GetPassengerType")]
        PassengerType GetPassengerType(string carrierCode, DateTime? dob);

        /// <summary>
        /// On the wire this operation is called "GetPassengers", although the method saves
        /// passengers from a flight manifest; clients must invoke it by that name.
        /// </summary>
        [OperationContract(Name = "GetPassengers")]
        ImportManifestReply SavePassengers(Flight flightManifest);
        #endregion

        #region CREW
        /// <summary>
        /// Two enums are passed with the manifest: one for the kind of update and one for how crew
        /// records are looked up.
        /// </summary>
        [OperationContract(Name = "SaveFlightCrewManifest")]
        ImportManifestReply SaveFlightCrewManifest(Flight crewManifest, CrewManifestUpdateType manifestAdlType, CrewRecordReferenceType crewLookupType);
        #endregion

        #region CARRIER
        [OperationContract(Name = "GetCarrier")]
        Carrier GetCarrier(string carrierCode);
        #endregion

        #region SEAT MAP
        /// <summary>
        /// Unlike the occupied and blocked queries, the available and unavailable queries take a
        /// passenger ID.
        /// </summary>
        [OperationContract(Name = "GetAvailableSeats")]
        List<string> GetAvailableSeats(Guid flightID, byte flightSegmentNo, Guid passengerID);

        [OperationContract(Name = "GetUnavailableSeats")]
        List<string> GetUnavailableSeats(Guid flightID, byte flightSegmentNo, Guid passengerID);

        [OperationContract(Name = "GetOccupiedSeats")]
        List<string> GetOccupiedSeats(Guid flightID, byte flightSegmentNo);

        [OperationContract(Name = "GetBlockedSeats")]
        List<string> GetBlockedSeats(Guid flightID, byte flightSegmentNo);

        [OperationContract(Name = "IsSeatAvailable")]
        bool IsSeatAvailable(Guid flightID, byte flightSegmentNo, string seatNo, Guid passengerID);

        /// <summary>
        /// Only the passenger ID and seat are passed; no flight ID or segment goes with the call.
        /// </summary>
        [OperationContract(Name = "AssignPassengerSeat")]
        AssignPassengerSeatReply AssignPassengerSeat(Guid passengerID, string seatNo);

        #endregion

        #region BOARDING PASS
        /// <summary>
        /// Returns one list of byte arrays for the given passenger IDs, rendered for the given
        /// culture.
        /// </summary>
        [OperationContract(Name = "GeneratePassengerBoardingPassesByID")]
        List<byte[]> GeneratePassengerBoardingPassesByID(List<Guid> passengerIDs, CheckInType checkInType, string culture);

        [OperationContract(Name = "GeneratePassengerBoardingPassesByUID")]
        List<byte[]> GeneratePassengerBoardingPassesByUID(List<string> passengerUIDs, CheckInType checkInType, string culture);

        /// <summary>
        /// The email variants return only a bool, not the generated passes.
        /// </summary>
        [OperationContract(Name = "EmailPassengerBoardingPassesByID")]
        bool EmailPassengerBoardingPassesByID(List<Guid> passengerIDs, CheckInType checkInType, string culture, string emailRecipient);

        [OperationContract(Name = "EmailPassengerBoardingPassesByUID")]
        bool EmailPassengerBoardingPassesByUID(List<string> passengerUIDs, CheckInType checkInType, string culture, string emailRecipient);
        #endregion

        #region SECURITY
        [OperationContract(Name = "SignBoardingPassBarcode")]
        string SignBoardingPassBarcode(string boardingPassBarcode);
        #endregion

        #region BAGGAGE
        [OperationContract(Name = "AddBags")]
        Passengers AddBags(Passengers passengers, CheckInType checkInType);

        [OperationContract(Name = "RemoveBags")]
        Passengers RemoveBags(Passengers passengers);

        [OperationContract(Name = "GetBagTrackingDetails")]
        BagTrackingList GetBagTrackingDetails(string carrierCode, string flightNo, DateTime departureDate, string origin, string bagTagNo);

        /// <summary>
        /// The wire name is "LdmMessageRequest". This call is not marked IsOneWay, so callers still
        /// wait for the empty reply.
        /// </summary>
        [OperationContract(Name = "LdmMessageRequest")]
        void ProcessLdmMessages(LdmMessageRequest request);
        #endregion

        #region ANCILLARIES
        [OperationContract(Name = "GetFlightAncillaryTemplate")]
        AncillaryTemplate GetFlightAncillaryTemplate(Guid flightID, byte flightSegmentNo);

        [OperationContract(Name = "GetPassengerAncillaryCharges")]
        Passengers GetPassengerAncillaryCharges(List<Guid> passengerIDs);

        [OperationContract(Name = "ProcessPassengerAncillaryPayment")]
        ProcessPaymentReply ProcessPassengerAncillaryPayment(List<Guid> passengerIDs, CreditCardPayment creditCardPayment);
        #endregion
    }
}
