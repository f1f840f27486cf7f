/*
 * A serializable list of Carrier objects with an add helper and a projection of their primary
 * codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class Carriers : BaseObjectList<Carrier>
    {
        public Carriers()
            : base()
        {
        }

        public void AddCarrier(Carrier carrier)
        {
            base.Add(carrier);
        }

        public List<string> GetCarrierCodes()
        {
            // Returns Code in list order, keeping duplicates and empty codes; an empty list gives
            // an empty result.
            return this.Select(x => x.Code).ToList();
        }
    }
}
