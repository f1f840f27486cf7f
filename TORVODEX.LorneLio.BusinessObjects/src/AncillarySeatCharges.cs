/*
 * Holds a list of seat charges, with lookups by charge ID and by seat type ID, distinct ID lists
 * built from the items, and a step that links each charge to its category object by CategoryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AncillarySeatCharges : BaseObjectList<AncillarySeatCharge>
    {
        #region Constructors & Dispose

        public AncillarySeatCharges()
        { }
        #endregion

        /// <summary>
        /// AddSeatCharge
        /// </summary>
        /// <param name="seatCharge"></param>
        public void AddSeatCharge(AncillarySeatCharge seatCharge)
        {
            this.Add(seatCharge);
        }

        /// <summary>
        /// GetSeatChargeByID
        /// </summary>
        public AncillarySeatCharge GetSeatChargeByID(Guid seatChargeID)
        {
            return this.SingleOrNull(x => x.ID == seatChargeID);
        }

        /// <summary>
        /// GetSeatChargeBySeatTypeID
        /// </summary>
        public AncillarySeatCharge GetSeatChargeBySeatTypeID(Guid seatTypeID)
        {
            // When several charges share a seat type, FirstOrDefault returns the earliest in list
            // order; null when none match.
            return this.FirstOrDefault(x => x.AircraftSeatTypeID == seatTypeID);
        }

       
        /// <summary>
        /// SeatChargeIDs
        /// </summary>
        public List<Guid> SeatChargeIDs
        {
            // Builds a new list on every read, so changing the result does not change the
            // collection.
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        /// <summary>
        /// ChargeCategoryIDs
        /// </summary>
        public List<Guid> ChargeCategoryIDs
        {
            get { return this.Select(x => x.CategoryID).Distinct().ToList(); }
        }

        /// <summary>
        /// SetChargeCategories
        /// </summary>
        /// <param name="chargeCategories"></param>
        public void SetChargeCategories(AncillaryChargeCategories chargeCategories)
        {
            // A null or empty category list leaves every charge's existing Category untouched
            // rather than clearing it.
            if (chargeCategories != null && chargeCategories.Count > 0)
            {
                foreach (AncillarySeatCharge seatCharge in this)
                {
                    // Overwrites Category on each charge with whatever SingleOrNull returns for
                    // its CategoryID.
                    seatCharge.Category = chargeCategories.SingleOrNull(x => x.ID.Equals(seatCharge.CategoryID));
                }
            }
        }
    }
}
