/*
 * Document owner kinds: NotSet (0), Flight (1) or FlightSegment (2).
 */
namespace TORVODEX.LorneLio.Enums;

public enum DocumentOwnerType
{
	NotSet = 0,
	Flight = 1,
	FlightSegment = 2
}
