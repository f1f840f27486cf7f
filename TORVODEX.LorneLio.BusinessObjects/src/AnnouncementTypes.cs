/*
 * Filters a list of announcement types down to those a given carrier should see: first the
 * carrier's own types, then the shared types with no carrier code whose names the carrier has not
 * overridden.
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
    public class AnnouncementTypes : BaseObjectList<AnnouncementType>
    {
        #region Constructors

        public AnnouncementTypes()
            : base()
        {
        }

        #endregion // Constructors

        #region Class Methods

        public AnnouncementTypes GetCarrierAnnouncementTypes(String carrierCode)
        {
            AnnouncementTypes retValue = new AnnouncementTypes();
            retValue = this.Where(x => x.CarrierCode == carrierCode).ToObjectList<AnnouncementType, AnnouncementTypes>();
            // Names are compared case-sensitively against the carrier's own entries only, so
            // carrier "XX" with "Delay", plus shared "Delay" and "Gate", gives XX's Delay followed
            // by Gate.
            retValue.AddRange(this.Where(x => String.IsNullOrEmpty(x.CarrierCode) && !retValue.Any(y => x.Name == y.Name)).ToObjectList<AnnouncementType, AnnouncementTypes>());
            return retValue;
        }

        #endregion // Class Methods
    }
}
