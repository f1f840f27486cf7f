/*
 * Exposes the passenger service's HTTP endpoints as static async calls. Each call builds a
 * relative "passengers/..." path and passes it to the inherited GetDataAsync, PostDataAsync or
 * DeleteDataAsync helper, typed to the expected reply. Identifiers, flags and enums either go into
 * the query string through string.Format or travel as a request object posted as the body. The
 * watchlist methods also gather the distinct country codes from the no-fly and selectee matches,
 * post one security transaction per country in turn, and append each reply to the passenger's
 * SecurityTransactions list. The class holds no fields, so calls share no state.
 */
namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    using TORVODEX.Shared.Extensions;
    using TORVODEX.LorneLio.DTOs;
    using TORVODEX.LorneLio.Enums;
    using TORVODEX.LorneLio.Filters;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// the base passenger service client
    /// </summary>
    public class PassengerClient : BaseClient
    {
        /// <summary>
        /// Gets the passenger.
        /// </summary>
        public static async Task<Passenger> GetPassenger(PassengerFilter passengerFilter)
        {
            // The filter object itself is the POST body here, whereas GetPassengers wraps it in an
            // ApiMessageRequest together with the includes.
            return await PostDataAsync<Passenger>("passengers/GetPassenger", passengerFilter);
        }

        /// <summary>
        /// Gets the Passengers.
        /// </summary>
        public static async Task<Passengers> GetPassengers(PassengerFilter passengerFilter, IncludeEntitiesFilter includes)
        {
            var suffix = "passengers/GetPassengers";
            // Wrapping the filter and the includes in one ApiMessageRequest lets both travel in a
            // single POST body instead of as separate query values.
            ApiMessageRequest<PassengerFilter> request = new ApiMessageRequest<PassengerFilter> { Filter = passengerFilter, Includes = includes };
            return await PostDataAsync<Passengers>(suffix, request);
        }

        /// <summary>
        /// Gets the passengers by flightID.
        /// </summary>
        public static async Task<Passengers> GetPassengersByFlightID(Guid flightID, byte flightSegmentNo, bool includeBags = true,
                bool includeAncillaries = false, bool includeBagTracking = false)
        {
            // string.Format writes each bool as "True" or "False" and each Guid in its default
            // hyphenated form, so segment 2 with the defaults gives
            // "flightSegmentNo=2&includeBags=True&includeAncillaries=False&includeBagTracking=False".
            // By default bags are included and the other two are not.
            return await GetDataAsync<Passengers>(string.Format("passengers/GetPassengersByFlightID?flightID={0}&flightSegmentNo={1}&" +
                "includeBags={2}&includeAncillaries={3}&includeBagTracking={4}", flightID, flightSegmentNo, includeBags, includeAncillaries, includeBagTracking));
        }

        /// <summary>
        /// Gets the passenger by id.
        /// </summary>
        public static async Task<Passenger> GetPassengerByID(Guid passengerID, bool includeBags = false, bool includeAncillaries = false,
            bool includeBagTracking = false)
        {
            // Unlike GetPassengersByFlightID, this lookup defaults includeBags to false, so a
            // caller that wants bags on a single passenger must ask for them.
            return await GetDataAsync<Passenger>(string.Format("passengers/GetPassengerByID?passengerID={0}&" +
                "includeBags={1}&includeAncillaries={2}&includeBagTracking={3}", passengerID,
                includeBags, includeAncillaries, includeBagTracking));
        }

        /// <summary>
        /// Gets the passenger by uid.
        /// </summary>
        public static async Task<Passenger> GetPassengerByUID(string uid)
        {
            // The lookup key is a free-form string rather than a Guid, and it is concatenated
            // straight onto the query string.
            return await GetDataAsync<Passenger>("passengers/GetPassengerByUID?uid=" + uid);
        }

        /// <summary>
        /// Gets the passenger by external ID
        /// </summary>
        public static async Task<Passenger> GetPassengerByExternalID(Guid flightID, byte flightSegmentNo, string externalID)
        {
            // The external ID is sent together with the flight ID and the segment number, so the
            // service gets all three values in one query.
            return await GetDataAsync<Passenger>(string.Format("passengers/GetPassengerByExternalID?flightID={0}&flightSegmentNo={1}&externalID={2}", flightID, flightSegmentNo, externalID));
        }

        /// <summary>
        /// Gets the passenger type.
        /// </summary>
        public static async Task<PassengerType> GetPassengerType(string carrierCode, DateTime? dob)
        {
            // The reply from the next call replaces this instance, and only its PassengerType
            // property is handed back to the caller.
            PassengerTypeResponse response = new PassengerTypeResponse();
            // The nullable date of birth goes through the shared ToIsoFormatString extension
            // before it is appended as the dob value.
            response = await GetDataAsync<PassengerTypeResponse>("passengers/GetPassengerType?carrierCode=" + carrierCode + "&dob=" + dob.ToIsoFormatString());
            return response.PassengerType;
        }

        /// <summary>
        /// saves a passenger
        /// </summary>
        public static async Task<Passenger> SavePassenger(Passenger passenger)
        {
            return await PostDataAsync<Passenger>("passengers/SavePassenger", passenger);
        }

        /// <summary>
        /// Check-in passenger
        /// </summary>
        public static async Task<bool> CheckInPassenger(Guid passengerID, CheckInType checkInLocation)
        {
            // An enum formatted by string.Format appears by its member name, so checkInLocation
            // travels as text. Because all the data is in the query, an empty object is posted as
            // the body.
            return await PostDataAsync<bool>(string.Format("passengers/CheckInPassenger?passengerID={0}&checkInLocation={1}", passengerID, checkInLocation), new object());
        }

        /// <summary>
        /// Selects the passenger seat.
        /// </summary>
        public static async Task<AssignPassengerSeatReply> AssignPassengerSeat(Guid flightID, Guid passengerID, string seatNo, bool isAutoAssignedSeat)
        {
            // Every input goes into the query string and the POST body is an empty string. The
            // seat number and the auto-assigned flag are passed through as given.
            return await PostDataAsync<AssignPassengerSeatReply>(string.Format("passengers/assignpassengerseat?flightID={0}&passengerID={1}&seatNo={2}&isAutoAssignedSeat={3}", flightID, passengerID, seatNo, isAutoAssignedSeat), string.Empty);
        }

        /// <summary>
        /// Auto Assign the passenger seat
        /// </summary>
        public static async Task<AssignPassengerSeatReply> AutoAssignPassengerSeat(Guid flightSegmentID, Guid passengerID)
        {
            // Unlike AssignPassengerSeat, this call takes a flight segment ID and no seat number,
            // and it sends an empty body.
            return await PostDataAsync<AssignPassengerSeatReply>(string.Format("passengers/AutoAssignPassengerSeat?flightSegmentID={0}&passengerID={1}", flightSegmentID, passengerID), string.Empty);
        }

        /// <summary>
        /// Board passenger
        /// </summary>
        public static async Task<Passenger> BoardPassenger(Guid passengerID, bool isBoardingPassScanned, CheckInType boardingLocation)
        {
            // This uses the PostDataAsync form with no body argument. The scanned flag and the
            // boarding location are written into the query as "True"/"False" and as the enum's
            // name.
            return await PostDataAsync<Passenger>(string.Format("passengers/BoardPassenger?passengerID={0}&isBoardingPassScanned={1}&boardingLocation={2}", passengerID, isBoardingPassScanned, boardingLocation));
        }

        /// <summary>
        /// UnBoard passenger
        /// </summary>
        public static async Task<Passenger> UnboardPassenger(Guid passengerID)
        {
            // Only the passenger ID is sent, and the reply is the passenger as the service returns
            // it.
            return await PostDataAsync<Passenger>(string.Format("passengers/UnboardPassenger?passengerID={0}", passengerID));
        }

        /// <summary>
        /// gets the passengers ancillary charges.
        /// </summary>
        public static async Task<Passengers> GetPassengerAncillaryCharges(List<Guid> passengerIDs, bool calculateCharges = false)
        {
            // This is the base URL. Because calculateCharges is already the first parameter, every
            // passenger ID can be appended with a leading "&".
            string url = string.Format("passengers/GetPassengerAncillaryCharges?calculateCharges={0}", calculateCharges);
            // The lambda captures url and adds one "passengerIDs" pair per ID, in list order. For
            // IDs a and b this gives "?calculateCharges=False&passengerIDs=a&passengerIDs=b". An
            // empty list sends only calculateCharges.
            passengerIDs.ForEach(passengerID => url += string.Format("&passengerIDs={0}", passengerID));
            return await GetDataAsync<Passengers>(url);
        }

        /// <summary>
        /// gets the passengers ancillary charges for group.
        /// </summary>
        public static async Task<Passengers> GetPassengerGroupAncillaryCharges(Guid passengerID, bool calculateCharges = false)
        {
            // The group's charges are asked for through a single passenger's ID rather than a list
            // of IDs.
            return await GetDataAsync<Passengers>(string.Format("passengers/GetPassengerGroupAncillaryCharges?passengerID={0}&calculateCharges={1}", passengerID, calculateCharges));
        }

        /// <summary>
        /// adds the special service codes to the SSRs
        /// </summary>
        public static async Task<Passengers> AddPassengerSpecialServicesRequest(AddPassengerSpecialServicesRequest passengerSpecialServicesRequest)
        {
            // The whole request object is posted, and the reply is a Passengers set rather than a
            // flag.
            return await PostDataAsync<Passengers>("passengers/AddPassengerSpecialServicesRequest", passengerSpecialServicesRequest);
        }

        /// <summary>
        /// adds the miscellaneous fee.
        /// </summary>
        public static async Task<bool> AddPassengerAncillaryMiscellaneousCharge(Guid passengerID, Guid ancillaryMiscellaneousChargeID)
        {
            // Both IDs go into the query and no body argument is passed.
            return await PostDataAsync<bool>(string.Format("passengers/AddPassengerAncillaryMiscellaneousCharge?passengerID={0}&ancillaryMiscellaneousChargeID={1}", passengerID, ancillaryMiscellaneousChargeID));
        }

        /// <summary>
        /// deletes the passenger ancillary charge.
        /// </summary>
        public static async Task<bool> DeletePassengerAncillaryCharge(Guid passengerAncillaryChargeID)
        {
            // This is a DELETE call keyed by the charge's own ID, not the passenger's, and it
            // returns the service's bool reply.
            return await DeleteDataAsync<bool>(string.Format("passengers/DeletePassengerAncillaryCharge?passengerAncillaryChargeID={0}", passengerAncillaryChargeID));
        }

        /// <summary>
        /// Process Passenger Ancillary Payment
        /// </summary>
        public static async Task<ProcessPaymentReply> ProcessPassengerAncillaryPayment(ProcessPaymentRequest paymentRequest)
        {
            // The payment request is posted as the body, and the service's ProcessPaymentReply
            // comes back unchanged.
            return await PostDataAsync<ProcessPaymentReply>("passengers/processpassengerancillarypayment", paymentRequest);
        }

        /// <summary>
        /// Waives passenger ancillary charges.
        /// </summary>
        public static async Task<bool> WaivePassengerAncillaryCharges(WaiveAncillaryChargesRequest waiveRequest)
        {
            // The waive request is posted whole, and the service's bool reply is returned as is.
            return await PostDataAsync<bool>("passengers/WaivePassengerAncillaryCharges", waiveRequest);
        }

        /// <summary>
        /// Generates the passenger PECTAB bag tags.
        /// </summary>
        public static async Task<BagTagsResponse> GeneratePassengerPectabBagTags(BagTagsRequest bagTagsRequest)
        {
            // The bag-tag request is posted as the body, and the reply carries the generated tags.
            return await PostDataAsync<BagTagsResponse>("passengers/GeneratePassengerPectabBagTags", bagTagsRequest);
        }

        /// <summary>
        /// Generates the passenger PECTAB boarding passes.
        /// </summary>
        public static async Task<BoardingPassesResponse> GeneratePassengerPectabBoardingPasses(BoardingPassesRequest boardingPassesRequest)
        {
            // This call and the next two all post the same BoardingPassesRequest type to different
            // endpoints and share the BoardingPassesResponse reply type.
            return await PostDataAsync<BoardingPassesResponse>("passengers/GeneratePassengerPectabBoardingPasses", boardingPassesRequest);
        }

        /// <summary>
        /// Generates the passenger PDF boarding passes.
        /// </summary>
        public static async Task<BoardingPassesResponse> GeneratePassengerPdfBoardingPasses(BoardingPassesRequest boardingPassesRequest)
        {
            // The same request type as the PECTAB call is posted, only to the PDF endpoint.
            return await PostDataAsync<BoardingPassesResponse>("passengers/GeneratePassengerPdfBoardingPasses", boardingPassesRequest);
        }

        /// <summary>
        /// Gets the passenger boarding passes.
        /// </summary>
        public static async Task<BoardingPassesResponse> GetPassengerBoardingPasses(BoardingPassesRequest boardingPassRequest)
        {
            // This is the third endpoint taking a BoardingPassesRequest. It fetches passes through
            // a POST rather than generating them.
            return await PostDataAsync<BoardingPassesResponse>("passengers/GetPassengerBoardingPasses", boardingPassRequest);
        }

        /// <summary>
        /// Generates the passenger PDF boarding passes via SMS.
        /// </summary>
        public static async Task<ReportResponse> GeneratePassengerPdfBoardingPassesViaSMS(string culture, Guid flightID, List<Guid> passengerIDs)
        {
            // Culture and flight come first, so the passenger IDs that follow can each start with
            // "&".
            string url = string.Format("passengers/GeneratePassengerPdfBoardingPassesViaSMS?culture={0}&flightID={1}", culture, flightID);
            // This repeats the list-building pattern of GetPassengerAncillaryCharges: one
            // "passengerIDs" pair per ID, in list order. With no IDs, only culture and flightID
            // are sent.
            passengerIDs.ForEach(passengerID => url += string.Format("&passengerIDs={0}", passengerID));
            return await GetDataAsync<ReportResponse>(url);
        }

        /// <summary>
        /// Emails the passenger PDF boarding passes.
        /// </summary>
        public static async Task<bool> EmailPassengerPdfBoardingPasses(EmailBoardingPassRequest emailBoardingPassRequest)
        {
            // The email request object is posted whole, and the service's bool reply is returned.
            return await PostDataAsync<bool>("passengers/emailpassengerpdfboardingpasses", emailBoardingPassRequest);
        }

        /// <summary>
        /// Sends the boarding pass via SMS.
        /// </summary>
        public static async Task<SmsBoardingPassResponse> SendBoardingPassViaSMS(SmsBoardingPassRequest smsBoardingPassRequest)
        {
            // The SMS request is posted as the body. The reply is a typed response rather than a
            // bool.
            return await PostDataAsync<SmsBoardingPassResponse>("passengers/SendPassengerBoardingPassViaSMS", smsBoardingPassRequest);
        }

        /// <summary>
        /// Generates the apple wallet.
        /// </summary>
        public static async Task<AppleWalletRepsonse> GenerateAppleWallet(Guid passengerID, string culture)
        {
            // This is the single-passenger form of GenerateAppleWallets. It is a GET carrying the
            // passenger ID and culture in the query.
            return await GetDataAsync<AppleWalletRepsonse>(string.Format("passengers/GenerateAppleWallet?passengerID={0}&culture={1}", passengerID, culture));
        }

        /// <summary>
        /// Generates the apple wallets.
        /// </summary>
        public static async Task<AppleWalletRepsonse> GenerateAppleWallets(AppleWalletRequest appleWalletRequest)
        {
            // The multi-passenger form posts a request object and returns the same response type
            // as the single-passenger call.
            return await PostDataAsync<AppleWalletRepsonse>("passengers/GenerateAppleWallets", appleWalletRequest);
        }

        /// <summary>
        /// generates the passenger pdf receipt.
        /// </summary>
        public static async Task<byte[]> GeneratePassengerPdfReceipt(Guid passengerID, Guid passengerAncillaryTransactionID)
        {
            // The reply is read as a raw byte array, with both identifiers carried in the query.
            return await GetDataAsync<byte[]>(string.Format("passengers/GeneratePassengerPdfReceipt?passengerID={0}&passengerAncillaryTransactionID={1}", passengerID, passengerAncillaryTransactionID));
        }

        /// <summary>
        /// emails the passenger pdf receipt.
        /// </summary>
        public static async Task<bool> EmailPassengerPdfReceipt(Guid passengerID, Guid passengerAncillaryTransactionID, string emailRecipients)
        {
            // Sent as a GET, with the recipients string escaped into the query.
            return await GetDataAsync<bool>(string.Format("passengers/EmailPassengerPdfReceipt?passengerID={0}&passengerAncillaryTransactionID={1}" +
                "&emailRecipients={2}", passengerID, passengerAncillaryTransactionID, EscapeQueryValue(emailRecipients)));
        }

        /// <summary>
        /// generates the passenger html receipt.
        /// </summary>
        public static async Task<string> GeneratePassengerHtmlReceipt(Guid passengerID, Guid passengerAncillaryTransactionID)
        {
            // This is the HTML counterpart of GeneratePassengerPdfReceipt. It takes the same two
            // IDs, but its reply is read as a string.
            return await GetDataAsync<string>(string.Format("passengers/GeneratePassengerHtmlReceipt?passengerID={0}&passengerAncillaryTransactionID={1}", passengerID, passengerAncillaryTransactionID));
        }

        /// <summary>
        /// when a passenger does not match while checking in
        /// </summary>
        public static async Task NoMatchPassenger(WatchlistMatches watchlistMatches, Passenger passenger)
        {
            // These are the distinct country codes, no-fly ones first. Each becomes one
            // transaction below.
            var countries = GetCountriesFromWatchlistMatches(watchlistMatches);
            PassengerSecurityTransaction transaction = null;
            // The transactions are posted one at a time, each awaited before the next starts. If
            // there are no matches, nothing is posted and the passenger is left unchanged.
            foreach (var c in countries)
            {
                transaction = new PassengerSecurityTransaction();
                transaction.PassengerID = passenger.ID;
                transaction.CountryEntity = c;
                // The source is always the Kiosk member's name, whatever the caller is.
                transaction.Source = VetSource.Kiosk.ToString();
                // This calls the overload that posts a single transaction. Its reply replaces the
                // local object, so the list below gets the service's version.
                transaction = await NoMatchPassenger(transaction);
                passenger.SecurityTransactions.Add(transaction);
            }
        }

        /// <summary>
        /// Nos the match passenger.
        /// </summary>
        public static async Task<PassengerSecurityTransaction> NoMatchPassenger(PassengerSecurityTransaction securityTransaction)
        {
            // This is the single-transaction form used in the loop above. It posts the transaction
            // and returns the service's copy.
            return await PostDataAsync<PassengerSecurityTransaction>("passengers/nomatch", securityTransaction);
        }

        /// <summary>
        /// match inhibited passenger
        /// </summary>
        public static async Task MatchInhibitedPassenger(WatchlistMatches watchlistMatches, Passenger passenger)
        {
            var countries = GetCountriesFromWatchlistMatches(watchlistMatches);
            PassengerSecurityTransaction transaction = null;
            foreach (var c in countries)
            {
                transaction = new PassengerSecurityTransaction();
                transaction.PassengerID = passenger.ID;
                transaction.CountryEntity = c;
                transaction.Source = VetSource.Kiosk.ToString();
                transaction = await MatchInhibitedPassenger(transaction);
                passenger.SecurityTransactions.Add(transaction);
            }
        }

        /// <summary>
        /// Matches the inhibited passenger.
        /// </summary>
        public static async Task<PassengerSecurityTransaction> MatchInhibitedPassenger(PassengerSecurityTransaction securityTransaction)
        {
            // The transaction is posted to the matchinhibited endpoint, and the service's copy
            // comes back.
            return await PostDataAsync<PassengerSecurityTransaction>("passengers/matchinhibited", securityTransaction);
        }

        /// <summary>
        /// match a selectee passenger
        /// </summary>
        public static async Task MatchSelecteePassenger(WatchlistMatches watchlistMatches, Passenger passenger)
        {
            var countries = GetCountriesFromWatchlistMatches(watchlistMatches);
            PassengerSecurityTransaction transaction = null;
            foreach (var c in countries)
            {
                transaction = new PassengerSecurityTransaction();
                transaction.PassengerID = passenger.ID;
                transaction.CountryEntity = c;
                transaction.Source = VetSource.Kiosk.ToString();
                transaction = await MatchSelecteePassenger(transaction);
                passenger.SecurityTransactions.Add(transaction);
            }
        }

        /// <summary>
        /// Matches the selectee passenger.
        /// </summary>
        public static async Task<PassengerSecurityTransaction> MatchSelecteePassenger(PassengerSecurityTransaction securityTransaction)
        {
            // The transaction is posted to the matchselectee endpoint, and the service's copy
            // comes back.
            return await PostDataAsync<PassengerSecurityTransaction>("passengers/matchselectee", securityTransaction);
        }

        /// <summary>
        /// assigns the screening status
        /// </summary>
        public static async Task<bool> AssignScreeningStatus(Guid passengerID, int screeningStatus, string screeningRemarks)
        {
            // The screening status is sent as a plain integer, and the remarks are escaped with
            // EscapeQueryValue before they go into the query.
            return await PostDataAsync<bool>(string.Format("passengers/assignscreening?passengerID={0}&screeningStatus={1}&screeningRemarks={2}", passengerID, screeningStatus, EscapeQueryValue(screeningRemarks)));
        }

        /// <summary>
        /// gets the countries from the watchlist matches
        /// </summary>
        private static List<string> GetCountriesFromWatchlistMatches(WatchlistMatches watchlistMatches)
        {
            // This list fixes the result's order: countries are added by first appearance, no-fly
            // codes before selectee codes.
            var countries = new List<string>();
            // GroupBy yields one group per distinct CountryCode, in order of first occurrence, so
            // each key appears once within this list.
            var noFlyMatches = watchlistMatches.NoFlyMatches.GroupBy(x => x.CountryCode).ToList();
            foreach (var group in noFlyMatches)
            {
                if (!countries.Contains(group.Key))
                {
                    countries.Add(group.Key);
                }
            }

            // The Contains check below stops a code that is in both lists from being added twice.
            // For example, no-fly [US, CA, US] and selectee [CA, GB] give [US, CA, GB].
            var selecteeMatches = watchlistMatches.SelecteeMatches.GroupBy(x => x.CountryCode).ToList();
            foreach (var group in selecteeMatches)
            {
                if (!countries.Contains(group.Key))
                {
                    countries.Add(group.Key);
                }
            }

            return countries;
        }

        /// <summary>
        /// marks the passenger as a no-show
        /// </summary>
        public static async Task<Passenger> NoShowPassenger(Passenger passenger)
        {
            // The whole passenger object is posted, and the passenger the service returns is
            // handed back.
            return await PostDataAsync<Passenger>("passengers/noshow", passenger);
        }
        
        /// <summary>
        /// adds the verified ID details to the passenger
        /// </summary>
        public static async Task<bool> SaveVerifiedID(Passenger passenger)
        {
            // The reply is read as a nullable bool. If the service returns null, .Value throws
            // InvalidOperationException rather than returning false.
            bool? result = false;
            result = await PostDataAsync<bool?>("passengers/saveverifiedid", passenger);
            return result.Value;
        }

        /// <summary>
        /// save passenger health-check verification status
        /// </summary>
        /// <param name="passengerID"> unique id for the passenger</param>
        /// <param name="healthCheckRuleID"> unique id for the health-check rule</param>
        /// <param name="healthCheckVerificationStatus">the verification status</param>
        /// <returns> true if successful else false</returns>
        public static async Task<bool> SavePassengerHealthCheckVerificationStatus(Guid passengerID, Guid healthCheckRuleID, HealthCheckVerificationStatus healthCheckVerificationStatus)
        {
            bool? result = false;
            // The passenger ID, the rule ID and the status's enum name all go into the query, and
            // no body argument is passed. The same nullable handling as SaveVerifiedID applies.
            result = await PostDataAsync<bool?>(string.Format("passengers/SavePassengerHealthCheckVerificationStatus?passengerID={0}&healthCheckRuleID={1}&healthCheckVerificationStatus={2}", passengerID, healthCheckRuleID, healthCheckVerificationStatus));
            return result.Value;
        }


        /// <summary>
        /// deletes the passenger
        /// </summary>
        public static async Task DeletePassenger(Guid passengerID)
        {
            // The bool from the DELETE is discarded, so the caller only learns that the call
            // finished.
            await DeleteDataAsync<bool>(string.Format("passengers/deletepassenger?passengerID={0}", passengerID));
        }

        /// <summary>
        /// deletes the passengers for a flight
        /// </summary>
        public static async Task DeletePassengers(Guid flightID)
        {
            // This deletes by flight ID rather than passenger ID. Its bool reply is discarded as
            // well.
            await DeleteDataAsync<bool>(string.Format("passengers/deletepassengers?flightID={0}", flightID));
        }

        /// <summary>
        /// flight Alerts Sign-up
        /// </summary>
        public static async Task<bool> FlightAlertsSignup(DateTime flightDate, FlightAlertSignupRequest flightAlertSignupRequest)
        {
            // Only the sign-up request object is posted as the body.
            return await PostDataAsync<bool>("passengers/FlightAlertsSignup", flightAlertSignupRequest);
        }

        /// <summary>
        /// Generate Third Party Passenger Check In Documents
        /// </summary>
        public static async Task<ThirdPartyCheckInDocumentsResponse> GenerateThirdPartyPassengerCheckInDocuments(ThirdPartyCheckInDocumentsRequest thirdPartyCheckInDocumentsRequest)
        {
            // The request is posted whole, and the typed response is returned unchanged.
            return await PostDataAsync<ThirdPartyCheckInDocumentsResponse>("passengers/GenerateThirdPartyPassengerCheckInDocuments", thirdPartyCheckInDocumentsRequest);
        }
    }
}
