/*
 * Maps bag container DTOs to view-model containers one to one: MapBagContainersDTOtoVM loops over
 * the collection and delegates each item to MapBagContainerDTOtoVM.
 */
using TORVODEX.BaggageReconciliation.ViewModels;
using System;

namespace TORVODEX.BaggageReconciliation.ObjectMapper
{
    public class BagContainerMapper
    {
        /// <summary>
        /// The input collection must be non-null, and the output keeps its order.
        /// </summary>
        public static BagContainers MapBagContainersDTOtoVM(LorneLio.DTOs.BRS.BagContainers bagContainersDTO)
        {
            BagContainers bagContainersVM = new BagContainers();
            foreach (var bagContainerDTO in bagContainersDTO)
            {
                bagContainersVM.Add(MapBagContainerDTOtoVM(bagContainerDTO));
            }
            return bagContainersVM;
        }

        public static BagContainer MapBagContainerDTOtoVM(LorneLio.DTOs.BRS.BagContainer bagContainerDTO)
        {
            BagContainer bagContainerVM = new BagContainer();
            bagContainerVM.ID = bagContainerDTO.ID;
            bagContainerVM.FlightSegmentID = bagContainerDTO.FlightSegmentID;
            bagContainerVM.Type = bagContainerDTO.Type;
            bagContainerVM.Number = bagContainerDTO.Number;
            bagContainerVM.IsPriority = bagContainerDTO.IsPriority;
            // A container with no BagLoad reports 0 bags and 0 weight rather than failing, so an
            // empty container and a missing load look the same to the view.
            bagContainerVM.BagsCount = bagContainerDTO.BagLoad != null ? bagContainerDTO.BagLoad.BagsCount : 0;
            bagContainerVM.BagsWeight = bagContainerDTO.BagLoad != null ? bagContainerDTO.BagLoad.BagsWeight : 0;
            return bagContainerVM;
        }
    }
}
