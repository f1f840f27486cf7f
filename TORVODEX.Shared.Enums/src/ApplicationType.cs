/*
 * Kinds of client application; WindowsService sits at 100, apart from the run numbered 1 to 8.
 */
namespace TORVODEX.Shared.Enums
{
    public enum ApplicationType
    {
        NotSet = 0,
        Desktop = 1,
        Mobile = 2,
        Web = 3,
        SupportPortal = 4,
        Kiosk = 5,
        WebCheckIn = 6,
        TourOperatorPortal = 7,
        Dashboard = 8,
        WindowsService = 100
    }
}
