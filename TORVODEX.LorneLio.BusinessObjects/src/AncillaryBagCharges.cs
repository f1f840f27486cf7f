/*
 * Holds bag charges with lookup by ID and lists of the distinct charge and category IDs.
 * ChargeCategoryIDs lists the categories the charges refer to, and SetChargeCategories links each
 * charge to the category with its CategoryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class AncillaryBagCharges : BaseObjectList<AncillaryBagCharge>
	{
		public AncillaryBagCharges()
			: base()
		{}

		public void AddBagCharge(AncillaryBagCharge bagCharge)
		{
			// Unlike Airports.AddAirport, nothing checks for duplicates, so the same ID can be
			// added twice.
			this.Add(bagCharge);
		}
		public AncillaryBagCharge GetBagChargeByID(Guid bagChargeID)
		{
			return this.SingleOrNull(x => x.ID == bagChargeID);
		}

		public List<Guid> BagChargeIDs
		{
			get
			{
				return this.Select(x => x.ID).Distinct().ToList();
			}
		}
		public List<Guid> ChargeCategoryIDs
		{
			get
			{
				// Distinct removes repeats: three charges in two categories give two IDs, and
				// Guid.Empty appears if any charge has no category.
				return this.Select(x => x.CategoryID).Distinct().ToList();
			}
		}
		public void SetChargeCategories(AncillaryChargeCategories chargeCategories)
		{
			// A null or empty category list leaves every charge's existing Category unchanged.
			if (chargeCategories != null && chargeCategories.Count > 0)
			{
				foreach (AncillaryBagCharge bagCharge in this)
				{
					bagCharge.Category = chargeCategories.SingleOrNull(x => x.ID.Equals(bagCharge.CategoryID));
				}
			}
		}
	}
}
