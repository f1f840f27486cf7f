/*
 * Close-out progress states; Partial is 5, placed after NotApplicable rather than next to
 * Complete.
 */
namespace TORVODEX.LorneLio.Enums;

public enum FlightCloseOutStatus
{
	NotSent = 0,
	InProgress = 1,
	Complete = 2,
	Error = 3,
	NotApplicable = 4,
	Partial = 5
}
