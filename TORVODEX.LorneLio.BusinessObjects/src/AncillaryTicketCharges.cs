/*
 * Holds a list of ancillary ticket charges with lookups by charge ID and helpers that read IDs out
 * of the list. SetChargeCategories fills each charge's Category from a separate category
 * collection by matching the charge's CategoryID to the category's ID, so callers can load charges
 * and categories apart and join them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AncillaryTicketCharges : BaseObjectList<AncillaryTicketCharge>
    {
        #region Constructors

        public AncillaryTicketCharges()
            : base()
        {
        }

        #endregion // Constructors

        #region Class Methods

        public void AddTicketCharge(AncillaryTicketCharge ticketCharge)
        {
            this.Add(ticketCharge);
        }

        public AncillaryTicketCharge GetTicketChargeByID(Guid ticketChargeID)
        {
            return this.SingleOrNull(x => x.ID == ticketChargeID);
        }

        public List<Guid> TicketChargeIDs
        {
            // Builds a new list on each call, and Distinct drops repeated IDs.
            get => this.Select(x => x.ID).Distinct().ToList();
        }

        public List<Guid> ChargeCategoryIDs
        {
            get => this.Select(x => x.CategoryID).Distinct().ToList();
        }

        public void SetChargeCategories(AncillaryChargeCategories chargeCategories)
        {
            // A null or empty category list leaves every existing Category as it was rather than
            // clearing it.
            if ((chargeCategories != null) && (chargeCategories.Count > 0))
            {
                foreach (var ticketCharge in this)
                {
                    ticketCharge.Category = chargeCategories.SingleOrNull(x => x.ID.Equals(ticketCharge.CategoryID));
                }
            }
        }

        #endregion // Class Methods
    }
}
