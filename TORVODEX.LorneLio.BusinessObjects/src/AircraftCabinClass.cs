/*
 * Holds one cabin class as a code and a description. Both setters store FormatString's result
 * rather than the raw value and report the change through ChangeProperty, so a value read back can
 * differ from the one assigned.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using BO = TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftCabinClass : BaseObject
    {
        #region Attributes
        private string _code;
        private string _description;
        #endregion

        #region Constructor
        public AircraftCabinClass()
        {
            // Both fields start as empty strings rather than null.
            _code = string.Empty;
            _description = string.Empty;
        }
        #endregion

        #region Properties
        public String Code
        {
            get { return _code; }
            set { ChangeProperty(nameof(Code), ref _code, FormatString(value, true, 1)); }
        }

        public String Description
        {
            get { return _description; }
            set { ChangeProperty(nameof(Description), ref _description, FormatString(value, false, 50)); }
        }
        #endregion
    }
}
