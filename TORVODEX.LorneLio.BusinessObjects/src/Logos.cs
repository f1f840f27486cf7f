/*
 * Lists carrier logos; HasCarrierLogo reports whether any logo's CarrierCode equals the given code
 * by exact, case-sensitive string comparison.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Logos : BaseObjectList<Logo>
    {
		#region Constructors
		public Logos() { }
        #endregion

        #region Public Methods
        public bool HasCarrierLogo(String carrierCode)
        {
            return this.Any(x => x.CarrierCode == carrierCode);
        }
        #endregion
    }
}
