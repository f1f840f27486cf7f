/*
 * Client for the departure control service, covering manifest import, check-in, flights,
 * passengers, crew manifests, carriers, seat maps, boarding passes, barcode signing, bag tracking,
 * LDM messages and ancillaries. The constructor builds one proxy from DcsServiceFactory.Instance
 * with the environment and credentials, and every method uses that proxy. Most methods pass their
 * arguments straight through, but three build a request first. ImportPassengerManifest fills a
 * PassengerManifestInfo, including bytes from FileExtension.FileToByteArray. GetCheckInPNR copies
 * selected filter fields into a GetCheckInPnrRequest, and CheckInPNR wraps its arguments in a
 * CheckInPnrRequest. No exceptions are caught here, so they reach the caller.
 */
using System;
using System.Collections.Generic;

using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Factories;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.InternalServiceClients.SOAP
{
    #region - Public Classes -

    public class DcsServiceClient
    {
        #region - Instance Variables -

        /// <summary>
        /// Each instance holds its own proxy, built with the environment and credentials given to
        /// its constructor.
        /// </summary>
        private IDcsService _serviceProxy = null;

        #endregion

        #region - Public Constructors -

        public DcsServiceClient(DeploymentEnvironment environment, string username, string password)
            : base()
        {
            // Creates the proxy used by this instance.
            _serviceProxy = DcsServiceFactory.Instance.CreateServiceProxy(environment, username, password);
        }

        #endregion

        #region - Public Methods - Passenger Manifest Services

        /// <summary>
        /// Both the filename and its content are sent: ManifestFilename keeps the value as given,
        /// and ManifestFile holds what FileExtension.FileToByteArray returns for it. That
        /// conversion runs in this process before the service call, so if it throws, nothing has
        /// been sent.
        /// </summary>
        public ImportManifestReply ImportPassengerManifest(string carrierCode, string flightNo, DateTime flightDate,
            string origin, PassengerManifestImportType manifestFormat, string manifestFilename)
        {
            PassengerManifestInfo manifestInfo = null;

            manifestInfo = new PassengerManifestInfo();
            manifestInfo.CarrierCode = carrierCode;
            manifestInfo.FlightNo = flightNo;
            manifestInfo.FlightDate = flightDate;
            manifestInfo.Origin = origin;
            manifestInfo.ManifestFormat = manifestFormat;
            manifestInfo.ManifestFilename = manifestFilename;
            manifestInfo.ManifestFile = FileExtension.FileToByteArray(manifestFilename);

            return _serviceProxy.ImportPassengerManifest(manifestInfo);
        }
        /// <summary>
        /// The PNL text is forwarded as one string with no parsing on this side; ImportIataAdl does
        /// the same for ADL text.
        /// </summary>
        public ImportManifestReply ImportIataPnl(string pnl)
        {
            return _serviceProxy.ImportIataPnl(pnl);
        }
        public ImportManifestReply ImportIataAdl(string adl)
        {
            return _serviceProxy.ImportIataAdl(adl);
        }
        public ImportManifestReply SavePassengers(Flight flightManifest)
        {
            return _serviceProxy.SavePassengers(flightManifest);
        }

        #endregion

        #region - Public Methods - Check-In Services

        /// <summary>
        /// Only seven filter fields are copied: departure date, origin, destination, PNR, last
        /// name, first name and DOB. Any other PassengerFilter values are not sent. Example: a
        /// filter with only PNR and LastName set gives a request with those two values and the
        /// filter's defaults for the other five. A null filter throws NullReferenceException at the
        /// first copy, before the service is called.
        /// </summary>
        public GetCheckInPnrReply GetCheckInPNR(PassengerFilter checkInCriteria, CheckInType checkInType)
        {
            GetCheckInPnrRequest request = new GetCheckInPnrRequest();

            request.DepartureDate = checkInCriteria.ScheduledDepartureDate;
            request.Origin = checkInCriteria.FlightOrigin;
            request.Destination = checkInCriteria.FlightDestination;
            request.PNR = checkInCriteria.PNR;
            request.LastName = checkInCriteria.LastName;
            request.FirstName = checkInCriteria.FirstName;
            request.DOB = checkInCriteria.DOB;

            // checkInType travels alongside the request here, whereas CheckInPNR puts it inside
            // its request object.
            return _serviceProxy.GetCheckInPNR(request, checkInType);
        }
        public CheckInPnrReply CheckInPNR(string pnr, Flights flights, CheckInType checkInType)
        {
            CheckInPnrRequest request = new CheckInPnrRequest();

            request.PNR = pnr;
            request.Flights = flights;
            request.CheckInType = checkInType;

            return _serviceProxy.CheckInPNR(request);
        }

        #endregion

        #region - Public Methods - Flight Services

        public Flight GetFlightByID(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetFlightByID(flightID, flightSegmentNo);
        }
        /// <summary>
        /// Calls the proxy's GetFlightByExternalID; the public name drops the ID suffix.
        /// </summary>
        public Flight GetFlightByExternal(string externalID, string originIATA)
        {
            return _serviceProxy.GetFlightByExternalID(externalID, originIATA);
        }
        public Flight GetFlight(string carrierCode, string flightNo, DateTime flightDate, string origin)
        {
            return _serviceProxy.GetFlight(carrierCode, flightNo, flightDate, origin);
        }
        /// <summary>
        /// There are two overloads: one takes a full FlightFilter, the other a carrier code and a
        /// date range, and both return the proxy's Flights unchanged.
        /// </summary>
        public Flights GetFlights(FlightFilter filterCriteria)
        {
            return _serviceProxy.GetFlights(filterCriteria);
        }
        public Flights GetFlights(string carrierCode, DateTime startDate, DateTime endDate)
        {
            return _serviceProxy.GetFlights(carrierCode, startDate, endDate);
        }
        /// <summary>
        /// Returns the Flight from the service, not the argument object.
        /// </summary>
        public Flight SaveFlight(Flight flight)
        {
            return _serviceProxy.SaveFlight(flight);
        }
        /// <summary>
        /// Takes the same Flight type as SaveFlight but returns a SaveFlightReply instead of a
        /// Flight. ImportFlights takes a whole Flights schedule and returns an
        /// ImportFlightScheduleReply.
        /// </summary>
        public SaveFlightReply ImportFlight(Flight flight)
        {
            return _serviceProxy.ImportFlight(flight);
        }
        public ImportFlightScheduleReply ImportFlights(Flights flightSchedule)
        {
            return _serviceProxy.ImportFlights(flightSchedule);
        }

        #endregion

        #region - Public Methods - Passenger Services

        public Passengers GetPassengersByFlightID(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetPassengersByFlightID(flightID, flightSegmentNo);
        }
        public Passenger GetPassengerByID(Guid passengerID)
        {
            return _serviceProxy.GetPassengerByID(passengerID);
        }
        public Passenger GetPassengerByUID(string uid)
        {
            return _serviceProxy.GetPassengerByUID(uid);
        }
        public Passenger GetPassengerByExternalID(Guid flightID, byte flightSegmentNo, string externalID)
        {
            return _serviceProxy.GetPassengerByExternalID(flightID, flightSegmentNo, externalID);
        }
        /// <summary>
        /// dob may be null, and the null is forwarded unchanged for the service to map to a
        /// PassengerType.
        /// </summary>
        public PassengerType GetPassengerType(string carrierCode, DateTime? dob)
        {
            return _serviceProxy.GetPassengerType(carrierCode, dob);
        }

        #endregion

        #region - Public Methods - Crew Manifest Services

        /// <summary>
        /// Both enum arguments are passed through unchanged with the flight, and no crew records
        /// are examined here.
        /// </summary>
        public ImportManifestReply SaveFlightCrewManifest(Flight flight, CrewManifestUpdateType manifestAdlType, CrewRecordReferenceType crewLookupType)
        {
            return _serviceProxy.SaveFlightCrewManifest(flight, manifestAdlType, crewLookupType);
        }

        #endregion

        #region - Public Methods - Carrier Services

        public Carrier GetCarrier(string carrierCode)
        {
            return _serviceProxy.GetCarrier(carrierCode);
        }

        #endregion

        #region - Public Methods - Seatmap Services

        /// <summary>
        /// Each of the four seat list methods returns the proxy's List&lt;String&gt; as is, with no
        /// merging or filtering here. For example, occupied and blocked seats need two separate
        /// calls.
        /// </summary>
        public List<String> GetAvailableSeats(Guid flightID, byte flightSegmentNo, Guid passengerID)
        {
            return _serviceProxy.GetAvailableSeats(flightID, flightSegmentNo, passengerID);
        }
        public List<String> GetUnavailableSeats(Guid flightID, byte flightSegmentNo, Guid passengerID)
        {
            return _serviceProxy.GetUnavailableSeats(flightID, flightSegmentNo, passengerID);
        }
        public List<String> GetOccupiedSeats(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetOccupiedSeats(flightID, flightSegmentNo);
        }
        public List<String> GetBlockedSeats(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetBlockedSeats(flightID, flightSegmentNo);
        }
        public Boolean IsSeatAvailable(Guid flightID, byte flightSegmentNo, string seatNo, Guid passengerID)
        {
            return _serviceProxy.IsSeatAvailable(flightID, flightSegmentNo, seatNo, passengerID);
        }
        /// <summary>
        /// Takes only the passenger ID and seat number; no flight ID or segment is passed, unlike
        /// the other seat methods.
        /// </summary>
        public AssignPassengerSeatReply AssignPassengerSeat(Guid passengerID, string seatNo)
        {
            return _serviceProxy.AssignPassengerSeat(passengerID, seatNo);
        }

        #endregion

        #region - Public Methods - Boarding Pass Services

        /// <summary>
        /// The culture string is forwarded unchecked. The ByUID variant below is identical except
        /// that it identifies passengers by string UIDs instead of Guids.
        /// </summary>
        public List<byte[]> GeneratePassengerBoardingPassesByID(List<Guid> passengerIDs, CheckInType checkInType, string culture)
        {
            return _serviceProxy.GeneratePassengerBoardingPassesByID(passengerIDs, checkInType, culture);
        }
        public List<byte[]> GeneratePassengerBoardingPassesByUID(List<string> passengerUIDs, CheckInType checkInType, string culture)
        {
            return _serviceProxy.GeneratePassengerBoardingPassesByUID(passengerUIDs, checkInType, culture);
        }
        /// <summary>
        /// Returns the proxy's Boolean. emailRecipients is a single string, so any several
        /// addresses must be combined into it by the caller.
        /// </summary>
        public Boolean EmailPassengerBoardingPassesByID(List<Guid> passengerIDs, CheckInType checkInType, string culture, string emailRecipients)
        {
            return _serviceProxy.EmailPassengerBoardingPassesByID(passengerIDs, checkInType, culture, emailRecipients);
        }
        public Boolean EmailPassengerBoardingPassesByUID(List<string> passengerUIDs, CheckInType checkInType, string culture, string emailRecipients)
        {
            return _serviceProxy.EmailPassengerBoardingPassesByUID(passengerUIDs, checkInType, culture, emailRecipients);
        }

        #endregion

        #region - Public Methods - Barcode Services

        public string SignBoardingPassBarcode(string boardingPassBarcode)
        {
            return _serviceProxy.SignBoardingPassBarcode(boardingPassBarcode);
        }

        #endregion

        #region - Public Methods - Bag Tracking Services

        /// <summary>
        /// The bag tag number is sent together with carrier, flight number, date and origin, and
        /// none is validated locally.
        /// </summary>
        public BagTrackingList GetBagTrackingDetails(string carrierCode, string flightNo, DateTime flightDate, string origin, string bagTagNo)
        {
            return _serviceProxy.GetBagTrackingDetails(carrierCode, flightNo, flightDate, origin, bagTagNo);
        }

        #endregion

        #region - Public Methods - LDM Services

        public void ProcessLdmMessages(LdmMessageRequest ldmRequest)
        {
            _serviceProxy.ProcessLdmMessages(ldmRequest);
        }

        #endregion

        #region - Public Methods - Ancillary Services

        public AncillaryTemplate GetFlightAncillaryTemplate(Guid flightID, byte flightSegmentNo)
        {
            return _serviceProxy.GetFlightAncillaryTemplate(flightID, flightSegmentNo);
        }
        /// <summary>
        /// Returns a Passengers collection rather than a charges type, and the list of IDs is
        /// forwarded as given.
        /// </summary>
        public Passengers GetPassengerAncillaryCharges(List<Guid> passengerIDs)
        {
            return _serviceProxy.GetPassengerAncillaryCharges(passengerIDs);
        }

        #endregion
    }

    #endregion
}
