using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.DTOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.PCM;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.Contracts
{
    /// <summary>
    /// Defines the API methods exposed for the LorneLio Application.
    /// </summary>
    [ServiceContract(Namespace = "http://api.lornelio.example", Name = "IDataService")]
    [XmlSerializerFormat]
    public interface IDataService
    {
        /// <summary>
        /// An API method for testing the availability of the service.
        /// </summary>
        [OperationContract(Name = "IsServiceAvailable")]
        Task<bool> IsServiceAvailable();

        /// <summary>
        /// An API method for retrieving a specific Agreement specified by the provided filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetAgreement")]
        Task<TORVODEX.LorneLio.DTOs.Agreement> GetAgreement(AgreementFilter filter);

        /// <summary>
        /// An API method for retrieving all the <see cref="DTOs.Agreements"/>.
        /// </summary>
        /// <param name="filter">The <see cref="AgreementFilter"/>.</param>
        [OperationContract(Name = "GetAgreements")]
        Task<TORVODEX.LorneLio.DTOs.Agreements> GetAgreements(AgreementFilter filter);

        /// <summary>
        /// An API method for saving the Agreement.
        /// </summary>
        /// <param name="agreement">The Agreement.</param>
        [OperationContract(Name = "SaveAgreement")]
        Task<Guid> SaveAgreement(DTOs.Agreement agreement);

        /// <summary>
        /// An API method for deleting the existing Agreement.
        /// </summary>
        /// <param name="agreementID">The Agreement ID.</param>
        [OperationContract(Name = "DeleteAgreement")]
        Task<bool> DeleteAgreement(Guid agreementID);

        /// <summary>
        /// An API method for checking if the Agreement for the specified criteria is found.
        /// </summary>
        /// <param name="applicationType">The application type for the Agreement.</param>
        /// <param name="carrier">The carrier for the Agreement.</param>
        /// <param name="originCountry">The origin country for the Agreement.</param>
        /// <param name="destinationCountry">The destination country for the Agreement.</param>
        /// <param name="culture">The culture for the Agreement.</param>
        [OperationContract(Name = "IsAgreementFound")]
        Task<bool> IsAgreementFound(ApplicationType applicationType, string carrier, string originCountry,
            string destinationCountry, string culture);

        #region Aircraft Configuration

        /// <summary>
        /// An API method for retrieving the <see cref="AircraftBodyTemplate"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<AircraftBodyTemplate> GetAircraftBodyTemplate(AircraftBodyTemplateFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="AircraftBodyTemplate"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<AircraftBodyTemplates> GetAircraftBodyTemplates(AircraftBodyTemplateFilter filter = null);

        /// <summary>
        /// An API method for retrieving a specific Aircraft Configuration specified by the provided filter.
        /// </summary>
        /// <param name="filter">The <see cref="AircraftConfigurationFilter"/>.</param>
        /// <param name="includes">The <see cref="IncludeEntitiesFilter"/>.</param>
        Task<AircraftConfiguration> GetAircraftConfiguration(AircraftConfigurationFilter filter,
            IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for retrieving the <see cref="AircraftConfigurations"/> By the list of Configuration ID(s).
        /// </summary>
        /// <param name="aircraftConfigurationIDs">The list of Configuration ID(s).</param>
        /// <param name="includes">The include entities filter.</param>
        Task<AircraftConfigurations> GetAircraftConfigurationsByIDs(List<Guid> aircraftConfigurationIDs,
            IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for retrieving the <see cref="AircraftConfigurations"/> By the list of Tail IDs.
        /// </summary>
        /// <param name="aircraftTailsIDs">The list of Tail IDs.</param>
        /// <param name="includes">The include entities filter.</param>
        Task<AircraftConfigurations> GetAircraftConfigurationsByTailIDs(List<Guid> aircraftTailsIDs,
            IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for retrieving all <see cref="AircraftConfiguration"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="includes">The include entities filter.</param>
        Task<AircraftConfigurations> GetAircraftConfigurations(AircraftConfigurationFilter filter = null,
            IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for saving <see cref="DTOs.AircraftConfiguration"/>.
        /// </summary>
        /// <param name="aircraftConfiguration">The <see cref="DTOs.AircraftConfiguration"/> to be added or edited to the system.</param>
        Task<AircraftConfiguration> SaveAircraftConfiguration(AircraftConfiguration aircraftConfiguration);

        /// <summary>
        /// An API method for saving multiple Aircraft Configurations.
        /// </summary>
        /// <param name="aircraftConfigurations">The multiple Aircraft configurations that need to be added or updated.</param>
        Task<AircraftConfigurations> SaveAircraftConfigurations(AircraftConfigurations aircraftConfigurations);

        /// <summary>
        /// An API method for deleting the the <see cref="AircraftConfiguration"/>.
        /// </summary>
        /// <param name="aircraftConfigurationID">The Aircraft Configuration ID of the Aircraft Configuration to be deleted.</param>
        Task<bool> DeleteAircraftConfigurationByID(Guid aircraftConfigurationID);

        /// <summary>
        /// An API method for deleting then multiple Aircraft Configurations.
        /// </summary>
        /// <param name="aircraftConfigurations">The multiple Aircraft configurations that need to be deleted.</param>
        Task<bool> DeleteAircraftConfigurations(AircraftConfigurations aircraftConfigurations);

        /// <summary>
        /// An API method for copying an <see cref="AircraftConfiguration"/> to an <see cref="AircraftTail"/>.
        /// </summary>
        /// <param name="aircraftConfigurationToCopy">The <see cref="AircraftConfiguration"/> that should be copied.</param>
        /// <param name="aircraftTails">The <see cref="AircraftTail"/>s that will receive the copy.</param>
        Task<AircraftConfiguration> CopyAircraftConfiguration(AircraftConfiguration aircraftConfigurationToCopy,
            AircraftTails aircraftTails);

        #endregion Aircraft Configuration

        #region Aircraft Seat Statuses

        /// <summary>
        /// An API method for retrieving all <see cref="AircraftSeatStatus"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<AircraftSeatStatuses> GetAircraftSeatStatuses(AircraftSeatStatusFilter filter = null);

        #endregion Aircraft Seat Statuses

        #region Aircraft Seat Types

        /// <summary>
        /// An API method for retrieving the <see cref="AircraftSeatType"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<AircraftSeatType> GetAircraftSeatType(AircraftSeatTypeFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="AircraftSeatType"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<AircraftSeatTypes> GetAircraftSeatTypes(AircraftSeatTypeFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="AircraftSeatType"/>.
        /// </summary>
        /// <param name="seatType">The <see cref="AircraftSeatType"/>.</param>
        Task<AircraftSeatType> SaveAircraftSeatType(AircraftSeatType seatType);

        /// <summary>
        /// An API method for deleting the <see cref="AircraftSeatType"/> specified by the ID.
        /// </summary>
        /// <param name="aircraftSeatTypeID">The Aircraft Seat Type ID for the Seat Type to be deleted.</param>
        Task<bool> DeleteAircraftSeatTypeByID(Guid aircraftSeatTypeID);

        #endregion Aircraft Seat Types

        #region Aircraft Tail Database Connections

        /// <summary>
        /// An API method for retrieving the specific <see cref="DTOs.AircraftTailDatabaseConnection"/>.
        /// </summary>
        /// <param name="filter">The <see cref="AircraftTailFilter"/>.</param>
        [OperationContract(Name = "GetAircraftTailDatabaseConnection")]
        Task<AircraftTailDatabaseConnection> GetAircraftTailDatabaseConnection(AircraftTailFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="DTOs.AircraftTailDatabaseConnection"/>.
        /// </summary>
        /// <param name="filter">The <see cref="AircraftTailFilter"/>.</param>
        [OperationContract(Name = "GetAircraftTailDatabaseConnections")]
        Task<AircraftTailDatabaseConnections> GetAircraftTailDatabaseConnections(AircraftTailFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="DTOs.AircraftTailDatabaseConnection"/>.
        /// </summary>
        /// <param name="aircraftTailDatabaseConnection">The <see cref="DTOs.AircraftTailDatabaseConnection"/>.</param>
        [OperationContract(Name = "SaveAircraftTailDatabaseConnection")]
        Task<AircraftTailDatabaseConnection> SaveAircraftTailDatabaseConnection(
            AircraftTailDatabaseConnection aircraftTailDatabaseConnection);

        /// <summary>
        /// Deletes the <see cref="AircraftTailDatabaseConnection"/> for the specified <paramref name="aircraftTailID"/> and
        /// <paramref name="databaseConnectionID"/>.
        /// </summary>
        /// <param name="aircraftTailID">The aircraft tail ID.</param>
        /// <param name="databaseConnectionID">The database connection ID.</param>
        [OperationContract(Name = "DeleteAircraftTailDatabaseConnection")]
        Task<bool> DeleteAircraftTailDatabaseConnection(Guid aircraftTailID, Guid databaseConnectionID);

        /// <summary>
        /// An API method for determining whether an <see cref="AircraftTailDatabaseConnection"/> is Found.
        /// </summary>
        /// <param name="filter">The <see cref="AircraftTailFilter"/>.</param>
        [OperationContract(Name = "IsAircraftTailToDatabaseConnectionFound")]
        Task<bool> IsAircraftTailToDatabaseConnectionFound(AircraftTailFilter filter);

        #endregion Aircraft Tail Database Connections

        #region Aircraft Tails

        /// <summary>
        /// An API method for retrieving the <see cref="AircraftTails"/>.
        /// </summary>
        /// <param name="filter">The Aircraft Tail Filter</param>
        /// <param name="includes">The Include Entities Filter.</param>
        [OperationContract(Name = "GetAircraftTails")]
        Task<AircraftTails> GetAircraftTails(AircraftTailFilter filter = null, IncludeEntitiesFilter includes = null);

        #endregion Aircraft Tails

        #region Airports

        /// <summary>
        /// An API method for retrieving the <see cref="DTOs.Airport"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetAirport")]
        Task<Airport> GetAirport(AirportFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="Airports"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetAirports")]
        Task<Airports> GetAirports(AirportFilter filter);

        /// <summary>
        /// An API method for retrieving the local date and time for this airport.
        /// </summary>
        /// <param name="iata">The airport IATA code.</param>
        /// <param name="utcTime">The UTC time.</param>
        [OperationContract(Name = "GetAirportLocalTime")]
        Task<DateTime?> GetAirportLocalTime(string iata, DateTime utcTime);

        /// <summary>
        /// An API method for saving the <see cref="DTOs.Airport"/>.
        /// </summary>
        /// <param name="airport">The Airport.</param>
        [OperationContract(Name = "SaveAirport")]
        Task<bool> SaveAirport(Airport airport);

        /// <summary>
        /// An API method for deleting the existing Airport.
        /// </summary>
        /// <param name="iata">The Airport IATA.</param>
        [OperationContract(Name = "DeleteAirport")]
        Task<bool> DeleteAirport(string iata);

        /// <summary>
        /// An API method for checking if the Airport for the specified IATA or ICAO is found.
        /// </summary>
        /// <param name="iata">The IATA for the Airport.</param>
        /// <param name="icao">The ICAO for the Airport.</param>
        [OperationContract(Name = "IsAirportFound")]
        Task<bool> IsAirportFound(string iata, string icao);

        #endregion Airports

        #region Announcement Types

        /// <summary>
        /// An API method for retrieving the <see cref="AnnouncementType"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetAnnouncementType")]
        Task<AnnouncementType> GetAnnouncementType(AnnouncementTypeFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="AnnouncementType"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetAnnouncementTypes")]
        Task<AnnouncementTypes> GetAnnouncementTypes(AnnouncementTypeFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="AnnouncementType"/>.
        /// </summary>
        /// <param name="announcementType">The <see cref="AnnouncementType"/>.</param>
        [OperationContract(Name = "SaveAnnouncementType")]
        Task<AnnouncementType> SaveAnnouncementType(AnnouncementType announcementType);

        /// <summary>
        /// An API method for deleting the <see cref="AnnouncementType"/> specified by the ID.
        /// </summary>
        /// <param name="announcementTypeID">The Announcement Type ID for the Announcement Type to be deleted.</param>
        [OperationContract(Name = "DeleteAnnouncementTypeByID")]
        Task DeleteAnnouncementTypeByID(Guid announcementTypeID);

        #endregion Announcement Types

        #region Authentication API Interfaces

        /// <summary>
        /// An API method for retrieving the specified <see cref="ApiInterface"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetApiInterface")]
        Task<ApiInterface> GetApiInterface(ApiInterfaceFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="ApiInterfaces"/> that match one or more of the values in the provided <see cref="ApiInterfaceFilter"/> object.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="includes">The include entities filter.</param>
        [OperationContract(Name = "GetApiInterfaces")]
        Task<ApiInterfaces> GetApiInterfaces(ApiInterfaceFilter filter, IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for saving an <see cref="ApiInterface"/>.
        /// </summary>
        /// <param name="apiInterface">The <see cref="ApiInterface"/> to save.</param>
        [OperationContract(Name = "SaveApiInterface")]
        Task<Guid> SaveApiInterface(ApiInterface apiInterface);

        /// <summary>
        /// An API method for deleting the specified <see cref="ApiInterface"/>.
        /// </summary>
        /// <param name="apisInterfaceID">The Interface ID.</param>
        [OperationContract(Name = "DeleteApiInterface")]
        Task<bool> DeleteApiInterface(Guid apisInterfaceID);

        /// <summary>
        /// An API method for checking if the specified <see cref="ApiInterface"/> is found by carrier code and interface type.
        /// </summary>
        /// <param name="carrier">The carrier code of the <see cref="Carrier"/>.</param>
        /// <param name="interfaceType">The <see cref="ApiInterfaceType"/>.</param>
        [OperationContract(Name = "IsApiInterfaceFound")]
        Task<bool> IsApiInterfaceFound(string carrier, ApiInterfaceType interfaceType);

        #endregion Authentication API Interfaces

        #region Carriers

        /// <summary>
        /// An API method for retrieving the <see cref="Carrier"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCarrier")]
        Task<Carrier> GetCarrier(CarrierFilter filter);

        /// <summary>
        /// An API method for retrieving all of the Carriers who uses the LorneLio Applications, via a <see cref="CarrierFilter"/>.
        /// <para>Method will return an Airline code if e.g. a CompanyID is provided for that airline.</para>
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="includes">The include entities filter.</param>
        [OperationContract(Name = "GetCarriers")]
        Task<Carriers> GetCarriers(CarrierFilter filter = null, IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for retrieving the next Bag Tag No for a specific Airline (Carrier).
        /// </summary>
        /// <param name="code">The code of the carrier.</param>
        /// <param name="generateNextBagTagNo">The optional flag specifying whether the next Bag Tag Number should be generated or the most recent one determined.</param>
        [OperationContract(Name = "GetBagTagNo")]
        Task<int> GetBagTagNo(string code, bool generateNextBagTagNo);

        /// <summary>
        /// An API method for saving the <see cref="Carrier"/>.
        /// </summary>
        /// <param name="carrier">The <see cref="Carrier"/>.</param>
        [OperationContract(Name = "SaveCarrier")]
        Task<Guid> SaveCarrier(Carrier carrier);

        /// <summary>
        /// An API method for deleting the <see cref="Carrier"/> specified by the Carrier ID.
        /// </summary>
        /// <param name="carrierID">The Carrier ID for the Carrier to be deleted.</param>
        [OperationContract(Name = "DeleteCarrier")]
        Task DeleteCarrier(Guid carrierID);

        /// <summary>
        /// An API method for determining whether the <see cref="Carrier"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsCarrierFound")]
        Task<bool> IsCarrierFound(CarrierFilter filter);

        #endregion Carriers

        #region Carrier Database Connections

        /// <summary>
        /// An API method for retrieving <see cref="DTOs.CarrierDatabaseConnection"/>.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetCarrierDatabaseConnection")]
        Task<CarrierDatabaseConnection> GetCarrierDatabaseConnection(CarrierDatabaseConnectionFilter filter);

        /// <summary>
        /// An API method for retrieving all the <see cref="DTOs.CarrierDatabaseConnection"/>.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetCarrierDatabaseConnections")]
        Task<CarrierDatabaseConnections> GetCarrierDatabaseConnections(CarrierDatabaseConnectionFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="DTOs.CarrierDatabaseConnection"/>.
        /// </summary>
        /// <param name="carrierDatabaseConnection">The <see cref="DTOs.CarrierDatabaseConnection"/> to save.</param>
        [OperationContract(Name = "SaveCarrierDatabaseConnection")]
        Task<CarrierDatabaseConnection> SaveCarrierDatabaseConnection(
            CarrierDatabaseConnection carrierDatabaseConnection);

        /// <summary>
        /// An API method for deleting an <see cref="DTOs.CarrierDatabaseConnection"/> based on Carrier Code and DatabaseConnectionID.
        /// </summary>
        /// <param name="carrierCode">The code of the <see cref="Carrier"/>.</param>
        /// <param name="databaseConnectionID">The <see cref="DatabaseConnection"/> Id to remove.</param>
        /// <returns>True if delete is successful else false.</returns>
        [OperationContract(Name = "DeleteCarrierDatabaseConnection")]
        Task<bool> DeleteCarrierDatabaseConnection(string carrierCode, Guid databaseConnectionID);

        /// <summary>
        /// An API method for checking if a <see cref="CarrierDatabaseConnection"/> is found for the specified
        /// <paramref name="filter"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsCarrierToDatabaseConnectionFound")]
        Task<bool> IsCarrierToDatabaseConnectionFound(CarrierDatabaseConnectionFilter filter);

        #endregion Carrier Database Connections

        #region Carrier Sites

        /// <summary>
        /// An API method for retrieving a specific <see cref="DTOs.CarrierSite"/>.
        /// </summary>
        /// <param name="filter">The <see cref="CarrierSiteFilter"/>.</param>
        [OperationContract(Name = "GetCarrierSite")]
        Task<CarrierSite> GetCarrierSite(CarrierSiteFilter filter);

        /// <summary>
        /// An API method for retrieving all the <see cref="DTOs.CarrierSite"/>.
        /// </summary>
        /// <param name="filter">The <see cref="CarrierSiteFilter"/>.</param>
        [OperationContract(Name = "GetCarrierSites")]
        Task<CarrierSites> GetCarrierSites(CarrierSiteFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="DTOs.CarrierSite"/>.
        /// </summary>
        /// <param name="carrierSite">The Carrier Site.</param>
        [OperationContract(Name = "SaveCarrierSite")]
        Task<Guid> SaveCarrierSite(CarrierSite carrierSite);

        /// <summary>
        /// An API method for deleting the specified <see cref="DTOs.CarrierSite"/>.
        /// </summary>
        /// <param name="siteID">The Carrier Site ID.</param>
        [OperationContract(Name = "DeleteCarrierSite")]
        Task<bool> DeleteCarrierSite(Guid siteID);

        /// <summary>
        /// An API method for checking if the Carrier Site for the specified Airport and Carrier is found.
        /// </summary>
        /// <param name="airport">The airport of the Carrier Site.</param>
        /// <param name="carrier">The carrier of the Carrier Site.</param>
        [OperationContract(Name = "IsCarrierSiteFound")]
        Task<bool> IsCarrierSiteFound(string airport, string carrier);

        #endregion Carrier Sites

        #region Companies

        /// <summary>
        /// An API method for retrieving the <see cref="Company"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCompany")]
        Task<Company> GetCompany(CompanyFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="Company"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCompanies")]
        Task<Companies> GetCompanies(CompanyFilter filter);

        /// <summary>
        /// An API method to save <see cref="Company"/>.
        /// </summary>
        /// <param name="company">The <see cref="Company"/>.</param>
        [OperationContract(Name = "SaveCompany")]
        Task<Guid> SaveCompany(Company company);

        /// <summary>
        /// An API method for deleting the <see cref="Company"/> specified by the ID.
        /// </summary>
        /// <param name="companyID">The Company ID for the Company to be deleted.</param>
        [OperationContract(Name = "DeleteCompany")]
        Task<bool> DeleteCompany(Guid companyID);

        /// <summary>
        /// An API method for determining whether the <see cref="Company"/> is Found.
        /// </summary>
        /// <param name="code">The Company Code.</param>
        /// <param name="name">The Company Name.</param>
        [OperationContract(Name = "IsCompanyFound")]
        Task<bool> IsCompanyFound(string code, string name);

        #endregion Companies

        #region Countries

        /// <summary>
        /// An API method for retrieving the <see cref="DTOs.Country"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCountry")]
        Task<Country> GetCountry(CountryFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="Countries"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCountries")]
        Task<Countries> GetCountries(CountryFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="DTOs.Country"/>.
        /// </summary>
        /// <param name="country">The Country.</param>
        [OperationContract(Name = "SaveCountry")]
        Task SaveCountry(Country country);

        /// <summary>
        /// An API method for importing <see cref="Country"/>.
        /// </summary>
        /// <param name="countries">The country collection.</param>
        [OperationContract(Name = "ImportCountries")]
        Task<ImportStatistics> ImportCountries(Countries countries);

        /// <summary>
        /// An API method for deleting the existing Country.
        /// </summary>
        /// <param name="threeLetterCode">The Country Code.</param>
        [OperationContract(Name = "DeleteCountryByCode")]
        Task DeleteCountryByCode(string threeLetterCode);

        /// <summary>
        /// An API method for determining whether the <see cref="DTOs.Country"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsCountryFound")]
        Task<bool> IsCountryFound(CountryFilter filter);

        #endregion Countries

        #region Country Security Rules

        /// <summary>
        /// An API method for checking if country to country security rule is the same for persons (crew and passengers).
        /// <para>This is used to determine if there needs to be a separate Security rule bewteen countries.</para>
        /// </summary>
        /// <param name="countryCode1">The first country code.</param>
        /// <param name="countryCode2">The second country code.</param>
        [OperationContract(Name = "IsSameSecurityRuleCountry")]
        Task<bool> IsSameSecurityRuleCountry(string countryCode1, string countryCode2);

        #endregion Country Security Rules

        #region Crew Member Security Rules

        /// <summary>
        /// An API method for retrieving the <see cref="CrewMemberSecurityRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCrewMemberSecurityRule")]
        Task<CrewMemberSecurityRule> GetCrewMemberSecurityRule(CrewMemberSecurityRuleFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="CrewMemberSecurityRules"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetCrewMemberSecurityRules")]
        Task<CrewMemberSecurityRules> GetCrewMemberSecurityRules(CrewMemberSecurityRuleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="CrewMemberSecurityRule"/>.
        /// </summary>
        /// <param name="securityRule">The <see cref="CrewMemberSecurityRule"/>.</param>
        [OperationContract(Name = "SaveCrewMemberSecurityRule")]
        Task SaveCrewMemberSecurityRule(CrewMemberSecurityRule securityRule);

        /// <summary>
        /// An API method for deleting the existing Crew Member Security Rule.
        /// </summary>
        /// <param name="securityRuleID">The Security Rule ID.</param>
        [OperationContract(Name = "DeleteCrewMemberSecurityRuleByID")]
        Task DeleteCrewMemberSecurityRuleByID(Guid securityRuleID);

        /// <summary>
        /// An API method for determining whether the <see cref="CrewMemberSecurityRule"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsCrewMemberSecurityRuleFound")]
        Task<bool> IsCrewMemberSecurityRuleFound(CrewMemberSecurityRuleFilter filter);

        #endregion Crew Member Security Rules

        #region Security Rule Communication Configs

        /// <summary>
        /// An API method for retrieving the applicable <see cref="SecurityRuleCommunicationConfigs"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetApplicableSecurityRuleCommunicationConfigs")]
        Task<SecurityRuleCommunicationConfigs> GetApplicableSecurityRuleCommunicationConfigs(
            SecurityRuleCommunicationConfigFilter filter);

        #endregion Security Rule Communication Configs

        #region Database Connections

        /// <summary>
        /// An API method for retrieving a specific <see cref="DatabaseConnection"/> via a <see cref="DatabaseConnectionFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="DatabaseConnectionFilter"/>.</param>
        /// <param name="includes">The <see cref="IncludeEntitiesFilter"/>.</param>
        [OperationContract(Name = "GetDatabaseConnection")]
        Task<DatabaseConnection> GetDatabaseConnection(DatabaseConnectionFilter filter,
            IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for retrieving multiple <see cref="DatabaseConnection"/>s via a <see cref="DatabaseConnectionFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="DatabaseConnectionFilter"/>.</param>
        /// <param name="includes">The <see cref="IncludeEntitiesFilter"/>.</param>
        [OperationContract(Name = "GetDatabaseConnections")]
        Task<DatabaseConnections> GetDatabaseConnections(DatabaseConnectionFilter filter,
            IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for saving a <see cref="DatabaseConnection"/>.
        /// </summary>
        /// <param name="databaseConnection">The <see cref="DatabaseConnection"/>.</param>
        [OperationContract(Name = "SaveDatabaseConnection")]
        Task<Guid> SaveDatabaseConnection(DatabaseConnection databaseConnection);

        /// <summary>
        /// An API method for removing a specific <see cref="DatabaseConnection"/>.
        /// </summary>
        /// <param name="databaseConnectionID">The <see cref="DatabaseConnection"/> Id.</param>
        [OperationContract(Name = "DeleteDatabaseConnection")]
        Task<bool> DeleteDatabaseConnection(Guid databaseConnectionID);

        /// <summary>
        /// An API method for checking if a <see cref="DatabaseConnection"/> is found by the provided connection name.
        /// </summary>
        /// <param name="connectionName">A descriptive name for the  <see cref="DatabaseConnection"/> to identify it.</param>
        [OperationContract(Name = "IsDatabaseConnectionFound")]
        Task<bool> IsDatabaseConnectionFound(string connectionName);

        /// <summary>
        /// An API method for retrieving the list of <see cref="Token"/> Ids by providing a <see cref="Guid"/>
        /// representing the <see cref="DatabaseConnection"/> Id.
        /// </summary>
        /// <param name="databaseConnectionID">The <see cref="Guid"/> representing the <see cref="DatabaseConnection"/> Id.</param>
        [OperationContract(Name = "GetTokenIDsByDatabaseConnectionID")]
        Task<List<Guid>> GetTokenIDsByDatabaseConnectionID(Guid databaseConnectionID);

        /// <summary>
        /// An API method for saving a <see cref="Token"/> to <see cref="DatabaseConnection"/> relationship.
        /// </summary>
        /// <param name="tokenID">The <see cref="Token"/> Id.</param>
        /// <param name="databaseConnectionID">The <see cref="DatabaseConnection"/> Id.</param>
        [OperationContract(Name = "SaveTokenDatabaseConnection")]
        Task<bool> SaveTokenDatabaseConnection(Guid tokenID, Guid databaseConnectionID);

        /// <summary>
        /// An API method for saving a <see cref="Token"/> to <see cref="DatabaseConnection"/> relationship.
        /// </summary>
        /// <param name="token">The target token.</param>
        [OperationContract(Name = "SaveTokenDatabaseConnections")]
        Task<bool> SaveTokenDatabaseConnections(Token token);

        /// <summary>
        /// An API method for saving a <see cref="Token"/> to <see cref="DatabaseConnection"/> LastLogon timestamp.
        /// </summary>
        /// <param name="tokenID">The User <see cref="Token"/> Id.</param>
        /// <param name="databaseConnectionID">The <see cref="DatabaseConnection"/> Id.</param>
        [OperationContract(Name = "SaveTokenDatabaseConnectionLastLogonTimestamp")]
        Task<bool> SaveTokenDatabaseConnectionLastLogonTimestamp(Guid tokenID, Guid databaseConnectionID);

        /// <summary>
        /// An API method for deleting the <see cref="Token"/> relationships based on the provided
        /// <see cref="DatabaseConnection"/> Id value.
        /// </summary>
        /// <param name="databaseConnectionID">The <see cref="DatabaseConnection"/> Id.</param>
        [OperationContract(Name = "DeleteDatabaseConnectionTokens")]
        Task<bool> DeleteDatabaseConnectionTokens(Guid databaseConnectionID);

        /// <summary>
        /// An API method for deleting the <see cref="DatabaseConnection"/> relationships based on the provided
        /// <see cref="Token"/> Id value.
        /// </summary>
        /// <param name="tokenID">The <see cref="Token"/> Id.</param>
        [OperationContract(Name = "DeleteTokenDatabaseConnections")]
        Task<bool> DeleteTokenDatabaseConnections(Guid tokenID);

        /// <summary>
        /// An API method for saving a <see cref="AircraftTail"/> to <see cref="DatabaseConnection"/> relationship.
        /// </summary>
        /// <param name="aircraftTailID">The <see cref="AircraftTail"/> Id.</param>
        /// <param name="databaseConnectionID">The <see cref="DatabaseConnection"/> Id.</param>
        [OperationContract(Name = "SaveAircraftTailDatabaseConnectionByIDs")]
        Task<bool> SaveAircraftTailDatabaseConnection(Guid aircraftTailID, Guid databaseConnectionID);

        /// <summary>
        /// An API method for deleting the <see cref="AircraftTail"/> to <see cref="DatabaseConnection"/> relationship.
        /// </summary>
        /// <param name="aircraftTailID">The Id of the <see cref="AircraftTail"/>.</param>
        [OperationContract(Name = "DeleteAircraftTailDatabaseConnections")]
        Task<bool> DeleteAircraftTailDatabaseConnections(Guid aircraftTailID);

        #endregion Database Connections

        #region Delay Codes

        /// <summary>
        /// An API method for retrieving the <see cref="DelayCode"/>.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetDelayCode")]
        Task<DelayCode> GetDelayCode(DelayCodeFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="DelayCodes"/>.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetDelayCodes")]
        Task<DelayCodes> GetDelayCodes(DelayCodeFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="DelayCode"/>.
        /// </summary>
        /// <param name="delayCode">The Delay Code.</param>
        [OperationContract(Name = "SaveDelayCode")]
        Task<DelayCode> SaveDelayCode(DelayCode delayCode);

        /// <summary>
        /// An API method for deleting the <see cref="DelayCode"/> specified by the ID.
        /// </summary>
        /// <param name="delayCodeID">The Delay Code ID for the Delay Code to be deleted.</param>
        [OperationContract(Name = "DeleteDelayCodeByID")]
        Task DeleteDelayCodeByID(Guid delayCodeID);

        #endregion Delay Codes

        #region Deployments

        /// <summary>
        /// An API method for retrieving the <see cref="Deployment"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetDeployment")]
        Task<Deployment> GetDeployment(DeploymentFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="Deployment"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetDeployments")]
        Task<Deployments> GetDeployments(DeploymentFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="Deployment"/>.
        /// </summary>
        /// <param name="deployment">The Deployment.</param>
        [OperationContract(Name = "SaveDeployment")]
        Task<Guid> SaveDeployment(Deployment deployment);

        /// <summary>
        /// An API method for deleting the <see cref="Deployment"/> specified by the ID.
        /// </summary>
        /// <param name="deploymentID">The Deployment ID for the Deployment to be deleted.</param>
        [OperationContract(Name = "DeleteDeployment")]
        Task<bool> DeleteDeployment(Guid deploymentID);

        /// <summary>
        /// An API method for determining whether the <see cref="Deployment"/> is Found.
        /// </summary>
        /// <param name="airport">The airport.</param>
        /// <param name="companyID">The companyID.</param>
        /// <param name="deploymentType">The type of the deployment.</param>
        /// <param name="connectivityType">The connectivity type.</param>
        [OperationContract(Name = "IsDeploymentFound")]
        Task<bool> IsDeploymentFound(string airport, Guid companyID, DeploymentType deploymentType,
            ConnectivityType connectivityType);

        #endregion Deployments

        #region Employee Security Rules

        /// <summary>
        /// An API method for retrieving the <see cref="EmployeeSecurityRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetEmployeeSecurityRule")]
        Task<EmployeeSecurityRule> GetEmployeeSecurityRule(EmployeeSecurityRuleFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="EmployeeSecurityRules"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetEmployeeSecurityRules")]
        Task<EmployeeSecurityRules> GetEmployeeSecurityRules(EmployeeSecurityRuleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="EmployeeSecurityRule"/>.
        /// </summary>
        /// <param name="securityRule">The <see cref="EmployeeSecurityRule"/>.</param>
        [OperationContract(Name = "SaveEmployeeSecurityRule")]
        Task SaveEmployeeSecurityRule(EmployeeSecurityRule securityRule);

        /// <summary>
        /// An API method for deleting the existing Employee Security Rule.
        /// </summary>
        /// <param name="securityRuleID">The Security Rule ID.</param>
        [OperationContract(Name = "DeleteEmployeeSecurityRuleByID")]
        Task DeleteEmployeeSecurityRuleByID(Guid securityRuleID);

        /// <summary>
        /// An API method for determining whether the <see cref="EmployeeSecurityRule"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsEmployeeSecurityRuleFound")]
        Task<bool> IsEmployeeSecurityRuleFound(EmployeeSecurityRuleFilter filter);

        #endregion Employee Security Rules

        #region Health Checks

        #region Health Check Attestation

        /// <summary>
        /// An API method for retrieving the <see cref="HealthCheckAttestationResponse"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckAttestationResponse")]
        Task<HealthCheckAttestationResponse> GetHealthCheckAttestationResponse(
            HealthCheckAttestationResponseFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="HealthCheckAttestationResponses"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckAttestationResponses")]
        Task<HealthCheckAttestationResponses> GetHealthCheckAttestationResponses(
            HealthCheckAttestationResponseFilter filter = null);

        #endregion Health Check Attestation

        #region Health Check Rules

        /// <summary>
        /// An API method for retrieving the <see cref="HealthCheckRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckRule")]
        Task<HealthCheckRule> GetHealthCheckRule(HealthCheckRuleFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="HealthCheckRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckRules")]
        Task<HealthCheckRules> GetHealthCheckRules(HealthCheckRuleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="HealthCheckRule"/>.
        /// </summary>
        /// <param name="healthCheckRule">The health check rule.</param>
        [OperationContract(Name = "SaveHealthCheckRule")]
        Task<HealthCheckRule> SaveHealthCheckRule(HealthCheckRule healthCheckRule);

        /// <summary>
        /// An API method for deleting the specified <see cref="HealthCheckRule"/>.
        /// </summary>
        /// <param name="healthCheckRuleID">The rule identifier.</param>
        [OperationContract(Name = "DeleteHealthCheckRuleByID")]
        Task DeleteHealthCheckRuleByID(Guid healthCheckRuleID);

        #endregion Health Check Rules

        #region Health Check Rule Requirements

        /// <summary>
        /// An API method for retrieving <see cref="HealthCheckRuleRequirement"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckRuleRequirement")]
        Task<HealthCheckRuleRequirement> GetHealthCheckRuleRequirement(HealthCheckRuleRequirementFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="HealthCheckRuleRequirements"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckRuleRequirements")]
        Task<HealthCheckRuleRequirements> GetHealthCheckRuleRequirements(HealthCheckRuleRequirementFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="HealthCheckRuleRequirement"/>.
        /// </summary>
        /// <param name="healthCheckRuleRequirement">The health check rule requirement.</param>
        [OperationContract(Name = "SaveHealthCheckRuleRequirement")]
        Task<HealthCheckRuleRequirement> SaveHealthCheckRuleRequirement(
            HealthCheckRuleRequirement healthCheckRuleRequirement);

        /// <summary>
        /// An API method for deleting the specified <see cref="HealthCheckRuleRequirement"/>.
        /// </summary>
        /// <param name="healthCheckRuleRequirementID">The requirement identifier.</param>
        [OperationContract(Name = "DeleteHealthCheckRuleRequirementByID")]
        Task DeleteHealthCheckRuleRequirementByID(Guid healthCheckRuleRequirementID);

        #endregion Health Check Rule Requirements

        #region Health Check Vaccination Exemption

        /// <summary>
        /// An API method for retrieving <see cref="HealthCheckVaccinationExemption"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckVaccinationExemption")]
        Task<HealthCheckVaccinationExemption> GetHealthCheckVaccinationExemption(
            HealthCheckVaccinationExemptionFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="HealthCheckVaccinationExemption"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckVaccinationExemptions")]
        Task<HealthCheckVaccinationExemptions> GetHealthCheckVaccinationExemptions(
            HealthCheckVaccinationExemptionFilter filter = null);

        #endregion Health Check Vaccination Exemption

        #region Health Check Vaccine

        /// <summary>
        /// An API method for retrieving <see cref="HealthCheckVaccine"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckVaccine")]
        Task<HealthCheckVaccine> GetHealthCheckVaccine(HealthCheckVaccineFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="HealthCheckVaccine"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetHealthCheckVaccines")]
        Task<HealthCheckVaccines> GetHealthCheckVaccines(HealthCheckVaccineFilter filter = null);

        #endregion Health Check Vaccine

        #endregion Health Checks

        #region IATA Message Baggage Configs

        /// <summary>
        /// An API method for retrieving a <see cref="IataMessageBaggageConfigs"/> collection
        /// that matches the specified Origin-Destination and Carrier Code.
        /// </summary>
        /// <param name="originAirport">The Origin Airport IATA Code.</param>
        /// <param name="destinationAirport">The Destination Airport IATA Code.</param>
        /// <param name="carrierCode">The Carrier Code.</param>
        [OperationContract(Name = "GetBsmConfigs")]
        Task<IataMessageBaggageConfigs> GetBsmConfigs(string originAirport, string destinationAirport,
            string carrierCode);

        /// <summary>
        /// An API method for retrieving <see cref="IataMessageBaggageConfig"/> that matches the specified Transit Airport, Carrier and Interline Carrier.
        /// </summary>
        /// <param name="transitAirport">The Transit Airport IATA Code.</param>
        /// <param name="carrierCode">The Carrier Code.</param>
        /// <param name="interlineCarrierCode">The Interline Carrier Code.</param>
        [OperationContract(Name = "GetBtmConfig")]
        Task<IataMessageBaggageConfig> GetBtmConfig(string transitAirport, string carrierCode,
            string interlineCarrierCode);

        /// <summary>
        /// An API method for retrieving <see cref="IataMessageBaggageConfig"/> using the specified criteria from the <see cref="IataMessageBaggageConfigFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="IataMessageBaggageConfigFilter"/>.</param>
        [OperationContract(Name = "GetIataMessageBaggageConfig")]
        Task<IataMessageBaggageConfig> GetIataMessageBaggageConfig(IataMessageBaggageConfigFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="IataMessageBaggageConfigs"/> that match one or more of the values in the provided <see cref="IataMessageBaggageConfigFilter"/> object.
        /// </summary>
        /// <param name="filter">The <see cref="IataMessageBaggageConfigFilter"/>.</param>
        [OperationContract(Name = "GetIataMessageBaggageConfigs")]
        Task<IataMessageBaggageConfigs> GetIataMessageBaggageConfigs(IataMessageBaggageConfigFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="IataMessageBaggageConfig"/>.
        /// </summary>
        /// <param name="config">The <see cref="IataMessageBaggageConfig"/></param>
        [OperationContract(Name = "SaveIataMessageBaggageConfig")]
        Task<Guid> SaveIataMessageBaggageConfig(IataMessageBaggageConfig config);

        /// <summary>
        /// An API method for deleting the specified <see cref="IataMessageBaggageConfig"/>.
        /// </summary>
        /// <param name="configID">The ID of the target <see cref="IataMessageBaggageConfig"/> to be deleted.</param>
        [OperationContract(Name = "DeleteIataMessageBaggageConfig")]
        Task<bool> DeleteIataMessageBaggageConfig(Guid configID);

        /// <summary>
        /// An API method for checking if the Iata Message Baggage Config for the specified Airport and Carrier is found.
        /// </summary>
        /// <param name="airport">The Airport IATA Code.</param>
        /// <param name="carrier">The Carrier Code.</param>
        [OperationContract(Name = "IsIataMessageBaggageConfigFound")]
        Task<bool> IsIataMessageBaggageConfigFound(string airport, string carrier);

        #endregion IATA Message Baggage Configs

        #region IATA Message Passenger Configs

        /// <summary>
        /// An API method for retrieving <see cref="IataMessagePassengerConfig"/> using the specified criteria from the <see cref="IataMessagePassengerConfigFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="IataMessagePassengerConfigFilter"/>.</param>
        [OperationContract(Name = "GetIataMessagePassengerConfig")]
        Task<IataMessagePassengerConfig> GetIataMessagePassengerConfig(IataMessagePassengerConfigFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="IataMessagePassengerConfigs"/> that match one or more of the values in the provided <see cref="IataMessagePassengerConfigFilter"/> object.
        /// </summary>
        /// <param name="filter">The <see cref="IataMessagePassengerConfigFilter"/>.</param>
        [OperationContract(Name = "GetIataMessagePassengerConfigs")]
        Task<IataMessagePassengerConfigs> GetIataMessagePassengerConfigs(IataMessagePassengerConfigFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="IataMessagePassengerConfig"/>.
        /// </summary>
        /// <param name="config">The <see cref="IataMessagePassengerConfig"/></param>
        [OperationContract(Name = "SaveIataMessagePassengerConfig")]
        Task<Guid> SaveIataMessagePassengerConfig(IataMessagePassengerConfig config);

        /// <summary>
        /// An API method for deleting the specified <see cref="IataMessagePassengerConfig"/>.
        /// </summary>
        /// <param name="configID">The ID of the target <see cref="IataMessagePassengerConfig"/> to be deleted.</param>
        [OperationContract(Name = "DeleteIataMessagePassengerConfig")]
        Task<bool> DeleteIataMessagePassengerConfig(Guid configID);

        /// <summary>
        /// An API method for checking if the Iata Message Passenger Config for the specified Carrier, Origin and Destination is found.
        /// </summary>
        /// <param name="carrier">The Carrier Code.</param>
        /// <param name="originAirport">The Origin Airport IATA Code.</param>
        /// <param name="destinationAirport">The Destination Airport IATA Code.</param>
        [OperationContract(Name = "IsIataMessagePassengerConfigFound")]
        Task<bool> IsIataMessagePassengerConfigFound(string carrier, string originAirport, string destinationAirport);

        #endregion IATA Message Passenger Configs

        #region Irregular Operation Actions

        /// <summary>
        /// An API method for retrieving the <see cref="IrregularOperationAction"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetIrregularOperationAction")]
        Task<IrregularOperationAction> GetIrregularOperationAction(IrregularOperationActionFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="IrregularOperationActions"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetIrregularOperationActions")]
        Task<IrregularOperationActions> GetIrregularOperationActions(IrregularOperationActionFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="IrregularOperationAction"/>.
        /// </summary>
        /// <param name="irregularOperationAction">The <see cref="IrregularOperationAction"/>.</param>
        [OperationContract(Name = "SaveIrregularOperationAction")]
        Task<IrregularOperationAction> SaveIrregularOperationAction(IrregularOperationAction irregularOperationAction);

        /// <summary>
        /// An API method for deleting the <see cref="IrregularOperationAction"/> specified by the ID.
        /// </summary>
        /// <param name="irregularOperationActionID">The Irregular Operation Action ID for the Irregular Operation Action to be deleted.</param>
        [OperationContract(Name = "DeleteIrregularOperationActionByID")]
        Task DeleteIrregularOperationActionByID(Guid irregularOperationActionID);

        #endregion Irregular Operation Actions

        #region Kiosks

        /// <summary>
        /// An API method for retrieving the <see cref="Kiosk"/>.
        /// </summary>
        /// <param name="filter">The Kiosk filter.</param>
        [OperationContract(Name = "GetKiosk")]
        Task<Kiosk> GetKiosk(KioskFilter filter);

        /// <summary>
        /// An API method to get all <see cref="Kiosks"/>.
        /// </summary>
        /// <param name="filter">The <see cref="Kiosks"/> filter.</param>
        [OperationContract(Name = "GetKiosks")]
        Task<Kiosks> GetKiosks(KioskFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="Kiosk"/>.
        /// </summary>
        /// <param name="kiosk">The <see cref="Kiosk"/> to save.</param>
        [OperationContract(Name = "SaveKiosk")]
        Task<Guid> SaveKiosk(Kiosk kiosk);

        /// <summary>
        /// An API method for registering a <see cref="Kiosk"/>.
        /// </summary>
        /// <param name="airport">The <see cref="Kiosk"/> airport.</param>
        /// <param name="carrier">The <see cref="Kiosk"/> carrier.</param>
        /// <param name="version">The <see cref="Kiosk"/> version.</param>
        /// <param name="deviceName">The <see cref="Kiosk"/> device name.</param>
        [OperationContract(Name = "RegisterKiosk")]
        Task<KioskConfig> RegisterKiosk(string airport, string carrier, string version, string deviceName);

        /// <summary>
        /// An API method for getting the <see cref="CarrierSite"/>. This method was created to refactor the settings
        /// as a web kiosk reads them from simple core. It needs this method to determine wheter it should read the
        /// settings from simple core or not.
        /// </summary>
        /// <param name="siteID">The Site identifier.</param>
        [OperationContract(Name = "GetSite")]
        Task<CarrierSite> GetSite(Guid siteID);

        /// <summary>
        /// An API method to get a <see cref="Kiosk"/> by its ID.
        /// </summary>
        /// <param name="kioskID">The Kiosk ID.</param>
        [OperationContract(Name = "GetKioskByID")]
        Task<Kiosk> GetKioskByID(Guid kioskID);

        /// <summary>
        /// An API method to update the status of a <see cref="Kiosk"/>.
        /// </summary>
        /// <param name="kioskID">The Kiosk ID.</param>
        /// <param name="statusInfo">The Status Info of the <see cref="Kiosk"/>.</param>
        [OperationContract(Name = "UpdateKioskStatus")]
        Task<Kiosk> UpdateKioskStatus(Guid kioskID, string statusInfo);

        /// <summary>
        /// An API method to save a Kiosk Log.
        /// </summary>
        /// <param name="kioskID">The Kiosk ID.</param>
        /// <param name="log">The contents of the log.</param>
        [OperationContract(Name = "SaveKioskLog")]
        Task<bool> SaveKioskLog(Guid kioskID, string log);

        #endregion Kiosks

        #region Master Crew MemberSecurity Rules

        /// <summary>
        /// An API method for retrieving the <see cref="MasterCrewMemberSecurityRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetMasterCrewMemberSecurityRule")]
        Task<MasterCrewMemberSecurityRule> GetMasterCrewMemberSecurityRule(MasterCrewMemberSecurityRuleFilter filter);

        /// <summary>
        /// An API method for retrieving all the <see cref="MasterCrewMemberSecurityRules"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetMasterCrewMemberSecurityRules")]
        Task<MasterCrewMemberSecurityRules> GetMasterCrewMemberSecurityRules(
            MasterCrewMemberSecurityRuleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="MasterCrewMemberSecurityRule"/>.
        /// </summary>
        /// <param name="securityRule">The <see cref="MasterCrewMemberSecurityRule"/>.</param>
        [OperationContract(Name = "SaveMasterCrewMemberSecurityRule")]
        Task SaveMasterCrewMemberSecurityRule(MasterCrewMemberSecurityRule securityRule);

        /// <summary>
        /// An API method for deleting the existing <see cref="MasterCrewMemberSecurityRule"/>.
        /// </summary>
        /// <param name="securityRuleID">The Master Crew Member Security Rule ID.</param>
        [OperationContract(Name = "DeleteMasterCrewMemberSecurityRule")]
        Task DeleteMasterCrewMemberSecurityRuleByID(Guid securityRuleID);

        /// <summary>
        /// An API method for determining whether the <see cref="MasterCrewMemberSecurityRule"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsMasterCrewMemberSecurityRuleFound")]
        Task<bool> IsMasterCrewMemberSecurityRuleFound(MasterCrewMemberSecurityRuleFilter filter);

        #endregion Master Crew MemberSecurity Rules

        #region Ofac Codes

        /// <summary>
        /// An API method for retrieving the Ofac Code.
        /// </summary>
        /// <param name="ofacCodeID">The Ofac Code ID.</param>
        [OperationContract(Name = "GetOfacCodeByID")]
        Task<OfacCode> GetOfacCodeByID(Guid ofacCodeID);

        /// <summary>
        /// An API method for retrieving all of the Ofac Codes.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetOfacCodes")]
        Task<OfacCodes> GetOfacCodes(OfacCodeFilter filter = null);

        #endregion Ofac Codes

        #region Overflight Routings

        /// <summary>
        /// An API method for retrieving the <see cref="OverflightRouting"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetOverflightRouting")]
        Task<OverflightRouting> GetOverflightRouting(OverflightRoutingFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="OverflightRouting"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetOverflightRoutings")]
        Task<OverflightRoutings> GetOverflightRoutings(OverflightRoutingFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="OverflightRouting"/>.
        /// </summary>
        /// <param name="overflightRouting">The <see cref="OverflightRouting"/> to save.</param>
        [OperationContract(Name = "SaveOverflightRouting")]
        Task<OverflightRouting> SaveOverflightRouting(OverflightRouting overflightRouting);

        /// <summary>
        /// An API method for deleting the specified <see cref="OverflightRouting"/>.
        /// </summary>
        /// <param name="overflightRoutingID">The Overflight Routing ID for the Overflight Routing to be deleted.</param>
        [OperationContract(Name = "DeleteOverflightRoutingByID")]
        Task DeleteOverflightRoutingByID(Guid overflightRoutingID);

        #endregion Overflight Routings

        #region Passenger Security Rules

        /// <summary>
        /// An API method for retrieving the <see cref="PassengerSecurityRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetPassengerSecurityRule")]
        Task<PassengerSecurityRule> GetPassengerSecurityRule(PassengerSecurityRuleFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="PassengerSecurityRules"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetPassengerSecurityRules")]
        Task<PassengerSecurityRules> GetPassengerSecurityRules(PassengerSecurityRuleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="PassengerSecurityRule"/>.
        /// </summary>
        /// <param name="securityRule">The <see cref="PassengerSecurityRule"/>.</param>
        [OperationContract(Name = "SavePassengerSecurityRule")]
        Task SavePassengerSecurityRule(PassengerSecurityRule securityRule);

        /// <summary>
        /// An API method for deleting the existing Passenger Security Rule.
        /// </summary>
        /// <param name="securityRuleID">The Passenger Security Rule ID.</param>
        [OperationContract(Name = "DeletePassengerSecurityRule")]
        Task DeletePassengerSecurityRuleByID(Guid securityRuleID);

        /// <summary>
        /// An API method for determining whether the <see cref="PassengerSecurityRule"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsPassengerSecurityRuleFound")]
        Task<bool> IsPassengerSecurityRuleFound(PassengerSecurityRuleFilter filter);

        #endregion Passenger Security Rules

        #region Passenger Travel Categories

        /// <summary>
        /// An API method for retrieving all the <see cref="PassengerTravelCategories"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetPassengerTravelCategories")]
        Task<PassengerTravelCategories> GetPassengerTravelCategories(PassengerTravelCategoryFilter filter = null);

        #endregion Passenger Travel Categories

        #region Payment Gateways

        /// <summary>
        /// An API method for retrieving the Payment Gateway.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetPaymentGateway")]
        Task<PaymentGateway> GetPaymentGateway(PaymentGatewayFilter filter);

        /// <summary>
        /// An API method for retrieving all of the Payment Gateways.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetPaymentGateways")]
        Task<PaymentGateways> GetPaymentGateways(PaymentGatewayFilter filter = null);

        /// <summary>
        /// An API method for saving the Payment Gateway.
        /// </summary>
        /// <param name="paymentGateway">The paymentGateway.</param>
        [OperationContract(Name = "SavePaymentGateway")]
        Task<PaymentGateway> SavePaymentGateway(PaymentGateway paymentGateway);

        /// <summary>
        /// An API method for deleting the Payment Gateway specified by the ID.
        /// </summary>
        /// <param name="paymentGatewayID">The Payment Gateway ID for the Payment Gateway to be deleted.</param>
        [OperationContract(Name = "DeletePaymentGatewayByID")]
        Task DeletePaymentGatewayByID(Guid paymentGatewayID);

        /// <summary>
        /// An API method for determining whether the Payment Gateway is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsPaymentGatewayFound")]
        Task<bool> IsPaymentGatewayFound(PaymentGatewayFilter filter);

        #endregion Payment Gateways

        #region Pectabs

        /// <summary>
        /// An API method for retrieving the <see cref="Pectab"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetPectab")]
        Task<Pectab> GetPectab(PectabFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="Pectabs"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="includes">The Include Entities filter.</param>
        [OperationContract(Name = "GetPectabs")]
        Task<Pectabs> GetPectabs(PectabFilter filter, IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for saving the <see cref="Pectab"/>.
        /// </summary>
        /// <param name="pectab">The <see cref="Pectab"/>.</param>
        [OperationContract(Name = "SavePectab")]
        Task<Guid> SavePectab(Pectab pectab);

        /// <summary>
        /// An API method for deleting the <see cref="Pectab"/> specified by the ID.
        /// </summary>
        /// <param name="pectabID">The Pectab ID for the Pectab to be deleted.</param>
        [OperationContract(Name = "DeletePectab")]
        Task<bool> DeletePectab(Guid pectabID);

        /// <summary>
        /// An API method for determining whether the <see cref="Pectab"/> is Found.
        /// </summary>
        /// <param name="carrier">Carrier.</param>
        /// <param name="airport">Airport.</param>
        /// <param name="deviceType">Device Type.</param>
        [OperationContract(Name = "IsPectabFound")]
        Task<bool> IsPectabFound(string carrier, string airport, DeviceType deviceType);

        #endregion Pectabs

        #region Logos

        /// <summary>
        /// An API method for retrieving the <see cref="Logo"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetLogo")]
        Task<Logo> GetLogo(LogoFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="Logos"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetLogos")]
        Task<Logos> GetLogos(LogoFilter filter);

        /// <summary>
        /// An API method for saving the <see cref="Logo"/>.
        /// </summary>
        /// <param name="logo">The logo to save.</param>
        [OperationContract(Name = "SaveLogo")]
        Task<Logo> SaveLogo(Logo logo);

        /// <summary>
        /// An API method for deleting the specified <see cref="Logo"/>.
        /// </summary>
        /// <param name="logoID">The Logo ID for the Logo to be deleted.</param>
        [OperationContract(Name = "DeleteLogo")]
        Task<bool> DeleteLogo(Guid logoID);

        /// <summary>
        /// An API method for determining whether the <see cref="Logo"/> is Found.
        /// </summary>
        /// <param name="description">The logo description.</param>
        /// <param name="logoIndex">The logo index.</param>
        [OperationContract(Name = "IsLogoFound")]
        Task<bool> IsLogoFound(string description, string logoIndex);

        #endregion Logos

        #region Postal Code Locations

        /// <summary>
        /// An API method for retrieving the <see cref="PostalCodeLocation"/>.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetPostalCodeLocation")]
        Task<PostalCodeLocation> GetPostalCodeLocation(PostalCodeLocationFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="PostalCodeLocations"/>.
        /// </summary>
        /// <param name="filter">The Filter.</param>
        [OperationContract(Name = "GetPostalCodeLocations")]
        Task<PostalCodeLocations> GetPostalCodeLocations(PostalCodeLocationFilter filter);

        #endregion Postal Code Locations

        #region Profiling Rules

        /// <summary>
        /// An API method for retrieving the <see cref="ProfilingRule"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetProfilingRule")]
        Task<ProfilingRule> GetProfilingRule(ProfilingRuleFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="ProfilingRules"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetProfilingRules")]
        Task<ProfilingRules> GetProfilingRules(ProfilingRuleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="ProfilingRule"/>.
        /// </summary>
        /// <param name="profilingRule">The Profiling Rule.</param>
        [OperationContract(Name = "SaveProfilingRule")]
        Task<ProfilingRule> SaveProfilingRule(ProfilingRule profilingRule);

        /// <summary>
        /// An API method for deleting the existing <see cref="ProfilingRule"/>.
        /// </summary>
        /// <param name="profilingRuleID">The Profiling Rule ID.</param>
        [OperationContract(Name = "DeleteProfilingRuleByID")]
        Task DeleteProfilingRuleByID(Guid profilingRuleID);

        #endregion Profiling Rules

        #region Profiling Rule Titles

        /// <summary>
        /// An API method for retrieving all of the <see cref="ProfilingRuleTitles"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetProfilingRuleTitles")]
        Task<ProfilingRuleTitles> GetProfilingRuleTitles(ProfilingRuleTitleFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="ProfilingRuleTitles"/>.
        /// </summary>
        /// <param name="profilingRuleTitles">The <see cref="ProfilingRuleTitles"/>.</param>
        [OperationContract(Name = "SaveProfilingRuleTitles")]
        Task SaveProfilingRuleTitles(ProfilingRuleTitles profilingRuleTitles);

        #endregion Profiling Rule Titles

        #region Roles

        /// <summary>
        /// An API method for retrieving the <see cref="Role"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetRole")]
        Task<Role> GetRole(RoleFilter filter);

        /// <summary>
        /// An API method for retrieving all Role(s).
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetRoles")]
        Task<Roles> GetRoles(RoleFilter filter);

        #endregion Roles

        #region Self Service Bag Drops

        /// <summary>
        /// An API method for retrieving a specific <see cref="SelfServiceBagDrop"/>.
        /// </summary>
        /// <param name="filter">The <see cref="SelfServiceBagDropFilter"/>.</param>
        [OperationContract(Name = "GetSelfServiceBagDrop")]
        Task<SelfServiceBagDrop> GetSelfServiceBagDrop(SelfServiceBagDropFilter filter);

        /// <summary>
        /// An API method for retrieving multiple Self Bag Drops.
        /// </summary>
        /// <param name="filter">The <see cref="SelfServiceBagDropFilter"/>.</param>
        [OperationContract(Name = "GetSelfServiceBagDrops")]
        Task<SelfServiceBagDrops> GetSelfServiceBagDrops(SelfServiceBagDropFilter filter);

        /// <summary>
        /// An API method for saving a <see cref="SelfServiceBagDrop"/>.
        /// </summary>
        /// <param name="sbd">The <see cref="SelfServiceBagDrop"/>.</param>
        [OperationContract(Name = "SaveSelfServiceBagDrop")]
        Task<Guid> SaveSelfServiceBagDrop(SelfServiceBagDrop sbd);

        /// <summary>
        /// An API method for deleting the specified <see cref="SelfServiceBagDrop"/>.
        /// </summary>
        /// <param name="sbdID">The Self Service Bag Drop ID.</param>
        [OperationContract(Name = "DeleteSelfServiceBagDrop")]
        Task<bool> DeleteSelfServiceBagDrop(Guid sbdID);

        /// <summary>
        /// An API method for determining whether the <see cref="SelfServiceBagDrop"/> is Found.
        /// </summary>
        /// <param name="name">The Self Service Bag Drop Name.</param>
        /// <param name="airport">The Self Service Bag Drop Airport.</param>
        [OperationContract(Name = "IsSelfServiceBagDropFound")]
        Task<bool> IsSelfServiceBagDropFound(string name, string airport);

        #endregion Self Service Bag Drops

        #region States

        /// <summary>
        /// An API method for retrieving the <see cref="DTOs.State"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetState")]
        Task<State> GetState(StateFilter filter);

        /// <summary>
        /// An API method for retrieving all of the <see cref="States"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetStates")]
        Task<States> GetStates(StateFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="DTOs.State"/>.
        /// </summary>
        /// <param name="state">The State.</param>
        [OperationContract(Name = "SaveState")]
        Task SaveState(State state);

        /// <summary>
        /// An API method for importing <see cref="DTOs.State"/>.
        /// </summary>
        /// <param name="states">The states collection.</param>
        [OperationContract(Name = "ImportStates")]
        Task<ImportStatistics> ImportStates(States states);

        /// <summary>
        /// An API method for deleting the existing State.
        /// </summary>
        /// <param name="countryCode">The Country Code.</param>
        /// <param name="twoLetterCode">The State Code.</param>
        [OperationContract(Name = "DeleteStateByCode")]
        Task DeleteStateByCode(string countryCode, string twoLetterCode);

        /// <summary>
        /// An API method for determining whether the <see cref="DTOs.State"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsStateFound")]
        Task<bool> IsStateFound(StateFilter filter);

        #endregion States

        #region Token

        /// <summary>
        /// An API method for retrieving a specific <see cref="Token"/> specified by the provided filter.
        /// </summary>
        /// <param name="filter">The <see cref="TokenFilter"/>.</param>
        /// <param name="includes">The <see cref="IncludeEntitiesFilter"/>.</param>
        [OperationContract(Name = "GetToken")]
        Task<Token> GetToken(TokenFilter filter, IncludeEntitiesFilter includes);

        /// <summary>
        /// An API method for retrieving the <see cref="Tokens"/> via a <see cref="TokenFilter"/>.
        /// </summary>
        /// <param name="filter">The <see cref="TokenFilter"/>.</param>
        /// <param name="includes">The <see cref="IncludeEntitiesFilter"/>.</param>
        [OperationContract(Name = "GetTokens")]
        Task<Tokens> GetTokens(TokenFilter filter, IncludeEntitiesFilter includes = null);

        /// <summary>
        /// An API method for saving a <see cref="Token"/>.
        /// </summary>
        /// <param name="token">The user <see cref="Token"/>.</param>
        [OperationContract(Name = "SaveToken")]
        Task<Token> SaveToken(Token token);

        /// <summary>
        /// An API method for saving multiple <see cref="Token"/>s.
        /// </summary>
        /// <param name="tokens">The <see cref="Token"/>s.</param>
        [OperationContract(Name = "SaveTokens")]
        Task<Tokens> SaveTokens(Tokens tokens);

        /// <summary>
        /// An API method for deleting the specified User.
        /// </summary>
        /// <param name="tokenID">The User Token ID.</param>
        [OperationContract(Name = "DeleteToken")]
        Task<bool> DeleteToken(Guid tokenID);

        /// <summary>
        /// An API method for checking if the <see cref="Token"/> for the specified user name is found.
        /// </summary>
        /// <param name="username">The User Name.</param>
        [OperationContract(Name = "IsTokenFound")]
        Task<bool> IsTokenFound(string username);

        /// <summary>
        /// An API method for synchronizing the users from the Active Directory Service.
        /// </summary>
        [OperationContract(Name = "SynchronizeActiveDirectoryTokens")]
        Task<bool> SynchronizeActiveDirectoryTokens();

        #endregion Token

        #region Travel Document Types

        /// <summary>
        /// An API method for retrieving the <see cref="TravelDocumentType"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetTravelDocumentType")]
        Task<TravelDocumentType> GetTravelDocumentType(TravelDocumentTypeFilter filter);

        /// <summary>
        /// An API method for retrieving all <see cref="TravelDocumentTypes"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetTravelDocumentTypes")]
        Task<TravelDocumentTypes> GetTravelDocumentTypes(TravelDocumentTypeFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="TravelDocumentType"/>.
        /// </summary>
        /// <param name="travelDocumentType">The Travel Document Type.</param>
        [OperationContract(Name = "SaveTravelDocumentType")]
        Task<TravelDocumentType> SaveTravelDocumentType(TravelDocumentType travelDocumentType);

        /// <summary>
        /// An API method for deleting the specified <see cref="TravelDocumentType"/>.
        /// </summary>
        /// <param name="travelDocumentTypeID">The Travel Document Type ID for the Travel Document Type to be deleted.</param>
        [OperationContract(Name = "DeleteTravelDocumentTypeByID")]
        Task DeleteTravelDocumentTypeByID(int travelDocumentTypeID);

        #endregion Travel Document Types

        #region Voucher Templates

        /// <summary>
        /// An API method for retrieving the <see cref="VoucherTemplate"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetVoucherTemplate")]
        Task<VoucherTemplate> GetVoucherTemplate(VoucherTemplateFilter filter);

        /// <summary>
        /// An API method for retrieving all the <see cref="VoucherTemplates"/>, via a <see cref="VoucherTemplateFilter"/>.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "GetVoucherTemplates")]
        Task<VoucherTemplates> GetVoucherTemplates(VoucherTemplateFilter filter = null);

        /// <summary>
        /// An API method for saving the <see cref="VoucherTemplate"/>.
        /// </summary>
        /// <param name="voucherTemplate">The Voucher Template.</param>
        [OperationContract(Name = "SaveVoucherTemplate")]
        Task<VoucherTemplate> SaveVoucherTemplate(VoucherTemplate voucherTemplate);

        /// <summary>
        /// An API method for deleting the Voucher Template by its Identifier.
        /// </summary>
        /// <param name="voucherTemplateID">The voucher template identifier.</param>
        [OperationContract(Name = "DeleteVoucherTemplateByID")]
        Task DeleteVoucherTemplateByID(Guid voucherTemplateID);

        /// <summary>
        /// An API method for determining whether the <see cref="VoucherTemplate"/> is Found.
        /// </summary>
        /// <param name="filter">The filter.</param>
        [OperationContract(Name = "IsVoucherTemplateFound")]
        Task<bool> IsVoucherTemplateFound(VoucherTemplateFilter filter);

        #endregion Voucher Templates
    }
}
