/*
 * Defines the provider interface through which check-in logic works: finding flights and
 * itineraries from passenger search data, checking passenger details against flight requirements,
 * seats, baggage, ancillary payment, check-in, and boarding passes in PDF, Google and Apple form.
 * CarrierCode and IsDefault tell implementations apart. The signatures link the steps:
 * GetPassengerRequirements returns the PassengerCheckInRequirements that ValidatePassenger takes,
 * and GetAircraftConfigurations returns the AircraftConfiguration type that AssignPassengerSeat
 * can take.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.DTOs;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.Contracts.Provider
{
    /// <summary>
    /// Use this provider to implement custom business logic for various airlines e.g. default, carrier-specific, etc.
    /// </summary>
    public interface ICheckInProvider
    {
        string CarrierCode { get; }

        bool IsDefault { get; }

        /// <summary>
        /// The two flags below are read-only, so each implementation fixes them.
        /// </summary>
        bool IsCustomDataNeededForAssignPassengerSeat { get; }

        bool IsValidatePassengerNeeded { get; }

        /// <summary>
        /// Takes the same search fields as GetItinerary except the ticket number.
        /// </summary>
        bool IsSearchDataValid(string lastName, string firstName, DateTime? dob, string bookingNumber, string pnr, string originAirportCode, string destinationAirportCode);

        string ConvertToPNR(string bookingNo);

        Flights GetActiveFlights(string airportCode, string carrierCode, string lastName, string firstName);

        /// <summary>
        /// Wraps the flight in DataResult&lt;Flight&gt; rather than returning it directly.
        /// </summary>
        DataResult<Flight> GetItinerary(string lastName, string firstName, DateTime? dob, string bookingNumber, string ticketNumber, string pnr, string originCode, string destinationCode);

        PassengerCheckInRequirements GetPassengerRequirements(Guid flightId, byte segmentNo);

        /// <summary>
        /// Reports failure through the bool result and passes the reason back in the out
        /// errorMessage.
        /// </summary>
        bool ValidatePassenger(Passenger passenger, PassengerCheckInRequirements requiredFields, out string errorMessage);

        bool UpdateGender(Passenger passenger, string newGender);

        bool UpdatePassengerType(Passenger passenger, string newPassengerType);

        Airport GetAirportByIATA(string iataCode);

        List<AircraftConfiguration> GetAircraftConfigurations(List<Flight> flights);

        AircraftSeats GetAvailableSeats(Flight flight, Guid passengerId);

        AircraftSeats GetUnavailableSeats(Flight flight, Guid passengerId);

        /// <summary>
        /// The aircraft configuration and auto-assigned flag are optional and default to null.
        /// </summary>
        AssignPassengerSeatReply AssignPassengerSeat(Flight flight, Guid passengerId, string seatNo, AircraftConfiguration aircraftConfiguration = null, bool? isAutoAssignedSeat = null);

        List<string> GetAgreementText(string originCountryCode, string destinationCountryCode, string culture, string carrierCode, string imageFolderPath);

        Passengers ProcessBaggage(Passengers passengersList);

        Passengers RemoveBaggage(Passengers passengersList);

        Passengers GetUnpaidAncillaries(Passengers passengers);

        /// <summary>
        /// Card details come as separate strings, including the raw magnetic stripe, and are tied
        /// to a flight, not to passengers.
        /// </summary>
        ProcessPaymentReply ProcessPayment(Flight flight, string magneticStripe, string name, string cardNumber, string address, string city, string state, string postalCode, string country, string expirationDate, string securityCode);

        string GenerateHtmlReceipt(Guid passengerId, Guid passengerAncillaryTransactionId);

        /// <summary>
        /// Takes the PNR, device name and the flights to check in, and returns Flights.
        /// </summary>
        Flights CheckIn(string pnr, string deviceName, Flights flights);

        bool EmailPDFBoardingPasses(List<Guid> passengerIds, string recipients, bool sendMobileBP, string appleWalletBPUrl);

        /// <summary>
        /// The three GeneratePDFBoardingPasses overloads differ in result: one list of byte arrays,
        /// a Flight, or a single byte array for a flight and culture.
        /// </summary>
        List<byte[]> GeneratePDFBoardingPasses(List<Guid> passengerIds);

        Flight GeneratePDFBoardingPasses(Guid flightId, List<Guid> passengerIds);

        byte[] GeneratePDFBoardingPasses(Guid flightId, List<Guid> passengerIds, string culture);

        string GenerateGoogleBoardingPass(Guid flightId, List<Passenger> passengers);

        byte[] GenerateAppleBoardingPass(Guid passengerId, string culture);

        bool SendSMS(Guid flightId, string phone, string url);

        /// <summary>
        /// Takes the full passenger list together with a flag for whether all passengers were
        /// selected and a flag for marketing consent.
        /// </summary>
        bool CreateFlightAlert(DateTime flightDate, List<Guid> flightIds, Passengers passengers, CheckInType checkInType, bool isAllPassengersSelected, bool isMarketingConsentGiven, string culture);
    }
}
