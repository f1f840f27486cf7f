/*
 * Byte-backed queue choices for ACKRES responses, implicitly numbered 0 to 2.
 */
namespace TORVODEX.LorneLio.Enums;

public enum MqAckresResponseQueueType : byte
{
	SameAsRequest,
	HighPriority,
	LowPriority
}
