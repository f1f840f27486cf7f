/*
 * Byte response codes whose values besides NotSet are explicit and non-consecutive: 3, 6 and 8.
 */
namespace TORVODEX.LorneLio.Enums;

public enum EdiAckresResponseCode : byte
{
	NotSet = 0,

	Success = 3,

	Partial = 6,

	Rejected = 8
}
