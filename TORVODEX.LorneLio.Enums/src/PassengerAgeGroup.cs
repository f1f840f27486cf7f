/*
 * Only 2 and 12 are named, so the default value 0 matches no member.
 */
namespace TORVODEX.LorneLio.Enums;

public enum PassengerAgeGroup
{
	Child = 2,
	Adult = 12
}
