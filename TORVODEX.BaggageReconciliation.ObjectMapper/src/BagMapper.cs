/*
 * Maps bags in both directions between the service DTOs and the view models. Each collection
 * method loops over its input and delegates each element to the single-item mapper. The two
 * directions treat null differently: inbound, a null list or bag becomes an empty object, while
 * outbound a null list becomes an empty DTO list but a null bag becomes null.
 */
using TORVODEX.BaggageReconciliation.ViewModels;
using System;

namespace TORVODEX.BaggageReconciliation.ObjectMapper
{
    public class BagMapper
    {
        public static Bags MapBagsDTOtoVM(LorneLio.DTOs.BRS.Bags bagsDTO)
        {

            if (bagsDTO == null)
                return new Bags();

            Bags bagsVM = new Bags();
            foreach (var bagDTO in bagsDTO)
            {
                bagsVM.Add(MapBagDTOtoVM(bagDTO));
            }
            return bagsVM;
        }

        public static Bag MapBagDTOtoVM(LorneLio.DTOs.BRS.Bag bagDTO)
        {
            // Returning an empty Bag rather than null means callers such as the reconciliation
            // mapper always get an object for LastScannedBag.
            if (bagDTO == null)
                return new Bag();

            return new Bag()
            {
                ID = bagDTO.ID,
                OwnerID = bagDTO.OwnerID,
                OwnerType = bagDTO.OwnerType,
                LastName = bagDTO.LastName,
                FirstName = bagDTO.FirstName,
                SeqNo = bagDTO.SeqNo,
                BagNo = bagDTO.BagNo,
                Type = bagDTO.Type,
                Weight = bagDTO.Weight,
                IsHeavy = bagDTO.IsHeavy,
                IsOversized = bagDTO.IsOversized,
                IsPrinted = bagDTO.IsPrinted,
                IsGateCheck = bagDTO.IsGateCheck,
                IsActivated = bagDTO.IsActivated,
                LastTrackingActivity = bagDTO.LastTrackingActivity,
                LastTrackingLocation = bagDTO.LastTrackingLocation,
                LastTrackingSubLocation = bagDTO.LastTrackingSubLocation,
                LastTrackingTimestampUTC = bagDTO.LastTrackingTimestampUTC,
                Remarks = bagDTO.Remarks
            };
        }

        public static LorneLio.DTOs.Bags MapBagsVMtoDTO(ViewModels.Bags bagsVM)
        {
            if (bagsVM == null)
                return new LorneLio.DTOs.Bags();

            LorneLio.DTOs.Bags bagsDTO = new LorneLio.DTOs.Bags();
            foreach (var bagVM in bagsVM)
            {
                // Because MapBagVMtoDTO returns null for a null element, a view-model list holding
                // nulls yields a DTO list holding nulls at the same positions.
                bagsDTO.Add(MapBagVMtoDTO(bagVM));
            }
            return bagsDTO;
        }

        public static LorneLio.DTOs.Bag MapBagVMtoDTO(ViewModels.Bag bagVM)
        {
            if (bagVM == null)
                return null;

            // Outbound DTOs are of the LorneLio.DTOs.Bag type, not the BRS one. SeqNo, Type and
            // the LastTracking fields are not copied, so a round trip drops them.
            return new LorneLio.DTOs.Bag()
            {
                ID = bagVM.ID,
                OwnerID = bagVM.OwnerID,
                OwnerType = bagVM.OwnerType,
                LastName = bagVM.LastName,
                FirstName = bagVM.FirstName,
                BagNo = bagVM.BagNo,
                Weight = bagVM.Weight,
                IsHeavy = bagVM.IsHeavy,
                IsOversized = bagVM.IsOversized,
                IsPrinted = bagVM.IsPrinted,
                IsGateCheck = bagVM.IsGateCheck,
                IsActivated = bagVM.IsActivated,
                Remarks = bagVM.Remarks
            };
        }
    }
}
