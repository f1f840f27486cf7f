/*
 * Flight states; NotSet is -1, so default(FlightStatus) is Scheduled rather than NotSet.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FlightStatus
{
	[EnumIgnore]
	NotSet = -1,

	Scheduled = 0,
	Active = 1,
	Closed = 2,
	Archived = 3,
	Normal = 4
}
