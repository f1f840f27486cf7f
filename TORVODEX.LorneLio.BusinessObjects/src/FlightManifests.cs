/*
 * Typed list of FlightManifest objects that adds nothing beyond its base list class and a
 * parameterless constructor.
 */
using System;
using System.Xml.Serialization;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class FlightManifests : BaseObjectList<FlightManifest>
    {
        #region Constructors
        public FlightManifests()
            : base()
        {
        }
        #endregion Constructors
     }
}
