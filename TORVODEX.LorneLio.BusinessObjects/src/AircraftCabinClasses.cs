/*
 * Typed list of AircraftCabinClass objects with no members of its own beyond BaseObjectList.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftCabinClasses : BaseObjectList<AircraftCabinClass>
    {
        #region Constructor
        public AircraftCabinClasses()
        {
        }
        #endregion
    }
}
