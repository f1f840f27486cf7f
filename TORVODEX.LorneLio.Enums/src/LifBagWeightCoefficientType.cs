/*
 * Bag weight coefficient sources; None is 3, so the default value 0 is LifBagAverageWeight.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums;

public enum LifBagWeightCoefficientType
{
	[EnumDescription("LIF Bag Avg.")]
	LifBagAverageWeight = 0,

	[EnumDescription("Actual Bag Wt.")]
	ActualBagWeight = 1,

	[EnumDescription("Bag Type Avg.")]
	BagTypeAverage = 2,
	None = 3
}
