/*
 * Holds a list of DelayCode objects and builds a per-carrier view in which carrier-specific codes
 * take the place of shared ones with the same Code.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Summary description for DelayCodes.
    /// </summary>
    [Serializable()]
	public class DelayCodes : BaseObjectList<DelayCode>
    {
		#region Constructors

        public DelayCodes() : base()
		{
		}
		#endregion

		#region Framework Properties

		#endregion

        #region Methods

        public DelayCodes GetCarrierDelayCodes(string carrierCode)
        {
            DelayCodes carrierDelayCodes = new DelayCodes();
            // Carrier codes are compared case-sensitively here, unlike the carrier match in
            // Customers.
            carrierDelayCodes = this.Where(x => x.CarrierCode == carrierCode).ToObjectList<DelayCode, DelayCodes>();
            // Shared entries are added only for codes the carrier does not already have, and that
            // code comparison is also case-sensitive.
            carrierDelayCodes.AddRange(this.Where(x => ((string.IsNullOrEmpty(x.CarrierCode)) && (!(carrierDelayCodes.Any(y => x.Code == y.Code))))).ToObjectList<DelayCode, DelayCodes>());

            return carrierDelayCodes;
        }
        #endregion
    }
}
