/*
 * License module flags over uint with one bit per module, combined with bitwise OR, e.g.
 * ApisModule | CrewModule = 8 + 1024 = 1032.
 */
using System;

namespace TORVODEX.LorneLio.Enums;

[Flags]
public enum ModuleLicenseFlags : uint
{
	None = 0,
	MasterInstall = 1 << 0,
	HostedInstall = 1 << 1,
	TestDatabase = 1 << 2,
	ApisModule = 1 << 3,
	WatchlistVetting = 1 << 4,
	InteractiveVetting = 1 << 5,
	IDentiFlyModule = 1 << 6,
	DcsModule = 1 << 7,
	SeatingChart = 1 << 8,
	BoardingModule = 1 << 9,
	CrewModule = 1 << 10,
	KnownTravelersModule = 1 << 11,
	HealthCheckModule = 1 << 12,
	AncillaryModule = 1 << 13,
	BiometricsModule = 1 << 14,
	ProfilingModule = 1 << 15,
	OperationsModule = 1 << 16,
	BagTrackingModule = 1 << 17,
	BlacklistsModule = 1 << 18,
	TripBuilderModule = 1 << 19,
	ConciergeInstall = 1 << 20,
	EmployeeModule = 1 << 21,
	/// <summary>
	/// The highest bit used is 23, so the whole set is 0xFFFFFF.
	/// </summary>
	DashboardModule = 1 << 22,
	/// <summary>
	/// AIS is the last and highest flag, so a new module would take bit 24 and change the full-set
	/// value stated above.
	/// </summary>
	AIS = 1 << 23
}
