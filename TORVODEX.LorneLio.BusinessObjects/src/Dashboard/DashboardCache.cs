using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.LorneLio.BusinessObjects.Dashboard
{
    /// <summary>
    /// Temporary Business Object For Handling Data Loaded From Dashboard Database
    /// </summary>
    [Serializable]
    public class DashboardCache
    {
        /// <summary>
        /// Type Of Dashboard Data
        /// </summary>
        public DashboardDataType Type { get; set; }
        /// <summary>
        /// Name Of Database This Data Is From
        /// </summary>
        public string DatabaseName { get; set; } = string.Empty;
        /// <summary>
        /// Filter Applied On The Database
        /// </summary>
        public string Filter { get; set; } = string.Empty;
        /// <summary>
        /// Cache Content
        /// </summary>
        public DashboardData Data { get; set; }
        /// <summary>
        /// Cache Accessed Timestamp
        /// </summary>
        public DateTime? AccessedTimestampUTC { get; set; }
        /// <summary>
        /// Cache Updated Timestamp
        /// </summary>
        public DateTime? UpdatedTimestampUTC { get; set; }
        /// <summary>
        /// Set to True When Cache Is Loading Data From Database
        /// </summary>
        public bool IsLoading { get; set; }
        /// <summary>
        /// Cache Loading Timestamp
        /// </summary>
        public DateTime? LoadingTimestampUTC { get; set; }

        /// <summary>
        /// Check If The Cache Has Expired
        /// </summary>
        /// <param name="cacheExpiryMinutes">Time Period In Minutes</param>
        /// <returns>Cache Expiry Status</returns>
        public bool IsCacheExpired(int cacheExpiryMinutes)
        {
            // Zero minutes means caching is off, so the cache always counts as expired, whatever
            // the timestamps say.
            if (0 == cacheExpiryMinutes)
            {
                return true;
            }

            // A cache that has never been updated is treated as still fresh, not as expired.
            if (!UpdatedTimestampUTC.HasValue)
            {
                return false;
            }

            // Example: updated at 10:00 UTC with 15 minutes is expired only after 10:15 UTC, and
            // not at exactly 10:15.
            return DateTime.UtcNow > UpdatedTimestampUTC.Value.AddMinutes(cacheExpiryMinutes);
        }

    }

}
