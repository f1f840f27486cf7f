/*
 * Reads country reference data with plain GET calls. It can return the full list or a single
 * country, selected by its three-letter code passed as a query parameter.
 */
using TORVODEX.LorneLio.DTOs;
using System;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class CountryClient : BaseClient
    {
        public async static Task<Countries> GetCountries()
        {
            Countries c = new Countries();
            return await GetDataAsync<Countries>($"countries");
        }

        public async static Task<Country> GetCountry(String threeLetterCode)
        {
            Country c = new Country();
            return await GetDataAsync<Country>($"countries?threeLetterCode={threeLetterCode}");
        }
    }
}
