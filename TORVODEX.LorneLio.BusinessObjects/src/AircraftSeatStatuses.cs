/*
 * Looks up display colours for a seat status in a list of AircraftSeatStatus entries, returning
 * the colour of the first entry with that status.
 */
using System;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable()]
    public class AircraftSeatStatuses: BaseObjectList<AircraftSeatStatus>
    {
        #region Public Methods
        public AircraftSeatStatuses() { }

        /// <summary>
        /// An empty list yields an empty string. When no entry has the status, FirstOrDefault
        /// returns null, reading BackColor from it throws, and the catch returns the fixed fallback
        /// colour. GetForeColorBySeatStatus works the same way with its own fallback.
        /// </summary>
        public string GetBackColorBySeatStatus(Enums.AircraftSeatStatus status)
        {
            string result = string.Empty;
            try
            {
                if (this.Count > 0)
                {
                    result = this.FirstOrDefault(x => x.Status.Equals(status)).BackColor;
                }
            }
            catch (Exception)
            {
                result = "#ffffff";
            }
            return result;
        }

        public string GetForeColorBySeatStatus(Enums.AircraftSeatStatus status)
        {
            string result = string.Empty;
            try
            {
                if (this.Count > 0)
                {
                    result = this.FirstOrDefault(x => x.Status.Equals(status)).ForeColor;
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
