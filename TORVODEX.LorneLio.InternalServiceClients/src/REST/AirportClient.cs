/*
 * Reads airport data: the full list and single lookups by IATA code go out as GET requests, while
 * terminal queries post an AirportFilter as the JSON body.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class AirportClient : BaseClient
    {
        public static async Task<Airports> GetAirports()
        {
            string uriSuffix = string.Format("airports/");

            return await GetDataAsync<Airports>(uriSuffix);
        }

        public static async Task<Airport> GetAirport(string iataCode)
        {
            // The code goes into the query as given, e.g. "LHR" gives airports?iataCode=LHR.
            string uriSuffix = string.Format("airports?iataCode={0}", iataCode);

            return await GetDataAsync<Airport>(uriSuffix);
        }

        public static async Task<Terminals> GetTerminals(AirportFilter filter)
        {
            return await PostDataAsync<Terminals>("airports/GetTerminals", filter);
        }
    }
}
