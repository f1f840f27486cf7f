/*
 * Holds a list of kiosks and finds one by site and device name.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Kiosks : BaseObjectList<Kiosk>
    {
        #region Constructor

        public Kiosks()
        {
        }

        #endregion Constructor

        #region Core Methods

        /// <summary>
        /// Appends without checking for an existing kiosk with the same site and device name.
        /// </summary>
        public void AddKiosk(Kiosk kiosk)
        {
            this.Add(kiosk);
        }

        public Kiosk GetKioskForLocation(Guid siteID, string deviceName)
        {
            // Site ID must match exactly, while the device name ignores case. Returns the first
            // match, or null if none; when two kiosks share a site and name, the one added earlier
            // is returned.
            return this.FirstOrDefault(x => x.SiteID == siteID && x.DeviceName.Equals(deviceName, StringComparison.OrdinalIgnoreCase));
        }

        #endregion Core Methods
    }
}
