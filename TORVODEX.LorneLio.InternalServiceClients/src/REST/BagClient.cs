/*
 * Reads and changes bags: single lookups, tag numbers and deletions use query strings, while
 * filtered searches and saves post JSON bodies. Save methods return the copy the service sends
 * back rather than the object passed in.
 */
using System;
using System.Threading.Tasks;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;

namespace TORVODEX.LorneLio.InternalServiceClients.REST
{
    public class BagClient : BaseClient
    {
        public static async Task<Bag> GetBag(Guid bagID)
        {
            return await GetDataAsync<Bag>(string.Format("bags/GetBagByID?bagID={0}", bagID));
        }

        public static async Task<Bags> GetBags(BagFilter filter, IncludeEntitiesFilter includes)
        {
            string uriSuffix = "bags/GetBags";

            // Filter and includes are wrapped in one request envelope so both travel in a single
            // POST body.
            var apiMessageRequest = new ApiMessageRequest<BagFilter>
            {
                Filter = filter,
                Includes = includes
            };

            return await PostDataAsync<Bags>(uriSuffix, apiMessageRequest);
        }

        public static async Task<string> GetNextBagTagNumber(string carrierCode)
        {
            return await GetDataAsync<string>(string.Format("bags/getnextbagtagno?carrierCode={0}", carrierCode));
        }

        public static async Task<Guid> FindOnFlight(Guid flightID, byte flightSegmentNo, string bagNo)
        {
            // The service answers with a nullable Guid and the cast unwraps it, so a null result
            // raises InvalidOperationException instead of returning Guid.Empty.
            return (Guid)await GetDataAsync<Guid?>(string.Format("bags/findonflight?flightID={0}&flightSegmentNo={1}&bagNo={2}", flightID, flightSegmentNo, bagNo));
        }

        public static async Task<Passengers> AddBags(Passengers passengers, CheckInType checkInType)
        {
            // The check-in type travels with the passengers in one request object; RemoveBags
            // needs no such wrapper and posts the passengers as they are.
            AddBagsRequest addBagsRequest = new AddBagsRequest()
            {
                Passengers = passengers,
                CheckInType = checkInType
            };

            return await PostDataAsync<Passengers>("bags/AddBags", addBagsRequest);
        }

        public static async Task<Passengers> RemoveBags(Passengers passengers)
        {
            return await PostDataAsync<Passengers>("bags/RemoveBags", passengers);
        }

        public static async Task<Bag> SaveBag(Bag bag)
        {
            // The argument is replaced by the service's response, so any fields set by the server
            // come back to the caller.
            bag = await PostDataAsync<Bag>("bags/SaveBag", bag);

            return bag;
        }

        public static async Task<Bags> SaveBags(Bags bags)
        {
            bags = await PostDataAsync<Bags>("bags/SaveBags", bags);

            return bags;
        }

        public static async Task<bool> SaveBagDeletedStatus(Guid flightSegmentID, Guid bagID, bool isDeleted)
        {
            // The values travel in the query string; the body is only an empty string.
            return await PostDataAsync<bool>(string.Format("bags/SaveBagDeletedStatus?flightSegmentID={0}&bagID={1}&isDeleted={2}",
                flightSegmentID, bagID, isDeleted), string.Empty);
        }

        public static async Task<bool> DeleteBag(Guid bagID, Guid flightID)
        {
            // Sent as an HTTP DELETE with no body.
            return await DeleteDataAsync<bool>(string.Format("bags?bagID={0}&flightID={1}", bagID, flightID));
        }
    }
}
