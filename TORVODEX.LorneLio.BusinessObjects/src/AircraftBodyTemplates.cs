/*
 * Typed list of AircraftBodyTemplate objects that adds nothing beyond BaseObjectList.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftBodyTemplates : BaseObjectList<AircraftBodyTemplate>
    {
        #region Constructor
        public AircraftBodyTemplates()
        {
        }
        #endregion
    }
}
