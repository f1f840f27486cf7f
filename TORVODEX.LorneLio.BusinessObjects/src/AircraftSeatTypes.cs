/*
 * Finds seat types by code in a list of AircraftSeatType entries and returns their colours.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class AircraftSeatTypes : BaseObjectList<AircraftSeatType>
    {
        #region Public Methods
        public AircraftSeatTypes() { }

        /// <summary>
        /// Code.Equals(code) is an ordinal, case-sensitive match, and all three lookups here use
        /// it.
        /// </summary>
        public AircraftSeatType GetAircraftSeatTypeByCode(string code)
        {
            return this.SingleOrNull(x => x.Code.Equals(code));
        }

        /// <summary>
        /// An empty list yields an empty string. A missing code makes FirstOrDefault return null,
        /// so reading BackColor throws and the catch supplies the fallback colour.
        /// GetForeColorBySeatTypeCode follows the same pattern.
        /// </summary>
        public string GetBackColorBySeatTypeCode(string code)
        {
            string result = string.Empty;
            try
            {
                if (this.Count > 0)
                {
                    result = this.FirstOrDefault(x => x.Code.Equals(code)).BackColor;
                }
            }
            catch (Exception)
            {
                result = "#ffffff";
            }
            return result;
        }

        public string GetForeColorBySeatTypeCode(string code)
        {
            string result = string.Empty;
            try
            {
                if (this.Count > 0)
                {
                    result = this.FirstOrDefault(x => x.Code.Equals(code)).ForeColor;
                }
            }
            catch (Exception)
            {
                result = "#000000";
            }
            return result;
        }
        #endregion
    }
}
