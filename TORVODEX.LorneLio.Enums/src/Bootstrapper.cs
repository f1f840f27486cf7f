/*
 * Holds process-wide static application and check-in types. Initialize sets both, and until then
 * CheckInType is NotSet (0).
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public class Bootstrapper
    {
        public static TORVODEX.Shared.Enums.ApplicationType ApplicationType { get; set; }
        public static CheckInType CheckInType { get; set; }

        /// <summary>
        /// The public setters also allow either value to be changed alone.
        /// </summary>
        public static void Initialize(TORVODEX.Shared.Enums.ApplicationType applicationType, CheckInType checkinType)
        {
            Bootstrapper.ApplicationType = applicationType;
            Bootstrapper.CheckInType = checkinType;
        }
    }
}
