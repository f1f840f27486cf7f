/*
 * PNR progress states numbered 0 to 5, with NotSent as the default.
 */
namespace TORVODEX.LorneLio.Enums;

public enum FlightPnrStatus
{
	NotSent = 0,
	InProgress = 1,
	Complete = 2,
	Error = 3,
	NotApplicable = 4,
	Partial = 5
}
