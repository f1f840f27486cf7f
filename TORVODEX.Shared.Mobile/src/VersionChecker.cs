/*
 * Decides whether the app is up to date by comparing its version string with the web server's, and
 * treats a missing mobile user as invalid web-service credentials.
 */
using System;

namespace TORVODEX.Shared.Mobile
{
    public class VersionChecker
    {
        public VersionChecker()
        {
        }

        public bool AreWebServiceCredentialsInvalid(object mobileUser)
        {
            // Only null counts as invalid; any non-null object passes.
            return mobileUser == null;
        }

        /// <summary>
        /// Current when the local version is equal to or newer than the server's. "1.2" against
        /// "1.10" compares 2 with 10 and is not current, and "1.2" against "1.2.0" is also not
        /// current, because an absent part ranks below 0. Null or malformed input throws from the
        /// Version constructor.
        /// </summary>
        public static bool IsVersionCurrent(string currentVersion, string webServerVersion)
        {
            bool isVersionCurrent = false;

            Version currentVersionNo = new Version(currentVersion);
            Version webServerVersionNo = new Version(webServerVersion);

            if (currentVersionNo.CompareTo(webServerVersionNo) < 0)
            {
                isVersionCurrent = false;
            }
            else
            {
                isVersionCurrent = true;
            }

            return isVersionCurrent;
        }

    }
}
