/*
 * Byte formats; text, binary and xml keep lower-case names at 0 to 2.
 */
namespace TORVODEX.LorneLio.Enums;

public enum MqMessageFormat : byte
{
	text,
	binary,
	xml,
	MqEmpty = 3,
	None = 4
}
