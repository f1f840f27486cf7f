/*
 * Rule kinds where Any is -1, so the default value 0 is Control.
 */
namespace TORVODEX.LorneLio.Enums;

public enum EdifactRuleType
{
	Any = -1,
	Control = 0,
	Property = 1
}
