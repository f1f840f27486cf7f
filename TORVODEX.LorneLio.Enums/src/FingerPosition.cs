/*
 * Finger positions numbered thumb to little finger, right hand 1 to 5 and then left hand 6 to 10.
 * Each left finger is its right counterpart plus 5, e.g. LeftIndex 7 = RightIndex 2 + 5.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum FingerPosition
{
	[EnumIgnore]
	NotSet = 0,

	[EnumDescription("Right Thumb")]
	RightThumb = 1,

	[EnumDescription("Right Index Finger")]
	RightIndex = 2,

	[EnumDescription("Right Middle Finger")]
	RightMiddle = 3,

	[EnumDescription("Right Ring Finger")]
	RightRing = 4,

	[EnumDescription("Right Little Finger")]
	RightLittle = 5,

	[EnumDescription("Left Thumb")]
	LeftThumb = 6,

	[EnumDescription("Left Index Finger")]
	LeftIndex = 7,

	[EnumDescription("Left Middle Finger")]
	LeftMiddle = 8,

	[EnumDescription("Left Ring Finger")]
	LeftRing = 9,

	[EnumDescription("Left Little Finger")]
	LeftLittle = 10
}
