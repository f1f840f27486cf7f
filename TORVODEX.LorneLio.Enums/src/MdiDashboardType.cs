/*
 * Byte-backed dashboard kinds; FlightSchedule through BaggageReconciliation take the implicit
 * values 1 to 6.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum MdiDashboardType : byte
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("Flight Schedule")]
	FlightSchedule,

	[EnumDescription("Wallboard")]
	Wallboard,

	[EnumDescription("Airport Dashboard")]
	AirportDashboard,

	[EnumDescription("Flight Dashboard")]
	FlightDashboard,

	[EnumDescription("Timeline")]
	Timeline,

	[EnumDescription("Baggage Reconciliation")]
	BaggageReconciliation,

	/// <summary>
	/// BackgroundImage jumps to 100, so 7 to 99 are unnamed.
	/// </summary>
	[EnumDescription("Background Image")]
	BackgroundImage = 100
}
