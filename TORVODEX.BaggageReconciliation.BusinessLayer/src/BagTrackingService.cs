/*
 * Reads and updates bag tracking for a flight through the BRS client. Both methods return a bag
 * reconciliation view model built by the same mapper, so after a tracking save the caller gets the
 * flight's reconciliation state as the client reports it.
 */
using System;
using System.Threading.Tasks;
using vm = TORVODEX.BaggageReconciliation.ViewModels;
using StaticBaggageTracking = TORVODEX.LorneLio.DTOs.BRS;
using StaticBaggageLocation = TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.InternalServiceClients.REST.BRS;
using TORVODEX.BaggageReconciliation.ObjectMapper;

namespace TORVODEX.BaggageReconciliation.BusinessLayer
{
    public class BagTrackingService
    {
        /// <summary>
        /// The includeBags flag is passed on to the client to choose whether bag detail comes back.
        /// The arrival airport is passed through as given.
        /// </summary>
        public static async Task<vm.BagReconciliation> GetBaggageReconciliationDetailsForFlight(Guid flightID, string arrivalAirport, bool includeBags)
        {
            var bagReconciliation = await BrsClient.GetBaggageReconciliationDetailsForFlight(flightID, arrivalAirport, includeBags);

            return BagTrackingMapper.MapBagReconciliationDTOtoVM(bagReconciliation);
        }

        /// <summary>
        /// Maps the view model to a DTO before the call. The override flag goes through unchanged
        /// so the client can skip location validation.
        /// </summary>
        public static async Task<vm.BagReconciliation> SaveBagTracking(vm.BagTracking bagTrackingVM, bool isOverrideLocationValidation)
        {
            var bagTrackingDTO = BagTrackingMapper.MapBagTrackingVMtoDTO(bagTrackingVM);
            var bagReconciliation = await BrsClient.SaveBagTracking(bagTrackingDTO, isOverrideLocationValidation);

            return BagTrackingMapper.MapBagReconciliationDTOtoVM(bagReconciliation);
        }
    }
}
