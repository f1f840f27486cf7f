/*
 * Byte-backed EDI response kinds numbered 0 to 3, with None as the default.
 */
namespace TORVODEX.LorneLio.Enums;

public enum EdiResponseType : byte
{
	None = 0,
	CUSRES = 1,
	ACKRES = 2,
	EdifactResponse = 3
}
