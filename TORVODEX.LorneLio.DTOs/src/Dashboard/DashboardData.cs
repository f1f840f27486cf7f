/*
 * Declares DashboardData as an empty class holding no dashboard values.
 */
namespace TORVODEX.LorneLio.DTOs.Dashboard
{
    public class DashboardData
    {
    }
}
