/*
 * Holds a set of SsrCode objects and filters it by code, active flag, category code or PSM flag;
 * code and category matches ignore case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class SsrCodes : BaseObjectList<SsrCode>
    {
        public SsrCodes() : base() { }

        public void AddSsrCode(SsrCode ssrCode)
        {
            // Null items and items the base Contains already reports are skipped.
            if (ssrCode != null && !Contains(ssrCode))
            {
                Add(ssrCode);
            }
        }

        public bool HasSsrCode(string ssrCode)
        {
            return this.Any(x => x.Code.Equals(ssrCode, StringComparison.OrdinalIgnoreCase));
        }

        public SsrCode GetSsrByCode(string ssrCode)
        {
            return this.SingleOrNull(x => x.Code.Equals(ssrCode, StringComparison.OrdinalIgnoreCase));
        }

        public SsrCodes GetActiveSsrs()
        {
            return this.Where(x => x.IsActive).ToObjectList<SsrCode, SsrCodes>();
        }

        public SsrCodes GetSsrsByCategory(string categoryCode)
        {
            // Codes whose Category object is not attached are left out, even if CategoryID is set.
            return this.Where(x => x.Category != null && x.Category.Code.Equals(categoryCode, StringComparison.OrdinalIgnoreCase)).ToObjectList<SsrCode, SsrCodes>();
        }

        public List<string> GetIataPsmSsrCodes()
        {
            // Returns the Code strings as stored, in list order, without removing duplicates.
            return this.Where(x => x.IncludeInPSM).Select(x => x.Code).ToList();
        }
    }
}
