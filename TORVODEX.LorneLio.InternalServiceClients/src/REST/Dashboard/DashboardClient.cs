/*
 * Static client for the dashboard endpoints. It fetches airports and carriers with plain GETs, and
 * dashboard data and paged flights by posting a DashboardFilter.
 */
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.DTOs.Dashboard;
using TORVODEX.LorneLio.Filters;
using System.Threading.Tasks;

namespace TORVODEX.LorneLio.InternalServiceClients.REST.Dashboard
{
    public class DashboardClient : BaseClient
    {
        #region Public Called Methods to be Used by BOs
        public static async Task<Airports> GetAirports()
        {
            Airports airports = await GetDataAsync<Airports>("dashboard/GetAirports");

            return airports;
        }

        public static async Task<Carriers> GetCarriers()
        {
            Carriers carriers = await GetDataAsync<Carriers>("dashboard/GetCarriers");

            return carriers;
        }

        public static async Task<DashboardData> GetDashboardData(DashboardFilter filter)
        {
            // Both posts take the same DashboardFilter type. Any paging or narrowing must
            // therefore come from the filter, since no other argument is sent.
            DashboardData dashboardData = await PostDataAsync<DashboardData>("dashboard/GetDashboardData", filter);

            return dashboardData;
        }

        public static async Task<Flights> GetFlightsPaging(DashboardFilter filter)
        {
            Flights flights = await PostDataAsync<Flights>("dashboard/GetFlightsPaging", filter);

            return flights;
        }
        #endregion
    }
}
