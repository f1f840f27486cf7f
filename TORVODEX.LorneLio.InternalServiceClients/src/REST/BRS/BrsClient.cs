/*
 * Static client for the brs endpoints. Each method builds a relative path, awaits the inherited
 * GetDataAsync or PostDataAsync, and returns that result unchanged. Reads put their arguments in
 * the query string. GetBags, SaveBagTracking and SaveRushBags post a body instead. String
 * arguments pass through EscapeQueryValue before they are appended, while Guid and bool arguments
 * are interpolated directly. The alias makes SaveBagsRequest mean the type in the DTOs namespace,
 * ahead of any type of that name imported from DTOs.BRS.
 */
using SaveBagsRequest = TORVODEX.LorneLio.DTOs.SaveBagsRequest;
using TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST.BRS
{
    public class BrsClient : BaseClient
    {
        #region Public Called Methods to be Used by BOs
        public static async Task<User> GetUser()
        {
            User user = await GetDataAsync<User>("brs/GetUser");

            return user;
        }
        #region Flight
        public static async Task<AircraftLoads> GetAircraftLoads(string tailNo)
        {
            AircraftLoads aircraftLoads = await GetDataAsync<AircraftLoads>("brs/GetAircraftLoads?tailNo="+ EscapeQueryValue(tailNo));

            return aircraftLoads;
        }
        public static async Task<Airport> GetAirport(string iataCode)
        {
            Airport airport = await GetDataAsync<Airport>("brs/GetAirport?iataCode=" + EscapeQueryValue(iataCode));

            return airport;
        }
        public static async Task<Airports> GetAirports()
        {
            Airports airports = await GetDataAsync<Airports>("brs/GetAirports");

            return airports;
        }
        #endregion

        #region Bag
        public static async Task<Bags> GetBags(BagFilter bagFilter)
        {
            // The filter travels in the request body, so new fields on BagFilter need no change to
            // this path.
            Bags bags = await PostDataAsync<Bags>("brs/GetBags", bagFilter);

            return bags;
        }
        #endregion
        #region Bag Container
        public static async Task<BagContainer> GetBagContainer(Guid bagContainerID)
        {
            // A Guid interpolates in its default hyphenated form, e.g.
            // bagContainerID=xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx, with no escaping call.
            BagContainer bagContainer = await GetDataAsync<BagContainer>($"brs/GetBagContainer?bagContainerID={bagContainerID}");

            return bagContainer;
        }
        public static async Task<BagContainers> GetBagContainers(Guid flightID)
        {
            BagContainers bagContainers = await GetDataAsync<BagContainers>($"brs/GetBagContainers?flightID={flightID}");

            return bagContainers;
        }

        public static async Task<Bags> GetBagTrackingsByFlight(Guid flightID)
        {
            // The server path is GetTrackedBags, which differs from this method's name, so
            // searches by endpoint must use the path.
            Bags bags = await GetDataAsync<Bags>($"brs/GetTrackedBags?flightID={flightID}");

            return bags;
        }

        public static async Task<BagReconciliation> GetBaggageReconciliationDetailsForFlight(Guid flightID, string arrivalAirport, bool includeBags)
        {
            // The bool interpolates as True or False, giving for example
            // ...&arrivalAirport=LHR&includeBags=False. Only arrivalAirport goes through
            // EscapeQueryValue.
            BagReconciliation bagReconciliation = await GetDataAsync<BagReconciliation>($"brs/GetBaggageReconciliationDetailsForFlight?flightID={flightID}&arrivalAirport={EscapeQueryValue(arrivalAirport)}&includeBags={includeBags}");

            return bagReconciliation;
        }


        public static async Task<BagReconciliation> SaveBagTracking(BagTracking bagTracking, bool isOverrideLocationValidation)
        {
            // The override flag rides in the query string while the BagTracking goes in the body.
            // The reply is typed as BagReconciliation, not as the saved tracking.
            BagReconciliation bagReconciliation = await PostDataAsync<BagReconciliation>($"brs/SaveBagTracking?isOverrideLocationValidation={isOverrideLocationValidation}", bagTracking);

            return bagReconciliation;
        }
        #endregion
        #region Flight
        public static async Task<Flight> GetFlightByID(Guid flightID)
        {
            Flight flight = await GetDataAsync<Flight>($"brs/GetFlightByID?flightID={flightID}");

            return flight;
        }

        public static async Task<Flights> GetActiveFlightsWithOriginOrDesintationMatching(string iata)
        {
            // The server path spells Destination, unlike the method name.
            Flights flights = await GetDataAsync<Flights>("brs/GetActiveFlightsWithOriginOrDestinationMatching?iata=" + EscapeQueryValue(iata));

            return flights;
        }
        #endregion
        #region Tagging
        public static async Task<string> GetNextBagTagNumber(string carrierCode)
        {
            // Typed as string, so the tag number comes back in whatever form GetDataAsync yields,
            // with no parsing here.
            string bagTagNumber = await GetDataAsync<string>("brs/GetNextBagTagNumber?carrierCode=" + EscapeQueryValue(carrierCode));

            return bagTagNumber;
        }
        #endregion
        #region Rush Bag
        public static async Task<Bags> GetRushBags(Guid flightID)
        {
            Bags bags = await GetDataAsync<Bags>($"brs/GetRushBags?flightID={flightID}");

            return bags;
        }

        public static async Task<Bags> SaveRushBags(SaveBagsRequest saveBagsRequest)
        {
            // Posts the aliased DTOs SaveBagsRequest and returns the Bags that PostDataAsync
            // yields.
            Bags bags = await PostDataAsync<Bags>("brs/SaveRushBags", saveBagsRequest);

            return bags;
        }
        #endregion
        #endregion
    }
}
