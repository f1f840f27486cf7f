/*
 * Gets bag containers from the BRS client, either one container by its own ID or all containers
 * for a flight, and converts each result into view models through the bag container mapper.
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
    public class BagContainerService
    {
        /// <summary>
        /// The lookup key is the container's own ID.
        /// </summary>
        public static async Task<vm.BagContainer> GetBagContainer(Guid bagContainerID)
        {
            var bagContainerDTO = await BrsClient.GetBagContainer(bagContainerID);

            return BagContainerMapper.MapBagContainerDTOtoVM(bagContainerDTO);
        }

        /// <summary>
        /// The lookup key is the flight ID, not a container ID, and the mapper turns the returned
        /// set into a collection view model.
        /// </summary>
        public static async Task<vm.BagContainers> GetBagContainers(Guid flightID)
        {
            var bagContainersDTO = await BrsClient.GetBagContainers(flightID);

            return BagContainerMapper.MapBagContainersDTOtoVM(bagContainersDTO);
        }
    }
}
