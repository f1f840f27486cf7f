/*
 * Device kinds; None is 3, so the default value 0 is Desktop.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum DeviceType
{
	[EnumDescription("Desktop")]
	Desktop,

	[EnumDescription("Kiosk")]
	Kiosk,

	[EnumDescription("Mobile")]
	Mobile,
	None = 3
}
