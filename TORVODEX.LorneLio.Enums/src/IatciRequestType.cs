/*
 * IATCI request kinds; NotSet is -1, so the default value 0 is CheckIn rather than NotSet.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum IatciRequestType
{
	[EnumIgnore]
	NotSet = -1,

	[EnumDescription("Check-In Request")]
	CheckIn = 0,

	[EnumDescription("Offload Request")]
	Offload = 1,

	[EnumDescription("Update Request")]
	Update = 2,

	[EnumDescription("Remove Bag Request")]
	RemoveBag = 3
}
