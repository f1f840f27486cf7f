/*
 * Message priorities: NotSet is 0, Low is 1 and High is 2, so High has the larger value.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum MessagePriority
{
	[EnumDescription("")]
	NotSet = 0,

	[EnumDescription("Low")]
	Low = 1,

	[EnumDescription("High")]
	High = 2
}
