/*
 * Schedule import errors; System and InvalidFormat take the implicit values 1 and 2.
 */
namespace TORVODEX.LorneLio.Enums;

public enum FlightScheduleImportError
{
	None = 0,
	System,
	InvalidFormat
}
