/*
 * Flight milestones declared over int with explicit values 0 to 12; pax and crew variants
 * alternate from 4 to 9.
 */
namespace TORVODEX.LorneLio.Enums;

public enum FlightMilestoneType : int
{
	NotSet = 0,
	FlightCreated = 1,
	PnlImported = 2,
	AdlImported = 3,
	PaxBatchPreVet = 4,
	CrewBatchPreVet = 5,
	PaxPreDepartureCloseOut = 6,
	CrewPreDepartureCloseOut = 7,
	PaxPostDepartureCloseOut = 8,
	CrewPostDepartureCloseOut = 9,
	FlightClosed = 10,
	Workflow = 11,
	Other = 12
}
