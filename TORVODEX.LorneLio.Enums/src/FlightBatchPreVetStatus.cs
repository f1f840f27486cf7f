/*
 * Pre-vet progress states; the names and values match FlightCloseOutStatus and FlightPnrStatus
 * exactly.
 */
namespace TORVODEX.LorneLio.Enums;

public enum FlightBatchPreVetStatus
{
	NotSent = 0,
	InProgress = 1,
	Complete = 2,
	Error = 3,
	NotApplicable = 4,
	Partial = 5
}
