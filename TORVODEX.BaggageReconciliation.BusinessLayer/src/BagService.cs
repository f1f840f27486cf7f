/*
 * Wraps the BRS client's bag operations for the view layer. It turns the view filter into the
 * service filter for queries, prepares a single bag for saving as a rush bag on a flight segment,
 * and passes tag-number requests through. In each case the view models are converted to and from
 * DTOs with the bag mapper, so the client only ever sees DTOs.
 */
using System;
using System.Threading.Tasks;
using vm = TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;
using TORVODEX.BaggageReconciliation.ObjectMapper;
using StaticBaggageTracking = TORVODEX.LorneLio.DTOs.BRS;
using StaticBaggageLocation = TORVODEX.LorneLio.DTOs.BRS;
using TORVODEX.LorneLio.InternalServiceClients.REST.BRS;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.BaggageReconciliation.BusinessLayer
{
    public class BagService
    {

        public static async Task<vm.Bags> GetBags(vm.BagFilter filter)
        {
            // Each filter field is copied one for one, except that an empty BagNo becomes null.
            var bagsDTO = await BrsClient.GetBags(new TORVODEX.LorneLio.Filters.BagFilter
                                                          {
                                                              FlightID = filter.FlightID,
                                                              BagID = filter.BagID,
                                                              BagNo = !string.IsNullOrEmpty(filter.BagNo) ? filter.BagNo : null,
                                                              OwnerType = filter.OwnerType,
                                                              IsDeleted = filter.IsDeleted,
                                                              TrackingStatus = filter.TrackingStatus,
                                                              TrackingActivity = filter.TrackingActivity,
                                                              HasTrackingActivity = filter.HasTrackingActivity,
                                                              LastTrackingActivity = filter.LastTrackingActivity
                                                          });

            return BagMapper.MapBagsDTOtoVM(bagsDTO);
        }

        /// <summary>
        /// Changes the caller's bag in place, because the normalized Remarks are written back onto
        /// bagVM before mapping.
        /// </summary>
        public static async Task<vm.Bags> SaveBag(vm.Bag bagVM, Guid flightSegmentID)
        {
            if (!string.IsNullOrEmpty(bagVM.Remarks))
            {
                bagVM.Remarks = bagVM.Remarks.ReplaceNewLineCharacters();
            }

            // The single bag is wrapped in a one-item Bags list because the save request carries a
            // collection tied to one flight segment.
            var bagDTO = new LorneLio.DTOs.SaveBagsRequest
                {
                    Bags = BagMapper.MapBagsVMtoDTO(new vm.Bags { bagVM }),
                    FlightSegmentID = flightSegmentID
                };

            // Returns the bags that the service sends back, mapped into view models, instead of
            // the bag that was passed in.
            var savedBagsVM = BagMapper.MapBagsDTOtoVM(await BrsClient.SaveRushBags(bagDTO));
            return savedBagsVM;
        }

        /// <summary>
        /// Passes the carrier code straight to the client and returns its tag number unchanged.
        /// </summary>
        public static async Task<string> GetNextBagTagNumber(string carrierCode) {
            return await BrsClient.GetNextBagTagNumber(carrierCode);
        }
    }
}
