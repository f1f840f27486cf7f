/*
 * Error codes grouped by range: 0 to 3 are general, 100 to 106 concern flights and 200 to 219
 * concern passengers.
 */
namespace TORVODEX.LorneLio.Enums;

public enum ErrorCode
{
	None = 0,

	Generic = 1,

	Validation = 2,

	Unknown = 3,

	FlightNotFound = 100,
	FlightNotOpenForCheckIn = 101,
	FlightClosed = 102,
	WebCheckInClosed = 103,
	MobileCheckInClosed = 104,
	KioskCheckInClosed = 105,
	MissingAircraft = 106,

	/// <summary>
	/// Passenger codes run from 200 through 219 without gaps, so the next free value in this block
	/// is 220.
	/// </summary>
	PassengerNotFound = 200,
	PnrNotFound = 201,
	MultiplePnrsFound = 202,
	NoShowPasseger = 203,
	IncompleteApiData = 204,
	MissingTicketNo = 205,
	InvalidSeatAssignment = 206,
	MissingSeatAssignment = 207,
	DuplicateSeatAssignment = 208,
	ProhibitiveSpecialServiceRequest = 209,
	ProhibitivePassengerRemark = 210,
	UnpaidAncillaries = 211,
	ProhibitiveHealthCheckVerificationStatus = 212,
	ProhibitiveHealthCheckAttestationStatus = 213,
	ProhibitiveWatchlistStatus = 214,
	ProhibitiveTravelDocumentVerificationStatus = 215,
	SelecteePassenger = 216,
	BlacklistPassenger = 217,
	DeniedBoardingStatus = 218,
	NonRevenuePassenger = 219
}
