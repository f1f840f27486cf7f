/*
 * Gets the loads for one aircraft, keyed by tail number, from the BRS client and hands the result
 * to the aircraft load mapper for conversion into a view model.
 */
using System;
using System.Threading.Tasks;
using vm = TORVODEX.BaggageReconciliation.ViewModels;
using InternalServiceDTO = TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.InternalServiceClients.REST.BRS;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.ObjectMapper;

namespace TORVODEX.BaggageReconciliation.BusinessLayer
{
    public class AircraftService
    {
        /// <summary>
        /// The tail number goes to the client unchanged, so any validation of it happens outside
        /// this method.
        /// </summary>
        public static async Task<vm.AircraftLoads> GetAircraftLoads(string tailNo)
        {
            var aircraftLoadsDto = await BrsClient.GetAircraftLoads(tailNo);

            return AircraftLoadMapper.MapAircraftLoadsDTOtoVM(aircraftLoadsDto);
        }
    }
}
