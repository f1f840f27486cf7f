/*
 * Looks up the display colors for a blocked-seat status in a list of AircraftBlockedSeatStatus
 * entries, using the first entry whose Status matches.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftBlockedSeatStatuses : BaseObjectList<AircraftBlockedSeatStatus>
    {
        #region Constructor
        public AircraftBlockedSeatStatuses()
        {
        }
        #endregion

        #region Methods
        public string GetBackColorBySeatStatus(Enums.AircraftBlockedSeatStatus status)
        {
            string color = string.Empty;
            try
            {
                // When the list is empty, this branch is skipped and string.Empty is returned
                // rather than the fallback color.
                if (Count > 0)
                {
                    // When no entry matches, FirstOrDefault yields null and reading BackColor
                    // throws, so the catch returns "#ffffff"; the foreground lookup below falls
                    // back to "#000000" the same way.
                    color = this.FirstOrDefault(x => x.Status.Equals(status)).BackColor;
                }
            }
            catch (Exception)
            {
                color = "#ffffff";
            }

            return color;
        }

        public string GetForeColorBySeatStatus(Enums.AircraftBlockedSeatStatus status)
        {
            string color = string.Empty;
            try
            {
                if (Count > 0)
                {
                    color = this.FirstOrDefault(x => x.Status.Equals(status)).ForeColor;
                }
            }
            catch (Exception)
            {
                color = "#000000";
            }

            return color;
        }
        #endregion
    }
}
