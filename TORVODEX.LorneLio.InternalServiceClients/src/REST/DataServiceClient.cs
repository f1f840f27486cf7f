/*
 * Implements the IDataService contract as a remote client that holds no data of its own. Most
 * methods turn their arguments into a relative dataservice/... path, plus a request body for
 * filter reads and saves. They hand these to the inherited PostDataAsync, GetDataAsync or
 * DeleteDataAsync and return what that call yields, typed to the method's result. Bodies come in
 * two shapes: some endpoints get an ApiMessageRequest envelope carrying Filter, Includes or Data,
 * and others get the bare filter or DTO, so each method's shape must stay matched to its endpoint.
 * Lookups by plain values and most deletes put their keys in the query string instead. No method
 * depends on another having run first; a few overloads build a filter and delegate to the
 * filter-based method.
 */
using TORVODEX.LorneLio.Contracts;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    /// <summary>
    /// The class declares no fields, so every request is built from the arguments alone. Query
    /// values are formatted by C# itself: a Guid in its default 8-4-4-4-12 hyphenated form, an enum
    /// by its member name when defined, a bool as True or False, an int as plain digits, and a null
    /// string as nothing, so a null carrier gives "carrier=". Saves that return Guid read the
    /// answer as Guid? and unwrap it with .Value, so a null answer throws InvalidOperationException
    /// at that line.
    /// </summary>
    public class DataServiceClient : BaseClient, IDataService
    {
        #region Agreement

        public async Task<Agreement> GetAgreement(AgreementFilter agreementFilter)
        {
            // The filter goes out inside an ApiMessageRequest with only Filter set. Includes keeps
            // its default, so this endpoint is asked for no related entities. A null
            // agreementFilter is still wrapped, and the envelope is posted with Filter null.
            var apiMsgReq = new ApiMessageRequest<AgreementFilter> { Filter = agreementFilter };
            var response = await PostDataAsync<Agreement>("dataservice/GetAgreement", apiMsgReq);
            return response;
        }

        public async Task<Agreements> GetAgreements(AgreementFilter agreementFilter)
        {
            // Uses the same envelope as GetAgreement; only the path and the result type differ,
            // and the answer is read as the DTOs.Agreements collection.
            var apiMsgReq = new ApiMessageRequest<AgreementFilter> { Filter = agreementFilter };
            var response = await PostDataAsync<DTOs.Agreements>("dataservice/GetAgreements", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveAgreement(Agreement agreement)
        {
            // The answer is held as Guid? rather than Guid, so a null answer is not turned into a
            // default Guid. Instead, .Value on the return line throws InvalidOperationException
            // and the caller sees an exception.
            Guid? response = null;
            // The Agreement DTO itself is the body, not wrapped in ApiMessageRequest as the
            // agreement reads are.
            response = await PostDataAsync<Guid?>("dataservice/saveagreement", agreement);
            return response.Value;
        }

        public async Task<bool> DeleteAgreement(Guid agreementID)
        {
            // string.Format writes the Guid in its hyphenated default form, giving
            // agreementID=xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx. The returned bool is whatever the
            // delete endpoint answers.
            var serviceURL = string.Format("dataservice/DeleteAgreement?agreementID={0}", agreementID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        public async Task<bool> IsAgreementFound(ApplicationType applicationType, string carrier, string originCountry, string destinationCountry, string culture)
        {
            // The five values fill the placeholders in order. applicationType is written as its
            // enum member name, and the four strings go in as given, not passed through
            // EscapeQueryValue. A null culture leaves culture= empty at the end of the query.
            var serviceURL = string.Format("dataservice/isagreementfound?applicationType={0}&carrier={1}&originCountry={2}&destinationCountry={3}&culture={4}"
                                                , applicationType, carrier, originCountry, destinationCountry, culture);
            var response = await GetDataAsync<bool>(serviceURL);
            return response;
        }

        #endregion Agreement

        #region AircraftBodyTemplate

        public async Task<AircraftBodyTemplate> GetAircraftBodyTemplate(AircraftBodyTemplateFilter filter)
        {
            // Body-template reads post the AircraftBodyTemplateFilter bare, with no
            // ApiMessageRequest envelope, so callers have no Includes option here.
            var response = await PostDataAsync<DTOs.AircraftBodyTemplate>("dataservice/GetAircraftBodyTemplate/", filter);
            return response;
        }

        public async Task<AircraftBodyTemplates> GetAircraftBodyTemplates(AircraftBodyTemplateFilter filter = null)
        {
            // filter defaults to null, and a call without arguments passes null straight to
            // PostDataAsync as the body. What goes on the wire then depends on that inherited
            // method.
            var response = await PostDataAsync<DTOs.AircraftBodyTemplates>("dataservice/GetAircraftBodyTemplates/", filter);
            return response;
        }        

        #endregion AircraftBodyTemplate

        #region AircraftConfiguration

        public async Task<DTOs.AircraftConfiguration> GetAircraftConfiguration(AircraftConfigurationFilter filter, IncludeEntitiesFilter includes = null)
        {
            // The filter and the optional includes travel together in one envelope. With includes
            // left null, the envelope is still sent but carries no Includes value.
            var apiMsgReq = new ApiMessageRequest<AircraftConfigurationFilter> { Filter = filter, Includes = includes };
            var response = await PostDataAsync<DTOs.AircraftConfiguration>("dataservice/GetAircraftConfiguration/", apiMsgReq);
            return response;
        }

        public async Task<AircraftConfigurations> GetAircraftConfigurationsByIDs(List<Guid> aircraftConfigurationIDs, IncludeEntitiesFilter includes = null)
        {
            // The ID list goes into a new AircraftConfigurationFilter with no other criteria set,
            // so only AircraftConfigurationIDs narrows the match. The list is assigned by
            // reference, and a null or empty list is passed on unchanged.
            var apiMsgReq = new ApiMessageRequest<AircraftConfigurationFilter>
                                { Filter = new AircraftConfigurationFilter { AircraftConfigurationIDs = aircraftConfigurationIDs }, Includes = includes };

            var response = await PostDataAsync<AircraftConfigurations>("dataservice/GetAircraftConfigurationsByIDs/", apiMsgReq);
            return response;
        }

        public async Task<AircraftConfigurations> GetAircraftConfigurationsByTailIDs(List<Guid> aircraftTailsIDs, IncludeEntitiesFilter includes = null)
        {
            return null;
        }

        public async Task<AircraftConfigurations> GetAircraftConfigurations(AircraftConfigurationFilter filter = null, IncludeEntitiesFilter includes = null)
        {
            // Both parameters default to null, so a bare call posts an envelope with neither
            // Filter nor Includes set.
            var apiMsgReq = new ApiMessageRequest<AircraftConfigurationFilter> { Filter = filter, Includes = includes };
            var response = await PostDataAsync<DTOs.AircraftConfigurations>("dataservice/GetAircraftConfigurations/", apiMsgReq);
            return response;
        }

        public async Task<DTOs.AircraftConfiguration> SaveAircraftConfiguration(DTOs.AircraftConfiguration aircraftConfiguration)
        {
            // A save puts the DTO in the envelope's Data slot, not Filter. The answer is read back
            // as a whole AircraftConfiguration, and callers should keep the returned object rather
            // than expect their argument to have been updated.
            var apiMsgReq = new ApiMessageRequest<DTOs.AircraftConfiguration> { Data = aircraftConfiguration };
            var response = await PostDataAsync<DTOs.AircraftConfiguration>("dataservice/SaveAircraftConfiguration/", apiMsgReq);
            return response;
        }

        public async Task<AircraftConfigurations> SaveAircraftConfigurations(AircraftConfigurations aircraftConfigurations)
        {
            // Uses the same Data envelope as the single save but carries the whole collection, so
            // all configurations go in one request and one AircraftConfigurations comes back.
            var apiMsgReq = new ApiMessageRequest<AircraftConfigurations> { Data = aircraftConfigurations };
            var response = await PostDataAsync<DTOs.AircraftConfigurations>("dataservice/SaveAircraftConfigurations/", apiMsgReq);
            return response;
        }

        public async Task<bool> DeleteAircraftConfigurationByID(Guid aircraftConfigurationID)
        {
            // The configuration is deleted by the single ID in the query, in Guid's default
            // format.
            var serviceURL = string.Format("dataservice/DeleteAircraftConfigurationByID?aircraftConfigurationID={0}", aircraftConfigurationID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        public async Task<bool> DeleteAircraftConfigurations(AircraftConfigurations aircraftConfigurations)
        {
            // The path ends in '?', and each configuration appends aircraftConfigurationIDs=<ID>&,
            // repeating the key once per item. With IDs A and B the string ends
            // "?aircraftConfigurationIDs=A&aircraftConfigurationIDs=B&", and the Substring below
            // removes the last '&'.
            var serviceURL = "dataservice/DeleteAircraftConfigurations?";
            // A null collection makes foreach throw NullReferenceException before any request is
            // sent. Duplicate configurations append the same ID twice.
            foreach (var aircraftConfiguration in aircraftConfigurations)
            {
                serviceURL += string.Format("aircraftConfigurationIDs={0}&", aircraftConfiguration.ID);
            }
            // Length - 1 drops the final character. With at least one item that is the trailing
            // '&'. With an empty collection it is the '?', leaving the bare
            // dataservice/DeleteAircraftConfigurations path with no IDs at all.
            var response = await DeleteDataAsync<bool>(serviceURL.Substring(0, serviceURL.Length - 1));
            return response;
        }

        public async Task<DTOs.AircraftConfiguration> CopyAircraftConfiguration(DTOs.AircraftConfiguration aircraftConfigurationToCopy, AircraftTails aircraftTails)
        {
            return null;
        }

        #endregion AircraftConfiguration

        #region AircraftSeatStatus

        public async Task<AircraftSeatStatuses> GetAircraftSeatStatuses(AircraftSeatStatusFilter filter)
        {
            // The seat-status filter is posted bare, and the answer is read as the
            // AircraftSeatStatuses collection.
            var response = await PostDataAsync<DTOs.AircraftSeatStatuses>("dataservice/GetAircraftSeatStatuses/", filter);
            return response;
        }

        #endregion AircraftSeatStatus

        #region AircraftSeatType

        public async Task<AircraftSeatType> GetAircraftSeatType(AircraftSeatTypeFilter filter)
        {
            // Seat-type reads post the filter without an envelope, so no Includes can be passed
            // for them.
            var response = await PostDataAsync<DTOs.AircraftSeatType>("dataservice/GetAircraftSeatType/", filter);
            return response;
        }

        public async Task<AircraftSeatTypes> GetAircraftSeatTypes(AircraftSeatTypeFilter filter)
        {
            // Same bare filter as GetAircraftSeatType; the answer is read as the collection type
            // instead.
            var response = await PostDataAsync<AircraftSeatTypes>("dataservice/GetAircraftSeatTypes/", filter);
            return response;
        }

        public async Task<AircraftSeatType> SaveAircraftSeatType(AircraftSeatType aircraftSeatType)
        {
            // The seat type is posted as the body and read back as an AircraftSeatType. Callers
            // should use the returned object, since the argument is not updated here.
            var response = await PostDataAsync<AircraftSeatType>("dataservice/SaveAircraftSeatType/", aircraftSeatType);
            return response;
        }

        public async Task<bool> DeleteAircraftSeatTypeByID(Guid aircraftSeatTypeID)
        {
            // The delete is keyed by one Guid in the query; the bool answer is returned unchanged.
            var serviceURL = string.Format("dataservice/DeleteAircraftSeatTypeByID?aircraftSeatTypeID={0}", aircraftSeatTypeID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        #endregion AircraftSeatType

        #region AircraftTail

        public async Task<AircraftTails> GetAircraftTails(AircraftTailFilter filter = null, IncludeEntitiesFilter includes = null)
        {
            // Tail reads use the envelope with Filter and Includes. Both default to null, so a
            // bare call posts an empty envelope.
            var apiMsgReq = new ApiMessageRequest<AircraftTailFilter> { Filter = filter, Includes = includes };
            var response = await PostDataAsync<DTOs.AircraftTails>("dataservice/GetAircraftTails/", apiMsgReq);
            return response;
        }

        #region AircraftTailDatabaseConnection

        public async Task<AircraftTailDatabaseConnection> GetAircraftTailDatabaseConnection(AircraftTailFilter filter)
        {
            // The tail-to-database link is looked up with an AircraftTailFilter, not a filter type
            // of its own, and the filter is posted bare.
            var response = await PostDataAsync<DTOs.AircraftTailDatabaseConnection>("dataservice/GetAircraftTailDatabaseConnection", filter);
            return response;
        }

        public async Task<AircraftTailDatabaseConnections> GetAircraftTailDatabaseConnections(AircraftTailFilter filter)
        {
            // Same bare AircraftTailFilter as the single read; only the path and the collection
            // result type differ.
            var response = await PostDataAsync<AircraftTailDatabaseConnections>("dataservice/GetAircraftTailDatabaseConnections", filter);
            return response;
        }

        public async Task<AircraftTailDatabaseConnection> SaveAircraftTailDatabaseConnection(AircraftTailDatabaseConnection aircraftTailDatabaseConnection)
        {
            // Reassigning the parameter does not change the caller's variable. The saved
            // connection reaches the caller only through the return value.
            aircraftTailDatabaseConnection = await PostDataAsync<AircraftTailDatabaseConnection>("dataservice/SaveAircraftTailDatabaseConnection", aircraftTailDatabaseConnection);
            return aircraftTailDatabaseConnection;
        }

        public async Task<bool> DeleteAircraftTailDatabaseConnection(Guid aircraftTailID, Guid databaseConnectionID)
        {
            // The delete is keyed by a pair, tail ID then connection ID, so both must be given;
            // each is written in Guid's default format.
            var serviceURL = string.Format("dataservice/DeleteAircraftTailDatabaseConnection?aircraftTailID={0}&databaseConnectionID={1}", aircraftTailID, databaseConnectionID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        public async Task<bool> IsAircraftTailToDatabaseConnectionFound(AircraftTailFilter filter)
        {
            // This existence check is a POST with the filter as body. The airport and agreement
            // checks are GETs with query values. The bool comes back as is.
            var response = await PostDataAsync<bool>("dataservice/IsAircraftTailToDatabaseConnectionFound/", filter);
            return response;
        }

        #endregion AircraftTailDatabaseConnection

        #endregion AircraftTail

        #region Airport

        public async Task<Airport> GetAirport(AirportFilter airportFilter)
        {
            // Airport reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<AirportFilter> { Filter = airportFilter };
            var response = await PostDataAsync<Airport>("dataservice/GetAirport", apiMsgReq);
            return response;
        }

        public async Task<Airports> GetAirports(AirportFilter airportFilter)
        {
            // Same envelope as GetAirport; the answer is read as the Airports collection.
            var apiMsgReq = new ApiMessageRequest<AirportFilter> { Filter = airportFilter };
            var response = await PostDataAsync<Airports>("dataservice/GetAirports", apiMsgReq);
            return response;
        }

        /// <summary>
        /// iataCode is appended as given, and a null code leaves iata= empty. The result is typed
        /// DateTime?, so callers must allow for a null answer.
        /// </summary>
        public async Task<DateTime?> GetAirportLocalTime(string iataCode, DateTime utcTime)
        {
            // The time is sent as month-day-year with a 24-hour clock, so seconds and fractions
            // are dropped. Two instants in the same minute give the same query. The invariant
            // culture keeps ':' as the time separator whatever the client's culture. The DateTime
            // Kind is not checked, so the value is sent as given.
            var response = await GetDataAsync<DateTime?>("dataservice/GetAirportLocalTime?iata=" + iataCode + "&utcTime=" + utcTime.ToString("MM-dd-yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture));
            return response;
        }


        public async Task<bool> SaveAirport(Airport airport)
        {
            // This save returns only the service's bool, where many saves here return an ID or the
            // saved DTO. The airport is posted bare.
            var response = await PostDataAsync<bool>("dataservice/saveairport", airport);
            return response;
        }

        public async Task<bool> DeleteAirport(string iata)
        {
            // The airport is deleted by its IATA string, not by an ID. The string is concatenated
            // as given, and a null value sends iata= with nothing after it.
            var response = await DeleteDataAsync<bool>("dataservice/deleteairport?iata=" + iata);
            return response;
        }


        public async Task<bool> IsAirportFound(string iataCode, string icaoCode)
        {
            // Both codes are always appended, even when one is null. For example, iataCode "XYZ"
            // with a null icaoCode gives iata=XYZ&icao=.
            var response = await GetDataAsync<bool>("dataservice/isairportfound?iata=" + iataCode + "&icao=" + icaoCode);
            return response;
        }

        #endregion Airport

        #region AnnouncementType

        public async Task<AnnouncementType> GetAnnouncementType(AnnouncementTypeFilter filter)
        {
            // Announcement-type reads post the filter bare.
            var response = await PostDataAsync<DTOs.AnnouncementType>("dataservice/GetAnnouncementType/", filter);
            return response;
        }

        public async Task<AnnouncementTypes> GetAnnouncementTypes(AnnouncementTypeFilter filter)
        {
            // Same bare filter as GetAnnouncementType, read as the AnnouncementTypes collection.
            var response = await PostDataAsync<DTOs.AnnouncementTypes>("dataservice/GetAnnouncementTypes/", filter);
            return response;
        }

        public async Task<AnnouncementType> SaveAnnouncementType(AnnouncementType announcementType)
        {
            // The argument variable is overwritten with the answer. The caller's own reference is
            // unaffected and must take the returned object.
            announcementType = await PostDataAsync<DTOs.AnnouncementType>("dataservice/SaveAnnouncementType/", announcementType);
            return announcementType;
        }

        public async Task DeleteAnnouncementTypeByID(Guid announcementTypeID)
        {
            // The delete is keyed by the announcement type's Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteAnnouncementTypeByID?announcementTypeID={0}", announcementTypeID);
            // The bool answer is awaited but dropped. A caller of this Task-returning method
            // learns of a failure only if DeleteDataAsync throws.
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion AnnouncementType

        #region ApiInterface

        public async Task<ApiInterface> GetApiInterface(ApiInterfaceFilter apiInterfaceFilter)
        {
            // API-interface reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<ApiInterfaceFilter> { Filter = apiInterfaceFilter };
            var response = await PostDataAsync<ApiInterface>("dataservice/GetApiInterface", apiMsgReq);
            return response;
        }

        public async Task<ApiInterfaces> GetApiInterfaces(ApiInterfaceFilter apiInterfaceFilter, IncludeEntitiesFilter includes = null)
        {
            // The collection read also forwards the optional includes inside the same envelope.
            var apiMsgReq = new ApiMessageRequest<ApiInterfaceFilter> { Filter = apiInterfaceFilter, Includes = includes };
            var response = await PostDataAsync<ApiInterfaces>("dataservice/GetApiInterfaces", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveApiInterface(DTOs.ApiInterface apiInterface)
        {
            Guid? response = null;
            // Same Guid? unwrap as the other ID-returning saves. The ApiInterface DTO is posted
            // bare, and a null answer throws at .Value.
            response = await PostDataAsync<Guid?>("dataservice/SaveApiInterface", apiInterface);
            return response.Value;
        }

        public async Task<bool> DeleteApiInterface(Guid apiInterfaceID)
        {
            // The interface is deleted by its Guid; the bool answer is returned as is.
            var serviceURL = string.Format("dataservice/DeleteApiInterface?apiInterfaceID={0}", apiInterfaceID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        public async Task<bool> IsApiInterfaceFound(string carrier, ApiInterfaceType interfaceType)
        {
            // interfaceType is written as its enum member name, and carrier is inserted as given,
            // so a null carrier leaves carrier= empty.
            var serviceURL = string.Format("dataservice/IsApiInterfaceFound?carrier={0}&interfaceType={1}"
                                                , carrier, interfaceType);
            var response = await GetDataAsync<bool>(serviceURL);
            return response;
        }

        #endregion ApiInterface

        #region Carrier

        public async Task<bool> IsServiceAvailable()
        {
            // A GET with no parameters whose bool comes straight back. It sits under Carrier but
            // takes no carrier value.
            var response = await GetDataAsync<bool>("dataservice/IsServiceAvailable/");
            return response;
        }

        #region CarrierDatabaseConnection

        public async Task<CarrierDatabaseConnection> GetCarrierDatabaseConnection(CarrierDatabaseConnectionFilter filter)
        {
            // Carrier-to-database links are read with a bare CarrierDatabaseConnectionFilter.
            var response = await PostDataAsync<DTOs.CarrierDatabaseConnection>("dataservice/GetCarrierDatabaseConnection", filter);
            return response;
        }

        public async Task<CarrierDatabaseConnections> GetCarrierDatabaseConnections(CarrierDatabaseConnectionFilter filter)
        {
            // Same bare filter as the single read, with the answer read as the collection.
            var response = await PostDataAsync<CarrierDatabaseConnections>("dataservice/GetCarrierDatabaseConnections", filter);
            return response;
        }

        public async Task<CarrierDatabaseConnection> SaveCarrierDatabaseConnection(CarrierDatabaseConnection carrierDatabaseConnection)
        {
            // The saved link is returned as the service sends it back. Reassigning the parameter
            // leaves the caller's variable alone.
            carrierDatabaseConnection = await PostDataAsync<CarrierDatabaseConnection>("dataservice/SaveCarrierDatabaseConnection", carrierDatabaseConnection);
            return carrierDatabaseConnection;
        }

        public async Task<bool> DeleteCarrierDatabaseConnection(string carrierCode, Guid databaseConnectionID)
        {
            // The link is keyed by a carrier code string and a connection Guid. The string is
            // inserted as given, so a null code sends carrierCode= empty.
            var serviceURL = string.Format("dataservice/DeleteCarrierDatabaseConnection?carrierCode={0}&databaseConnectionID={1}", carrierCode, databaseConnectionID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        public async Task<bool> IsCarrierToDatabaseConnectionFound(CarrierDatabaseConnectionFilter filter)
        {
            // The existence check posts the filter bare and returns the service's bool.
            var response = await PostDataAsync<bool>("dataservice/IsCarrierToDatabaseConnectionFound/", filter);
            return response;
        }

        #endregion CarrierDatabaseConnection

        public async Task<Carrier> GetCarrier(CarrierFilter filter)
        {
            // Carrier reads wrap the CarrierFilter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<CarrierFilter> { Filter = filter };
            var response = await PostDataAsync<Carrier>("dataservice/GetCarrier/", apiMsgReq);
            return response;
        }

        public async Task<Carriers> GetCarriers(CarrierFilter filter, IncludeEntitiesFilter includes = null)
        {
            // The collection read also forwards the optional includes in the envelope.
            var apiMsgReq = new ApiMessageRequest<CarrierFilter> { Filter = filter, Includes = includes };
            var response = await PostDataAsync<DTOs.Carriers>("dataservice/GetCarriers/", apiMsgReq);
            return response;
        }

        public async Task<CarrierImage> GetCarrierImage(string carrierCode)
        {
            // A single image is fetched by GET with the code in the query; the batch call below
            // posts a filter instead.
            var response = await GetDataAsync<CarrierImage>("dataService/GetCarrierImage?carrierCode=" + carrierCode);
            return response;
        }

        public async Task<CarrierImages> GetCarrierImages(List<string> carrierCodes)
        {
            // A new CarrierFilter holding only the given codes is posted bare, not in an envelope,
            // although GetCarrier and GetCarriers wrap the same filter type. A null list is passed
            // on unchanged inside the filter.
            var response = await PostDataAsync<CarrierImages>("dataService/GetCarrierImages", new CarrierFilter { CarrierCodes = carrierCodes });
            return response;
        }

        public async Task<bool> IsCarrierFound(CarrierFilter filter)
        {
            // This is the only filter-based existence check here that wraps its filter in
            // ApiMessageRequest. The other Is...Found methods that take a filter post it bare.
            var apiMsgReq = new ApiMessageRequest<CarrierFilter> { Filter = filter };
            var response = await PostDataAsync<bool>("dataservice/IsCarrierFound", apiMsgReq);
            return response;
        }

        public async Task<int> GetBagTagNo(string carrierCode, bool generateNextBagTagNo)
        {
            // Interpolation writes the bool as True or False. For example, carrierCode XX and true
            // give carrierCode=XX&generateNextBagTagNo=True. The int answer is returned unchanged.
            var response = await GetDataAsync<int>($"dataservice/GetBagTagNo?carrierCode={carrierCode}&generateNextBagTagNo={generateNextBagTagNo}");
            return response;
        }

        public async Task<Guid> SaveCarrier(Carrier carrier)
        {
            Guid? response = null;
            // Same Guid? unwrap as the other ID-returning saves; the Carrier DTO is the bare body.
            response = await PostDataAsync<Guid?>("dataservice/SaveCarrier/", carrier);
            return response.Value;
        }

        public async Task DeleteCarrier(Guid carrierID)
        {
            // The carrier is deleted by Guid. The bool answer is awaited and then dropped.
            var serviceURL = string.Format("dataservice/DeleteCarrier?carrierID={0}", carrierID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion Carrier

        #region CarrierSite

        public async Task<CarrierSite> GetCarrierSite(CarrierSiteFilter carrierSiteFilter)
        {
            // Carrier-site reads post the filter bare, with no envelope.
            var response = await PostDataAsync<CarrierSite>("dataservice/GetCarrierSite/", carrierSiteFilter);
            return response;
        }

        public async Task<CarrierSites> GetCarrierSites(CarrierSiteFilter carrierSiteFilter)
        {
            // Same bare filter as GetCarrierSite, with the answer read as the collection.
            var response = await PostDataAsync<CarrierSites>("dataservice/GetCarrierSites/", carrierSiteFilter);
            return response;
        }

        public async Task<Guid> SaveCarrierSite(CarrierSite carrierSite)
        {
            Guid? response = null;
            // The site is posted bare, and the returned Guid? is unwrapped with .Value, which
            // throws when the answer is null.
            response = await PostDataAsync<Guid?>("dataservice/savecarriersite/", carrierSite);
            return response.Value;
        }

        public async Task<bool> DeleteCarrierSite(Guid carrierSiteID)
        {
            // The Guid is joined by + rather than string.Format. Both use Guid's default format,
            // so the query text comes out the same.
            var response = await DeleteDataAsync<bool>("dataservice/deletecarriersite?carrierSiteID=" + carrierSiteID);
            return response;
        }


        public async Task<bool> IsCarrierSiteFound(string airport, string carrier)
        {
            // Both strings are appended as given; a null airport or carrier leaves its key with an
            // empty value.
            var response = await GetDataAsync<bool>("dataservice/iscarriersitefound?airport=" + airport + "&carrier=" + carrier);
            return response;
        }

        #endregion CarrierSite

        #region Company

        public async Task<Company> GetCompany(CompanyFilter companyFilter)
        {
            // Company reads post the CompanyFilter bare.
            var response = await PostDataAsync<Company>("dataservice/getcompany/", companyFilter);
            return response;
        }

        public async Task<Companies> GetCompanies(CompanyFilter companyFilter)
        {
            // Same bare filter as GetCompany, with the answer read as the Companies collection.
            var response = await PostDataAsync<Companies>("dataservice/GetCompanies/", companyFilter);
            return response;
        }

        public async Task<Guid> SaveCompany(Company company)
        {
            Guid? response = null;
            // The company is posted bare, and .Value turns a null answer into
            // InvalidOperationException.
            response = await PostDataAsync<Guid?>("dataservice/SaveCompany/", company);
            return response.Value;
        }

        public async Task<bool> DeleteCompany(Guid companyID)
        {
            // The company is deleted by Guid, concatenated in its default hyphenated form.
            var response = await DeleteDataAsync<bool>("dataservice/deletecompany?companyID=" + companyID);
            return response;
        }

        public async Task<bool> IsCompanyFound(string code, string name)
        {
            // Here name is run through EscapeQueryValue, while code is appended unchanged. They
            // are joined as code=...&name=....
            var response = await GetDataAsync<bool>("dataservice/iscompanyfound?code=" + code + "&name=" + EscapeQueryValue(name));
            return response;
        }

        #endregion Company

        #region Country

        public async Task<Country> GetCountry(CountryFilter filter)
        {
            // Country reads post the CountryFilter bare.
            var response = await PostDataAsync<Country>("dataservice/GetCountry/", filter);
            return response;
        }

        public async Task<DTOs.Countries> GetCountries(CountryFilter filter)
        {
            // Same bare filter as GetCountry, with the answer read as the Countries collection.
            var response = await PostDataAsync<DTOs.Countries>("dataservice/GetCountries/", filter);
            return response;
        }

        public async Task<DTOs.Countries> GetCountries()
        {
            // This parameterless overload sends a new, empty CountryFilter through the filter
            // overload. It therefore returns what the service gives when no criteria are set.
            return await GetCountries(new CountryFilter());
        }

        public async Task SaveCountry(Country country)
        {
            // The bool answer is discarded; the task completes once the post finishes and carries
            // no result.
            await PostDataAsync<bool>("dataservice/SaveCountry/", country);
        }

        public async Task<ImportStatistics> ImportCountries(Countries countries)
        {
            // A bulk import posts the whole Countries collection as one body and returns the
            // service's ImportStatistics unchanged.
            return await PostDataAsync<ImportStatistics>("dataservice/ImportCountries/", countries);
        }

        public async Task DeleteCountryByCode(string threeLetterCode)
        {
            // Countries are deleted by the three-letter code string, appended as given; the bool
            // answer is dropped.
            await DeleteDataAsync<bool>("dataservice/DeleteCountryByCode?threeLetterCode=" + threeLetterCode);
        }

        public async Task<bool> IsCountryFound(CountryFilter filter)
        {
            // The existence check posts the filter bare.
            var response = await PostDataAsync<bool>("dataservice/IsCountryFound", filter);
            return response;
        }

        public async Task<bool> IsSameSecurityRuleCountry(string countryCode1, string countryCode2)
        {
            // The two codes are sent in argument order as countryCode1 and countryCode2. Only the
            // service's bool comes back.
            var response = await GetDataAsync<bool>("dataservice/IsSameSecurityRuleCountry?countryCode1=" + countryCode1 + "&countryCode2=" + countryCode2);
            return response;
        }

        #endregion Country

        #region DatabaseConnection

        public async Task<DatabaseConnection> GetDatabaseConnection(DatabaseConnectionFilter databaseConnectionFilter, IncludeEntitiesFilter includes = null)
        {
            // Connection reads wrap the filter and the optional includes in one envelope.
            var apiMsgReq = new ApiMessageRequest<DatabaseConnectionFilter> { Filter = databaseConnectionFilter, Includes = includes };
            var response = await PostDataAsync<DatabaseConnection>("dataservice/GetDatabaseConnection/", apiMsgReq);
            return response;
        }

        public async Task<DatabaseConnections> GetDatabaseConnections(DatabaseConnectionFilter databaseConnectionFilter, IncludeEntitiesFilter includes = null)
        {
            var apiMsgReq = new ApiMessageRequest<DatabaseConnectionFilter> { Filter = databaseConnectionFilter, Includes = includes };
            // Same envelope as GetDatabaseConnection, with the answer read as the collection.
            var response = await PostDataAsync<DatabaseConnections>("dataservice/GetDatabaseConnections/", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveDatabaseConnection(DatabaseConnection databaseConnection)
        {
            Guid? response = null;
            // The connection is posted bare, and the returned Guid? is unwrapped, throwing
            // InvalidOperationException on null.
            response = await PostDataAsync<Guid?>("dataservice/SaveDatabaseConnection/", databaseConnection);
            return response.Value;
        }

        public async Task<bool> DeleteDatabaseConnection(Guid databaseConnectionID)
        {
            // The connection is deleted by its Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteDatabaseConnection?databaseConnectionID={0}", databaseConnectionID);
            var response = await DeleteDataAsync<bool>(serviceURL);
            return response;
        }

        public async Task<bool> IsDatabaseConnectionFound(string connectionName)
        {
            // connectionName is run through EscapeQueryValue before it is joined to the path.
            var response = await GetDataAsync<bool>("dataservice/IsDatabaseConnectionFound?connectionName=" + EscapeQueryValue(connectionName));
            return response;
        }

        #region AicraftTail

        public async Task<List<Guid>> GetAircraftTailIDsByDatabaseConnectionID(Guid databaseConnectionID)
        {
            // Returns the List<Guid> of tail IDs that the service gives for this connection.
            var response = await GetDataAsync<List<Guid>>(string.Format("dataservice/GetAircraftTailIDsByDatabaseConnectionID?databaseConnectionID={0}", databaseConnectionID));
            return response;
        }

        public async Task<bool> SaveAircraftTailDatabaseConnection(Guid aircraftTailID, Guid databaseConnectionID)
        {
            // This overload shares its path with the DTO-based SaveAircraftTailDatabaseConnection
            // but sends both IDs in the query with string.Empty as the body. It gets back only a
            // bool, not the saved link.
            var response = await PostDataAsync<bool>(string.Format("dataservice/SaveAircraftTailDatabaseConnection?aircraftTailID={0}&databaseConnectionID={1}", aircraftTailID, databaseConnectionID), string.Empty);
            return response;
        }

        public async Task<bool> DeleteDatabaseConnectionAircraftTails(Guid databaseConnectionID)
        {
            // Keyed by the connection ID alone, unlike DeleteAircraftTailDatabaseConnection, which
            // needs both the tail and the connection.
            var response = await DeleteDataAsync<bool>(string.Format("dataservice/DeleteDatabaseConnectionAircraftTails?databaseConnectionID={0}", databaseConnectionID));
            return response;
        }

        public async Task<bool> DeleteAircraftTailDatabaseConnections(Guid aircraftTailID)
        {
            // The counterpart of the call above, keyed by the tail ID alone.
            var response = await DeleteDataAsync<bool>(string.Format("dataservice/DeleteAircraftTailDatabaseConnections?aircraftTailID={0}", aircraftTailID));
            return response;
        }

        #endregion AicraftTail

        #region Token
        
        public async Task<List<Guid>> GetTokenIDsByDatabaseConnectionID(Guid databaseConnectionID)
        {
            // Returns the List<Guid> of token IDs the service gives for this connection.
            var response = await GetDataAsync<List<Guid>>(string.Format("dataservice/GetTokenIDsByDatabaseConnectionID?databaseConnectionID={0}", databaseConnectionID));
            return response;
        }

        public async Task<bool> SaveTokenDatabaseConnection(Guid tokenID, Guid databaseConnectionID)
        {
            // Uses the same empty-body POST as the tail-link save, with the token and connection
            // IDs in the query.
            var response = await PostDataAsync<bool>(string.Format("dataservice/SaveTokenDatabaseConnection?tokenID={0}&databaseConnectionID={1}", tokenID, databaseConnectionID), string.Empty);
            return response;
        }

        public async Task<bool> SaveTokenDatabaseConnections(Token token)
        {
            // Posts the whole Token DTO, so the links to save come from the token's own data, not
            // from query IDs.
            var response = await PostDataAsync<bool>("dataservice/SaveTokenDatabaseConnections/", token);
            return response;
        }

        public async Task<bool> SaveTokenDatabaseConnectionLastLogonTimestamp(Guid tokenID, Guid databaseConnectionID)
        {
            // An empty-body POST keyed by the token and connection pair. No time value is sent
            // from here, so any timestamp written is set on the service side.
            var response = await PostDataAsync<bool>(string.Format("dataservice/SaveTokenDatabaseConnectionLastLogonTimestamp?tokenID={0}&databaseConnectionID={1}", tokenID, databaseConnectionID), string.Empty);
            return response;
        }

        public async Task<bool> DeleteDatabaseConnectionTokens(Guid databaseConnectionID)
        {
            // Keyed only by the connection ID; the bool answer is returned.
            var response = await DeleteDataAsync<bool>(string.Format("dataservice/DeleteDatabaseConnectionTokens?databaseConnectionID={0}", databaseConnectionID));
            return response;
        }

        public async Task<bool> DeleteTokenDatabaseConnections(Guid tokenID)
        {
            // Keyed only by the token ID, mirroring the call above.
            var response = await DeleteDataAsync<bool>(string.Format("dataservice/DeleteTokenDatabaseConnections?tokenID={0}", tokenID));
            return response;
        }

        #endregion Token

        #endregion DatabaseConnection

        #region DelayCode

        public async Task<DelayCode> GetDelayCode(DelayCodeFilter filter)
        {
            // Delay-code reads post the filter bare.
            var response = await PostDataAsync<DTOs.DelayCode>("dataservice/GetDelayCode", filter);
            return response;
        }

        public async Task<DelayCodes> GetDelayCodes(DelayCodeFilter filter = null)
        {
            // filter defaults to null, which is passed to PostDataAsync as the body when omitted.
            var response = await PostDataAsync<DTOs.DelayCodes>("dataservice/GetDelayCodes", filter);
            return response;
        }

        public async Task<DelayCode> SaveDelayCode(DelayCode delayCode)
        {
            // The argument variable is replaced by the answer; callers must use the returned
            // DelayCode.
            delayCode = await PostDataAsync<DTOs.DelayCode>("dataservice/SaveDelayCode", delayCode);
            return delayCode;
        }

        public async Task DeleteDelayCodeByID(Guid delayCodeID)
        {
            // The delay code is deleted by Guid. The bool answer is awaited and dropped.
            var serviceURL = string.Format("dataservice/DeleteDelayCodeByID?delayCodeID={0}", delayCodeID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion DelayCode

        #region Deployment

        public async Task<Deployment> GetDeployment(DeploymentFilter deploymentFilter)
        {
            // Deployment reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<DeploymentFilter> { Filter = deploymentFilter };
            var response = await PostDataAsync<Deployment>("dataservice/GetDeployment/", apiMsgReq);
            return response;
        }

        public async Task<Deployments> GetDeployments(DeploymentFilter deploymentFilter)
        {
            // Same envelope as GetDeployment, with the answer read as the collection.
            var apiMsgReq = new ApiMessageRequest<DeploymentFilter> { Filter = deploymentFilter };
            var response = await PostDataAsync<Deployments>("dataservice/GetDeployments/", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveDeployment(Deployment deployment)
        {
            Guid? response = null;
            // The deployment is posted bare, and the returned Guid? is unwrapped, so a null answer
            // throws.
            response = await PostDataAsync<Guid?>("dataservice/SaveDeployment/", deployment);
            return response.Value;
        }

        public async Task<bool> DeleteDeployment(Guid deploymentID)
        {
            // Unlike the other deletes, the answer is read as bool? and unwrapped. A null answer
            // therefore throws InvalidOperationException instead of becoming false.
            bool? response = null;
            response = await DeleteDataAsync<bool?>($"dataservice/DeleteDeployment?deploymentID={deploymentID}");
            return response.Value;
        }

        public async Task<bool> IsDeploymentFound(string airport, Guid companyID, DeploymentType deploymentType, ConnectivityType connectivityType)
        {
            // Interpolation writes companyID in its hyphenated form and both enums by member name,
            // and inserts airport as given. For example:
            // airport=XYZ&companyID=...&deploymentType=<name>&connectivityType=<name>.
            var response = await GetDataAsync<bool>($"dataservice/isdeploymentfound?airport={airport}&companyID={companyID}&deploymentType={deploymentType}&connectivityType={connectivityType}");
            return response;
        }
        #endregion Deployment

        #region HealthCheckAttestationResponse

        public async Task<DTOs.HealthCheckAttestationResponse> GetHealthCheckAttestationResponse(HealthCheckAttestationResponseFilter filter)
        {
            // Attestation-response reads post the filter bare.
            var response = await PostDataAsync<DTOs.HealthCheckAttestationResponse>("dataservice/GetHealthCheckAttestationResponse/", filter);
            return response;
        }

        public async Task<HealthCheckAttestationResponses> GetHealthCheckAttestationResponses(HealthCheckAttestationResponseFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.HealthCheckAttestationResponses>("dataservice/GetHealthCheckAttestationResponses/", filter);
            return response;
        }

        #endregion HealthCheckAttestationResponse

        #region HealthCheckRule

        public async Task<HealthCheckRule> GetHealthCheckRule(HealthCheckRuleFilter filter)
        {
            // Health-check rule reads post the filter bare.
            var response = await PostDataAsync<DTOs.HealthCheckRule>("dataservice/GetHealthCheckRule/", filter);
            return response;
        }

        public async Task<HealthCheckRules> GetHealthCheckRules(HealthCheckRuleFilter filter = null)
        {
            // Same bare filter, which may be null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.HealthCheckRules>("dataservice/GetHealthCheckRules/", filter);
            return response;
        }

        public async Task<HealthCheckRule> SaveHealthCheckRule(HealthCheckRule healthCheckRule)
        {
            // The saved rule is returned as the service sends it back; the argument variable is
            // overwritten locally only.
            healthCheckRule = await PostDataAsync<DTOs.HealthCheckRule>("dataservice/SaveHealthCheckRule/", healthCheckRule);
            return healthCheckRule;
        }

        public async Task DeleteHealthCheckRuleByID(Guid healthCheckRuleID)
        {
            // The rule is deleted by Guid, and the bool answer is dropped once awaited.
            var serviceURL = string.Format("dataservice/DeleteHealthCheckRuleByID?healthCheckRuleID={0}", healthCheckRuleID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion HealthCheckRule

        #region HealthCheckRuleRequirement

        public async Task<DTOs.HealthCheckRuleRequirement> GetHealthCheckRuleRequirement(HealthCheckRuleRequirementFilter filter)
        {
            // Requirement reads post the filter bare.
            var response = await PostDataAsync<DTOs.HealthCheckRuleRequirement>("dataservice/GetHealthCheckRuleRequirement/", filter);
            return response;
        }

        public async Task<HealthCheckRuleRequirements> GetHealthCheckRuleRequirements(HealthCheckRuleRequirementFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.HealthCheckRuleRequirements>("dataservice/GetHealthCheckRuleRequirements/", filter);
            return response;
        }

        public async Task<HealthCheckRuleRequirement> SaveHealthCheckRuleRequirement(HealthCheckRuleRequirement healthCheckRuleRequirement)
        {
            // Callers must use the returned requirement, since reassigning the parameter does not
            // reach them.
            healthCheckRuleRequirement = await PostDataAsync<DTOs.HealthCheckRuleRequirement>("dataservice/SaveHealthCheckRuleRequirement/", healthCheckRuleRequirement);
            return healthCheckRuleRequirement;
        }

        public async Task DeleteHealthCheckRuleRequirementByID(Guid healthCheckRuleRequirementID)
        {
            // The requirement is deleted by Guid in the query, and the bool answer is dropped.
            var serviceURL = string.Format("dataservice/DeleteHealthCheckRuleRequirementByID?healthCheckRuleRequirementID={0}", healthCheckRuleRequirementID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion HealthCheckRuleRequirement

        #region HealthCheckVaccinationExemption

        public async Task<DTOs.HealthCheckVaccinationExemption> GetHealthCheckVaccinationExemption(HealthCheckVaccinationExemptionFilter filter)
        {
            // Exemption reads post the filter bare; this region has reads only.
            var response = await PostDataAsync<DTOs.HealthCheckVaccinationExemption>("dataservice/GetHealthCheckVaccinationExemption/", filter);
            return response;
        }

        public async Task<HealthCheckVaccinationExemptions> GetHealthCheckVaccinationExemptions(HealthCheckVaccinationExemptionFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.HealthCheckVaccinationExemptions>("dataservice/GetHealthCheckVaccinationExemptions/", filter);
            return response;
        }

        #endregion HealthCheckVaccinationExemption

        #region HealthCheckVaccine

        public async Task<HealthCheckVaccine> GetHealthCheckVaccine(HealthCheckVaccineFilter filter)
        {
            // Vaccine reads post the filter bare.
            var response = await PostDataAsync<DTOs.HealthCheckVaccine>("dataservice/GetHealthCheckVaccine/", filter);
            return response;
        }

        public async Task<HealthCheckVaccines> GetHealthCheckVaccines(HealthCheckVaccineFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.HealthCheckVaccines>("dataservice/GetHealthCheckVaccines/", filter);
            return response;
        }

        #endregion HealthCheckVaccine

        #region IataMessageBaggageConfig

        public async Task<IataMessageBaggageConfigs> GetBsmConfigs(string originAirport, string destinationAirport, string carrier)
        {
            // Origin, destination and carrier are joined into the query with +. A null value
            // leaves its key present with nothing after the '='.
            var response = await GetDataAsync<IataMessageBaggageConfigs>("dataservice/getbsmconfigs?originAirport=" + originAirport + "&destinationAirport=" + destinationAirport + "&carrier=" + carrier);
            return response;
        }

        public async Task<IataMessageBaggageConfig> GetBtmConfig(string transitAirport, string carrier, string interlineCarrier)
        {
            // This lookup returns a single config, where GetBsmConfigs returns a collection. All
            // three strings go in as given.
            var response = await GetDataAsync<IataMessageBaggageConfig>("dataservice/getbtmconfig?transitairport=" + transitAirport + "&carrier=" + carrier + "&interlineCarrier=" + interlineCarrier);
            return response;
        }

        public async Task<IataMessageBaggageConfigs> GetIataMessageBaggageConfigs(IataMessageBaggageConfigFilter iataMessageBaggageConfigFilter)
        {
            var apiMsgReq = new ApiMessageRequest<IataMessageBaggageConfigFilter> { Filter = iataMessageBaggageConfigFilter };
            // Baggage-config filter reads wrap the filter in the envelope with only Filter set.
            var response = await PostDataAsync<IataMessageBaggageConfigs>("dataservice/getiatamessagebaggageconfigs/", apiMsgReq);
            return response;
        }

        public async Task<IataMessageBaggageConfig> GetIataMessageBaggageConfig(IataMessageBaggageConfigFilter iataMessageBaggageConfigFilter)
        {
            var apiMsgReq = new ApiMessageRequest<IataMessageBaggageConfigFilter> { Filter = iataMessageBaggageConfigFilter };
            // Same envelope as the collection read, with the answer read as one config.
            var response = await PostDataAsync<IataMessageBaggageConfig>("dataservice/getiatamessagebaggageconfig/", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveIataMessageBaggageConfig(IataMessageBaggageConfig config)
        {
            // The answer goes straight into a Guid? local. .Value still throws
            // InvalidOperationException when the service answers null.
            var response = await PostDataAsync<Guid?>("dataservice/saveiatamessagebaggageconfig/", config);
            return response.Value;
        }

        public async Task<bool> DeleteIataMessageBaggageConfig(Guid configID)
        {
            // The config is deleted by Guid, concatenated in its default hyphenated form.
            var response = await DeleteDataAsync<bool>("dataservice/deleteiatamessagebaggageconfig?configID=" + configID);
            return response;
        }


        public async Task<bool> IsIataMessageBaggageConfigFound(string airport, string carrier)
        {
            // airport and carrier are appended as given, so a null value leaves its key empty.
            var response = await GetDataAsync<bool>("dataservice/isiatamessagebaggageconfigfound?airport=" + airport + "&carrier=" + carrier);
            return response;
        }

        #endregion IataMessageBaggageConfig

        #region IataMessagePassengerConfig

        public async Task<IataMessagePassengerConfigs> GetIataMessagePassengerConfigs(IataMessagePassengerConfigFilter filter)
        {
            // Passenger-config reads post the filter bare, unlike the baggage-config filter reads,
            // which use the envelope.
            var response = await PostDataAsync<IataMessagePassengerConfigs>("dataservice/getiatamessagepassengerconfigs", filter);
            return response;
        }

        public async Task<IataMessagePassengerConfig> GetIataMessagePassengerConfig(IataMessagePassengerConfigFilter filter)
        {
            // Same bare filter as the collection read, with the answer read as one config.
            var response = await PostDataAsync<IataMessagePassengerConfig>("dataservice/getiatamessagepassengerconfig", filter);
            return response;
        }

        public async Task<Guid> SaveIataMessagePassengerConfig(IataMessagePassengerConfig config)
        {
            // The config is posted bare, and .Value on the Guid? answer throws if it is null.
            var response = await PostDataAsync<Guid?>("dataservice/saveiatamessagepassengerconfigs", config);
            return response.Value;
        }

        public async Task<bool> DeleteIataMessagePassengerConfig(Guid configID)
        {
            // The config is deleted by Guid in the query.
            var response = await DeleteDataAsync<bool>("dataservice/deleteiatamessagepassengerconfig?configID=" + configID);
            return response;
        }

        public async Task<bool> IsIataMessagePassengerConfigFound(string carrier, string originAirport, string destinationAirport)
        {
            // Each value lands under its own named key, so the order in the path does not tie
            // values to keys; a null value leaves its key empty.
            var response = await GetDataAsync<bool>("dataservice/isiatamessagepassengerconfigfound?carrier=" + carrier + "&originAirport=" + originAirport + "&destinationAirport=" + destinationAirport);
            return response;
        }


        #endregion IataMessagePassengerConfig

        #region IrregularOperationAction

        public async Task<IrregularOperationAction> GetIrregularOperationAction(IrregularOperationActionFilter filter)
        {
            // Irregular-operation action reads post the filter bare.
            var response = await PostDataAsync<DTOs.IrregularOperationAction>("dataservice/GetIrregularOperationAction/", filter);
            return response;
        }

        public async Task<IrregularOperationActions> GetIrregularOperationActions(IrregularOperationActionFilter filter)
        {
            // Same bare filter, with the answer read as the collection.
            var response = await PostDataAsync<DTOs.IrregularOperationActions>("dataservice/GetIrregularOperationActions/", filter);
            return response;
        }

        public async Task<IrregularOperationAction> SaveIrregularOperationAction(IrregularOperationAction irregularOperationAction)
        {
            // The action is returned as the service sends it back; the caller's reference is
            // unchanged.
            irregularOperationAction = await PostDataAsync<DTOs.IrregularOperationAction>("dataservice/SaveIrregularOperationAction/", irregularOperationAction);
            return irregularOperationAction;
        }

        public async Task DeleteIrregularOperationActionByID(Guid irregularOperationActionID)
        {
            // The action is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteIrregularOperationActionByID?irregularOperationActionID={0}", irregularOperationActionID);
            // The bool answer is dropped once awaited.
            await DeleteDataAsync<bool>(serviceURL);
        }


        #endregion IrregularOperationAction
        
        #region Kiosk

        public async Task<Kiosk> GetKiosk(KioskFilter kioskFilter)
        {
            // Kiosk reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<KioskFilter> { Filter = kioskFilter };
            var response = await PostDataAsync<Kiosk>("dataservice/GetKiosk/", apiMsgReq);
            return response;
        }

        public async Task<Kiosks> GetKiosks(KioskFilter kioskFilter)
        {
            var apiMsgReq = new ApiMessageRequest<KioskFilter> { Filter = kioskFilter };
            // Same envelope as GetKiosk, with the answer read as the collection.
            var response = await PostDataAsync<DTOs.Kiosks>("dataservice/GetKiosks/", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveKiosk(Kiosk kiosk)
        {
            Guid? response = null;
            // The kiosk is posted bare, and a null Guid? answer throws at .Value.
            response = await PostDataAsync<Guid?>("dataservice/SaveKiosk/", kiosk);
            return response.Value;
        }

        #endregion Kiosk

        #region KioskConfig

        public async Task<KioskConfig> RegisterKiosk(string airport, string carrier, string version, string deviceName)
        {
            // Registration is a GET with four query values. Only deviceName goes through
            // EscapeQueryValue, and version is placed last although it is the third parameter. The
            // answer is read as a KioskConfig.
            var response = await GetDataAsync<KioskConfig>("dataservice/registerkiosk?airport=" + airport + "&carrier=" + carrier + "&deviceName=" + EscapeQueryValue(deviceName) + "&version=" + version);
            return response;
        }

        public async Task<CarrierSite> GetSite(Guid siteID)
        {
            // Fetches a site by ID with a GET, where GetCarrierSite posts a filter; both read the
            // answer as a CarrierSite.
            var response = await GetDataAsync<CarrierSite>($"dataservice/getsite?siteID={siteID}");
            return response;
        }

        public async Task<Kiosk> GetKioskByID(Guid kioskID)
        {
            // Fetches one kiosk by Guid with a GET; GetKiosk posts a filter envelope instead.
            var response = await GetDataAsync<Kiosk>($"dataservice/GetKioskByID?kioskID={kioskID}");
            return response;
        }

        public async Task<Kiosk> UpdateKioskStatus(Guid kioskID, string statusInfo)
        {
            // The status text is passed through EscapeQueryValue into the query, and the body is
            // string.Empty. The answer is read as the Kiosk DTO.
            var response = await PostDataAsync<DTOs.Kiosk>($"dataservice/updatekioskstatus?kioskID={kioskID}&statusInfo={EscapeQueryValue(statusInfo)}", string.Empty);
            return response;
        }

        public async Task<bool> SaveKioskLog(Guid kioskID, string log)
        {
            // The whole log travels in the query after EscapeQueryValue, with an empty body, and
            // the service's bool is returned.
            var response = await PostDataAsync<bool>($"dataservice/savekiosklog?kioskID={kioskID}&log={EscapeQueryValue(log)}", string.Empty);
            return response;
        }

        #endregion KioskConfig

        #region OfacCode

        public async Task<OfacCode> GetOfacCodeByID(Guid ofacCodeID)
        {
            // The OFAC code is fetched by Guid with a GET rather than by filter.
            var response = await GetDataAsync<DTOs.OfacCode>($"dataservice/GetOfacCodeByID?ofacCodeID={ofacCodeID}");
            return response;
        }

        public async Task<OfacCodes> GetOfacCodes(OfacCodeFilter filter)
        {
            // The collection read posts the filter bare.
            var response = await PostDataAsync<DTOs.OfacCodes>("dataservice/GetOfacCodes/", filter);
            return response;
        }

        #endregion OfacCode

        #region OverflightRouting

        public async Task<OverflightRouting> GetOverflightRouting(OverflightRoutingFilter filter)
        {
            // Overflight-routing reads post the filter bare.
            var response = await PostDataAsync<DTOs.OverflightRouting>("dataservice/GetOverflightRouting/", filter);
            return response;
        }

        public async Task<OverflightRoutings> GetOverflightRoutings(OverflightRoutingFilter filter)
        {
            // Same bare filter, with the answer read as the collection.
            var response = await PostDataAsync<DTOs.OverflightRoutings>("dataservice/GetOverflightRoutings/", filter);
            return response;
        }

        public async Task<OverflightRouting> SaveOverflightRouting(OverflightRouting overflightRouting)
        {
            // The routing is returned as the service sends it back; the caller must use the
            // returned object.
            overflightRouting = await PostDataAsync<DTOs.OverflightRouting>("dataservice/SaveOverflightRouting/", overflightRouting);
            return overflightRouting;
        }

        public async Task DeleteOverflightRoutingByID(Guid overflightRoutingID)
        {
            // The routing is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteOverflightRoutingByID?overflightRoutingID={0}", overflightRoutingID);
            // The bool answer is dropped once awaited.
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion OverflightRouting

        #region PassengerTravelCategory

        public async Task<DTOs.PassengerTravelCategories> GetPassengerTravelCategories(Filters.PassengerTravelCategoryFilter filter)
        {
            // The filter is posted bare and the answer read as the collection; this region has no
            // single read, save or delete.
            var response = await PostDataAsync<DTOs.PassengerTravelCategories>("dataservice/GetPassengerTravelCategories/", filter);
            return response;
        }

        #endregion PassengerTravelCategory

        #region PaymentGateway

        public async Task<PaymentGateway> GetPaymentGateway(PaymentGatewayFilter filter)
        {
            // Payment-gateway reads post the filter bare.
            var response = await PostDataAsync<DTOs.PaymentGateway>("dataservice/GetPaymentGateway/", filter);
            return response;
        }

        public async Task<PaymentGateways> GetPaymentGateways(PaymentGatewayFilter filter)
        {
            // Same bare filter, with the answer read as the collection.
            var response = await PostDataAsync<DTOs.PaymentGateways>("dataservice/GetPaymentGateways/", filter);
            return response;
        }

        public async Task<PaymentGateway> SavePaymentGateway(PaymentGateway paymentGateway)
        {
            // The saved gateway is returned from the answer, and reassigning the parameter does
            // not reach the caller.
            paymentGateway = await PostDataAsync<DTOs.PaymentGateway>("dataservice/SavePaymentGateway/", paymentGateway);
            return paymentGateway;
        }

        public async Task DeletePaymentGatewayByID(Guid paymentGatewayID)
        {
            // The gateway is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeletePaymentGatewayByID?paymentGatewayID={0}", paymentGatewayID);
            // The bool answer is dropped once awaited.
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsPaymentGatewayFound(PaymentGatewayFilter filter)
        {
            // The existence check posts the filter bare and returns the bool as given.
            var response = await PostDataAsync<bool>("dataservice/IsPaymentGatewayFound", filter);
            return response;
        }
        #endregion PaymentGateway

        #region Pectab

        public async Task<Pectab> GetPectab(PectabFilter pectabFilter)
        {
            // Pectab reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<PectabFilter> { Filter = pectabFilter };
            var response = await PostDataAsync<Pectab>("dataservice/GetPectab/", apiMsgReq);
            return response;
        }

        public async Task<Pectabs> GetPectabs(PectabFilter pectabFilter, IncludeEntitiesFilter includes = null)
        {
            // The collection read also forwards the optional includes in the envelope.
            var apiMsgReq = new ApiMessageRequest<PectabFilter> { Filter = pectabFilter, Includes = includes };
            var response = await PostDataAsync<Pectabs>("dataservice/GetPectabs/", apiMsgReq);
            return response;
        }

        public async Task<Guid> SavePectab(Pectab pectab)
        {
            Guid? response = null;
            // The pectab is posted bare, and a null Guid? answer throws at .Value.
            response = await PostDataAsync<Guid?>("dataservice/SavePectab/", pectab);
            return response.Value;
        }

        public async Task<bool> DeletePectab(Guid pectabID)
        {
            // The pectab is deleted by Guid, concatenated in its default form.
            var response = await DeleteDataAsync<bool>("dataservice/deletepectab?pectabID=" + pectabID);
            return response;
        }

        public async Task<bool> IsPectabFound(string carrier, string airport, DeviceType deviceType)
        {
            // deviceType is written as its enum member name, while carrier and airport go in as
            // given.
            var response = await GetDataAsync<bool>($"dataservice/ispectabfound?carrier={carrier}&airport={airport}&deviceType={deviceType}");
            return response;
        }

        #endregion Pectab

        #region Logo

        public async Task<Logo> GetLogo(LogoFilter logoFilter)
        {
            // Logo reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<LogoFilter> { Filter = logoFilter };
            var response = await PostDataAsync<Logo>("dataservice/GetLogo/", apiMsgReq);
            return response;
        }

        public async Task<Logos> GetLogos(LogoFilter logoFilter)
        {
            // Same envelope as GetLogo, with the answer read as the collection.
            var apiMsgReq = new ApiMessageRequest<LogoFilter> { Filter = logoFilter };
            var response = await PostDataAsync<Logos>("dataservice/GetLogos/", apiMsgReq);
            return response;
        }

        public async Task<Logo> SaveLogo(Logo logo)
        {
            // This save returns the logo DTO read back from the service, not a Guid as the pectab
            // and carrier saves do.
            logo = await PostDataAsync<DTOs.Logo>("dataservice/SaveLogo/", logo);
            return logo;
        }

        public async Task<bool> DeleteLogo(Guid logoID)
        {
            // The logo is deleted by Guid in the query.
            var response = await DeleteDataAsync<bool>("dataservice/deletelogo?logoID=" + logoID);
            return response;
        }

        public async Task<bool> IsLogoFound(string description, string logoIndex)
        {
            // description is passed through EscapeQueryValue, and logoIndex, a string, is appended
            // unchanged.
            var response = await GetDataAsync<bool>("dataservice/islogofound?description=" + EscapeQueryValue(description) + "&logoIndex=" + logoIndex);
            return response;
        }

        #endregion Logo

        #region PostalCodeLocation

        public async Task<PostalCodeLocation> GetPostalCodeLocation(PostalCodeLocationFilter postalCodeLocationFilter)
        {
            // Postal-code reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<PostalCodeLocationFilter> { Filter = postalCodeLocationFilter };
            var response = await PostDataAsync<PostalCodeLocation>("dataservice/GetPostalCodeLocation/", apiMsgReq);
            return response;
        }

        public async Task<PostalCodeLocation> GetPostalCodeLocation(string countryCode, string postalCode)
        {            
            // This overload builds a filter holding only CountryCode and PostalCode and calls the
            // filter overload, so it uses the same path and envelope.
            var response = await GetPostalCodeLocation(new PostalCodeLocationFilter { CountryCode = countryCode, PostalCode = postalCode });
            return response;
        }

        public async Task<PostalCodeLocations> GetPostalCodeLocations(PostalCodeLocationFilter postalCodeLocationFilter)
        {
            var apiMsgReq = new ApiMessageRequest<PostalCodeLocationFilter> { Filter = postalCodeLocationFilter };
            // Same envelope as the single read, with the answer read as the collection.
            var response = await PostDataAsync<PostalCodeLocations>("dataservice/GetPostalCodeLocations/", apiMsgReq);
            return response;
        }

        #endregion PostalCodeLocation

        #region ProfilingRule

        public async Task<ProfilingRule> GetProfilingRule(ProfilingRuleFilter filter)
        {
            // Profiling-rule reads post the filter bare.
            var response = await PostDataAsync<DTOs.ProfilingRule>("dataservice/GetProfilingRule", filter);
            return response;
        }

        public async Task<ProfilingRules> GetProfilingRules(ProfilingRuleFilter filter = null)
        {
            // filter defaults to null and is passed on as the body when omitted.
            var response = await PostDataAsync<DTOs.ProfilingRules>("dataservice/GetProfilingRules", filter);
            return response;
        }

        public async Task<ProfilingRule> SaveProfilingRule(ProfilingRule profilingRule)
        {
            // The saved rule comes back from the service; the caller must use the returned object.
            profilingRule = await PostDataAsync<DTOs.ProfilingRule>("dataservice/SaveProfilingRule", profilingRule);
            return profilingRule;
        }

        public async Task DeleteProfilingRuleByID(Guid profilingRuleID)
        {
            // The rule is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteProfilingRuleByID?profilingRuleID={0}", profilingRuleID);
            // The bool answer is dropped once awaited.
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion ProfilingRule

        #region ProfilingRuleTitle

        public async Task<ProfilingRuleTitles> GetProfilingRuleTitles(ProfilingRuleTitleFilter filter = null)
        {
            // filter defaults to null; the answer is read as the titles collection.
            var response = await PostDataAsync<DTOs.ProfilingRuleTitles>("dataservice/GetProfilingRuleTitles", filter);
            return response;
        }

        public async Task SaveProfilingRuleTitles(ProfilingRuleTitles profilingRuleTitles)
        {
            // The whole titles collection is saved in one post, and the bool answer is discarded.
            await PostDataAsync<bool>("dataservice/SaveProfilingRuleTitles", profilingRuleTitles);
        }

        #endregion ProfilingRuleTitle

        #region Role

        public async Task<Role> GetRole(RoleFilter roleFilter)
        {
            // Role reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<RoleFilter> { Filter = roleFilter };
            var response = await PostDataAsync<Role>("dataservice/GetRole/", apiMsgReq);
            return response;
        }

        public async Task<Roles> GetRoles(RoleFilter roleFilter)
        {
            var apiMsgReq = new ApiMessageRequest<RoleFilter> { Filter = roleFilter };
            // Same envelope as GetRole, with the answer read as the collection; this region has
            // reads only.
            var response = await PostDataAsync<DTOs.Roles>("dataservice/GetRoles/", apiMsgReq);
            return response;
        }

        #endregion Role

        #region SecurityRule

        #region CrewMemberSecurityRule

        public async Task<DTOs.CrewMemberSecurityRule> GetCrewMemberSecurityRule(CrewMemberSecurityRuleFilter filter)
        {
            // Crew-member rule reads post the filter bare.
            var response = await PostDataAsync<DTOs.CrewMemberSecurityRule>("dataservice/GetCrewMemberSecurityRule/", filter);
            return response;
        }

        public async Task<CrewMemberSecurityRules> GetCrewMemberSecurityRules(CrewMemberSecurityRuleFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.CrewMemberSecurityRules>("dataservice/GetCrewMemberSecurityRules/", filter);
            return response;
        }

        public async Task<CrewMemberSecurityRules> GetIntToIntCrewMemberSecurityRules(CrewMemberSecurityRuleFilter filter)
        {
            // Uses the same filter type as the general read and differs only in the path, so which
            // rules come back is decided by the service.
            var response = await PostDataAsync<CrewMemberSecurityRules>("dataservice/GetIntToIntCrewMemberSecurityRules/", filter);
            return response;
        }

        public async Task<CrewMemberSecurityRules> GetOverflightCrewMemberSecurityRules(CrewMemberSecurityRuleFilter filter)
        {
            // Like the IntToInt read, this changes only the path and keeps the same bare filter.
            var response = await PostDataAsync<CrewMemberSecurityRules>("dataservice/GetOverflightCrewMemberSecurityRules/", filter);
            return response;
        }

        public async Task SaveCrewMemberSecurityRule(CrewMemberSecurityRule securityRule)
        {
            // The bool answer is discarded, so callers get neither an ID nor the saved rule.
            await PostDataAsync<bool>("dataservice/SaveCrewMemberSecurityRule/", securityRule);
        }

        public async Task DeleteCrewMemberSecurityRuleByID(Guid securityRuleID)
        {
            var serviceURL = string.Format("dataservice/DeleteCrewMemberSecurityRuleByID?securityRuleID={0}", securityRuleID);
            // The rule is deleted by Guid in the query, and the bool answer is dropped.
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsCrewMemberSecurityRuleFound(CrewMemberSecurityRuleFilter filter)
        {
            // The existence check posts the filter bare.
            var response = await PostDataAsync<bool>("dataservice/IsCrewMemberSecurityRuleFound", filter);
            return response;
        }

        #endregion CrewMemberSecurityRule

        #region EmployeeSecurityRule

        public async Task<DTOs.EmployeeSecurityRule> GetEmployeeSecurityRule(EmployeeSecurityRuleFilter filter)
        {
            // Employee rule reads post the filter bare.
            var response = await PostDataAsync<DTOs.EmployeeSecurityRule>("dataservice/GetEmployeeSecurityRule/", filter);
            return response;
        }

        public async Task<EmployeeSecurityRules> GetEmployeeSecurityRules(EmployeeSecurityRuleFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.EmployeeSecurityRules>("dataservice/GetEmployeeSecurityRules/", filter);
            return response;
        }

        public async Task SaveEmployeeSecurityRule(EmployeeSecurityRule securityRule)
        {
            // The rule is posted bare and the bool answer is discarded.
            await PostDataAsync<bool>("dataservice/SaveEmployeeSecurityRule/", securityRule);
        }

        public async Task DeleteEmployeeSecurityRuleByID(Guid securityRuleID)
        {
            // The rule is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteEmployeeSecurityRuleByID?securityRuleID={0}", securityRuleID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsEmployeeSecurityRuleFound(EmployeeSecurityRuleFilter filter)
        {
            // The existence check posts the filter bare and returns the bool.
            var response = await PostDataAsync<bool>("dataservice/IsEmployeeSecurityRuleFound", filter);
            return response;
        }

        #endregion EmployeeSecurityRule

        #region MasterCrewMemberSecurityRule

        public async Task<DTOs.MasterCrewMemberSecurityRule> GetMasterCrewMemberSecurityRule(MasterCrewMemberSecurityRuleFilter filter)
        {
            // Master crew-member rule reads post the filter bare.
            var response = await PostDataAsync<DTOs.MasterCrewMemberSecurityRule>("dataservice/GetMasterCrewMemberSecurityRule/", filter);
            return response;
        }

        public async Task<MasterCrewMemberSecurityRules> GetMasterCrewMemberSecurityRules(MasterCrewMemberSecurityRuleFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.MasterCrewMemberSecurityRules>("dataservice/GetMasterCrewMemberSecurityRules/", filter);
            return response;
        }

        public async Task SaveMasterCrewMemberSecurityRule(MasterCrewMemberSecurityRule securityRule)
        {
            // The rule is posted bare and the bool answer is discarded.
            await PostDataAsync<bool>("dataservice/SaveMasterCrewMemberSecurityRule/", securityRule);
        }

        public async Task DeleteMasterCrewMemberSecurityRuleByID(Guid securityRuleID)
        {
            // The rule is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteMasterCrewMemberSecurityRuleByID?securityRuleID={0}", securityRuleID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsMasterCrewMemberSecurityRuleFound(MasterCrewMemberSecurityRuleFilter filter)
        {
            // The existence check posts the filter bare.
            var response = await PostDataAsync<bool>("dataservice/IsMasterCrewMemberSecurityRuleFound", filter);
            return response;
        }

        #endregion MasterCrewMemberSecurityRule

        #region PassengerSecurityRule

        public async Task<DTOs.PassengerSecurityRule> GetPassengerSecurityRule(PassengerSecurityRuleFilter filter)
        {
            // Passenger rule reads post the filter bare.
            var response = await PostDataAsync<DTOs.PassengerSecurityRule>("dataservice/GetPassengerSecurityRule/", filter);
            return response;
        }

        public async Task<PassengerSecurityRules> GetPassengerSecurityRules(PassengerSecurityRuleFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.PassengerSecurityRules>("dataservice/GetPassengerSecurityRules/", filter);
            return response;
        }

        public async Task<PassengerSecurityRules> GetIntToIntPassengerSecurityRules(PassengerSecurityRuleFilter filter)
        {
            // Only the path differs from the general read; the bare filter is the same.
            var response = await PostDataAsync<DTOs.PassengerSecurityRules>("dataservice/GetIntToIntPassengerSecurityRules/", filter);
            return response;
        }

        public async Task<PassengerSecurityRules> GetOverflightPassengerSecurityRules(PassengerSecurityRuleFilter filter)
        {
            // Same pattern as the IntToInt read, with its own path.
            var response = await PostDataAsync<DTOs.PassengerSecurityRules>("dataservice/GetOverflightPassengerSecurityRules/", filter);
            return response;
        }

        public async Task SavePassengerSecurityRule(PassengerSecurityRule securityRule)
        {
            // The answer is read as Guid here, where the other rule saves read bool. It is
            // discarded either way, so the caller receives no ID.
            await PostDataAsync<Guid>("dataservice/SavePassengerSecurityRule/", securityRule);
        }

        public async Task DeletePassengerSecurityRuleByID(Guid securityRuleID)
        {
            // The rule is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeletePassengerSecurityRuleByID?securityRuleID={0}", securityRuleID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsPassengerSecurityRuleFound(PassengerSecurityRuleFilter filter)
        {
            // The existence check posts the filter bare.
            var response = await PostDataAsync<bool>("dataservice/IsPassengerSecurityRuleFound", filter);
            return response;
        }

        #endregion PassengerSecurityRule

        #region SecurityRuleCommunicationConfig

        public async Task<SecurityRuleCommunicationConfigs> GetApplicableSecurityRuleCommunicationConfigs(SecurityRuleCommunicationConfigFilter filter = null)
        {
            // filter defaults to null, and the service alone decides which configs count as
            // applicable.
            var response = await PostDataAsync<SecurityRuleCommunicationConfigs>("dataservice/GetApplicableSecurityRuleCommunicationConfigs/", filter);
            return response;
        }

        #endregion SecurityRuleCommunicationConfig

        #endregion SecurityRule

        #region SelfServiceBagDrop

        public async Task<SelfServiceBagDrop> GetSelfServiceBagDrop(SelfServiceBagDropFilter selfServiceBagDropFilter)
        {
            // Bag-drop reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<SelfServiceBagDropFilter> { Filter = selfServiceBagDropFilter };
            var response = await PostDataAsync<SelfServiceBagDrop>("dataservice/GetSelfServiceBagDrop/", apiMsgReq);
            return response;
        }

        public async Task<SelfServiceBagDrops> GetSelfServiceBagDrops(SelfServiceBagDropFilter selfServiceBagDropFilter)
        {
            var apiMsgReq = new ApiMessageRequest<SelfServiceBagDropFilter> { Filter = selfServiceBagDropFilter };
            // Same envelope as the single read, with the answer read as the collection.
            var response = await PostDataAsync<SelfServiceBagDrops>("dataservice/GetSelfServiceBagDrops/", apiMsgReq);
            return response;
        }

        public async Task<Guid> SaveSelfServiceBagDrop(SelfServiceBagDrop selfServiceBagDrop)
        {
            Guid? response = null;
            // The bag drop is posted bare, and a null Guid? answer throws at .Value.
            response = await PostDataAsync<Guid?>("dataservice/SaveSelfServiceBagDrop/", selfServiceBagDrop);
            return response.Value;
        }

        public async Task<bool> DeleteSelfServiceBagDrop(Guid sbdID)
        {
            // The bag drop is deleted by Guid, concatenated in its default form.
            var response = await DeleteDataAsync<bool>("dataservice/deleteselfservicebagdrop?sbdID=" + sbdID);
            return response;
        }


        public async Task<bool> IsSelfServiceBagDropFound(string name, string airport)
        {
            // name is run through EscapeQueryValue, and airport is appended unchanged.
            var response = await GetDataAsync<bool>("dataservice/isselfservicebagdropfound?name=" + EscapeQueryValue(name) + "&airport=" + airport);
            return response;
        }

        #endregion SelfServiceBagDrop

        #region SsrCategory

        public async Task<DTOs.SsrCategory> GetSsrCategory(SsrCategoryFilter filter)
        {
            // SSR-category reads post the filter bare.
            var response = await PostDataAsync<DTOs.SsrCategory>("dataservice/GetSsrCategory/", filter);
            return response;
        }

        public async Task<SsrCategories> GetSsrCategories(SsrCategoryFilter filter = null)
        {
            // filter defaults to null; the answer is read as the collection.
            var response = await PostDataAsync<DTOs.SsrCategories>("dataservice/GetSsrCategories/", filter);
            return response;
        }

        public async Task<SsrCategory> SaveSsrCategory(SsrCategory ssrCategory)
        {
            // The saved category comes back from the service; the caller must use the returned
            // object.
            ssrCategory = await PostDataAsync<DTOs.SsrCategory>("dataservice/SaveSsrCategory/", ssrCategory);
            return ssrCategory;
        }

        public async Task DeleteSsrCategoryByID(Guid ssrCategoryID)
        {
            // The category is deleted by Guid in the query.
            var serviceURL = string.Format("dataservice/DeleteSsrCategoryByID?ssrCategoryID={0}", ssrCategoryID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsSsrCategoryFound(SsrCategoryFilter filter)
        {
            // The existence check posts the filter bare.
            var response = await PostDataAsync<bool>("dataservice/IsSsrCategoryFound", filter);
            return response;
        }

        #endregion SsrCategory

        #region State

        public async Task<State> GetState(StateFilter filter)
        {
            // State reads post the StateFilter bare.
            var response = await PostDataAsync<DTOs.State>("dataservice/GetState/", filter);
            return response;
        }

        public async Task<States> GetStates(StateFilter filter)
        {
            // Same bare filter, with the answer read as the States collection.
            var response = await PostDataAsync<DTOs.States>("dataservice/GetStates/", filter);
            return response;
        }

        public async Task<States> GetStates()
        {
            // This parameterless overload sends a new, empty StateFilter through the filter
            // overload.
            return await GetStates(new StateFilter());
        }

        public async Task SaveState(State state)
        {
            // The bool answer is discarded once the post completes.
            await PostDataAsync<bool>("dataservice/SaveState/", state);
        }

        public async Task<ImportStatistics> ImportStates(States states)
        {
            // The whole States collection is posted in one body, and the service's
            // ImportStatistics is returned unchanged.
            return await PostDataAsync<ImportStatistics>("dataservice/ImportStates/", states);
        }

        public async Task DeleteStateByCode(string countryCode, string twoLetterCode)
        {
            // The delete is keyed by a pair: countryCode, and the state's twoLetterCode sent under
            // the key code. Both strings go in as given.
            await DeleteDataAsync<bool>("dataservice/DeleteStateByCode?countryCode=" + countryCode + "&code=" + twoLetterCode);
        }


        public async Task<bool> IsStateFound(StateFilter filter)
        {
            // The existence check posts the filter bare.
            var response = await PostDataAsync<bool>("dataservice/IsStateFound", filter);
            return response;
        }

        #endregion State

        #region Token

        public async Task<DTOs.Token> GetToken(TokenFilter tokenFilter, IncludeEntitiesFilter includes = null)
        {
            // Token reads wrap the filter and the optional includes in one envelope.
            var apiMsgReq = new ApiMessageRequest<TokenFilter> { Filter = tokenFilter, Includes = includes };
            var response = await PostDataAsync<DTOs.Token>("dataservice/gettoken/", apiMsgReq);
            return response;
        }

        public async Task<DTOs.Token> GetToken(Guid tokenId)
        {
            // Builds a filter holding only TokenID, leaves includes null, and goes through the
            // filter overload.
            var response = await GetToken(new TokenFilter { TokenID = tokenId });
            return response;
        }

        public async Task<DTOs.Tokens> GetTokens(TokenFilter tokenFilter, IncludeEntitiesFilter includes = null)
        {
            var apiMsgReq = new ApiMessageRequest<TokenFilter> { Filter = tokenFilter, Includes = includes };
            // Same envelope as GetToken, with the answer read as the collection.
            var response = await PostDataAsync<DTOs.Tokens>("dataservice/gettokens/", apiMsgReq);
            return response;
        }

        public async Task<DTOs.Token> SaveToken(DTOs.Token token)
        {
            // The token is posted bare and returned as the service sends it back.
            var response = await PostDataAsync<DTOs.Token>("dataservice/savetoken/", token);
            return response;
        }

        public async Task<DTOs.Tokens> SaveTokens(DTOs.Tokens tokens)
        {
            // The whole collection goes in one post, and the Tokens read back are returned.
            var response = await PostDataAsync<DTOs.Tokens>("dataservice/savetokens/", tokens);
            return response;
        }


        public async Task<bool> DeleteToken(Guid tokenID)
        {
            // The token is deleted by Guid in the query.
            var response = await DeleteDataAsync<bool>("dataservice/deletetoken?tokenID=" + tokenID);
            return response;
        }

        public async Task<bool> IsTokenFound(string username)
        {
            // username is appended unchanged and is not passed through EscapeQueryValue.
            var response = await GetDataAsync<bool>("dataservice/istokenfound?username=" + username);
            return response;
        }

        public async Task<bool> SynchronizeActiveDirectoryTokens()
        {
            // A GET with no parameters, so the work is done on the service side; only its bool
            // comes back.
            var response = await GetDataAsync<bool>("dataservice/synchronizeactivedirectorytokens");
            return response;
        }

        #endregion Token

        #region TravelDocumentType

        public async Task<DTOs.TravelDocumentType> GetTravelDocumentType(TravelDocumentTypeFilter travelDocTypeFilter)
        {
            // Travel-document-type reads wrap the filter in the envelope with only Filter set.
            var apiMsgReq = new ApiMessageRequest<TravelDocumentTypeFilter> { Filter = travelDocTypeFilter };
            var response = await PostDataAsync<DTOs.TravelDocumentType>("dataservice/GetTravelDocumentType/", apiMsgReq);
            return response;
        }

        public async Task<TravelDocumentTypes> GetTravelDocumentTypes(TravelDocumentTypeFilter travelDocTypeFilter = null)
        {
            // filter defaults to null, but the envelope is always built, so a bare call posts an
            // envelope whose Filter is null.
            var apiMsgReq = new ApiMessageRequest<TravelDocumentTypeFilter> { Filter = travelDocTypeFilter };
            var response = await PostDataAsync<DTOs.TravelDocumentTypes>("dataservice/GetTravelDocumentTypes/", apiMsgReq);
            return response;
        }

        public async Task<TravelDocumentType> SaveTravelDocumentType(TravelDocumentType travelDocumentType)
        {
            // The saved type comes back from the service, and reassigning the parameter does not
            // reach the caller.
            travelDocumentType = await PostDataAsync<DTOs.TravelDocumentType>("dataservice/SaveTravelDocumentType/", travelDocumentType);
            return travelDocumentType;
        }

        public async Task DeleteTravelDocumentTypeByID(int travelDocumentTypeID)
        {
            // The only delete here keyed by an int, which is formatted as plain digits; for
            // example, 42 gives travelDocumentTypeID=42.
            var serviceURL = string.Format("dataservice/DeleteTravelDocumentTypeByID?travelDocumentTypeID={0}", travelDocumentTypeID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        #endregion TravelDocumentType

        #region VoucherTemplate
        
        public async Task<VoucherTemplate> GetVoucherTemplate(VoucherTemplateFilter filter)
        {
            // Voucher-template reads post the filter bare.
            var response = await PostDataAsync<DTOs.VoucherTemplate>("dataservice/GetVoucherTemplate/", filter);
            return response;
        }

        public async Task<DTOs.VoucherTemplates> GetVoucherTemplates(VoucherTemplateFilter filter)
        {
            // Same bare filter, with the answer read as the collection.
            var response = await PostDataAsync<DTOs.VoucherTemplates>("dataservice/GetVoucherTemplates/", filter);
            return response;
        }
        
        public async Task<VoucherTemplate> SaveVoucherTemplate(VoucherTemplate voucherTemplate)
        {
            // The saved template comes back from the service; the caller must use the returned
            // object.
            voucherTemplate = await PostDataAsync<DTOs.VoucherTemplate>("dataservice/SaveVoucherTemplate/", voucherTemplate);
            return voucherTemplate;
        }

        public async Task DeleteVoucherTemplateByID(Guid voucherTemplateID)
        {
            // The template is deleted by Guid in the query, and the bool answer is dropped once
            // awaited.
            var serviceURL = string.Format("dataservice/DeleteVoucherTemplateByID?voucherTemplateID={0}", voucherTemplateID);
            await DeleteDataAsync<bool>(serviceURL);
        }

        public async Task<bool> IsVoucherTemplateFound(VoucherTemplateFilter filter)
        {
            // The existence check posts the filter bare and returns the service's bool.
            var response = await PostDataAsync<bool>("dataservice/IsVoucherTemplateFound", filter);
            return response;
        }        

        #endregion VoucherTemplate
    }
}
