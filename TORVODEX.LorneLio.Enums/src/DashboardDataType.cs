/*
 * Names the dashboard data kinds, with implicit values All=0, TotalCounts=1 and Flights=2.
 */
namespace TORVODEX.LorneLio.Enums;

public enum DashboardDataType
{
	All,
	TotalCounts,
	Flights
}
