/*
 * Holds charge categories, with lookup by name or code that ignores case and a list of their
 * distinct IDs.
 */
using System;
using System.Linq;

using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class AncillaryChargeCategories : BaseObjectList<AncillaryChargeCategory>
	{
		public AncillaryChargeCategories()
			: base()
		{}

		public AncillaryChargeCategory GetCategoryByName(string categoryName)
		{
			// FirstOrDefault returns the first match in list order when names repeat, and null
			// when none match; static string.Equals also copes with a null name.
			return this.FirstOrDefault(x => string.Equals(x.CategoryName, categoryName,
				StringComparison.OrdinalIgnoreCase));
		}
		public AncillaryChargeCategory GetCategoryByCode(string categoryCode)
		{
			return this.FirstOrDefault(x => string.Equals(x.CategoryCode, categoryCode,
				StringComparison.OrdinalIgnoreCase));
		}

		public System.Collections.Generic.List<Guid> ChargeCategoryIDs
		{
			get
			{
				return this.Select(x => x.ID).Distinct().ToList();
			}
		}
	}
}
