/*
 * Container kinds. Cart, ULD and Pallet carry descriptions, and the two container members at 4 and
 * 5 do not.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum BagContainerType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Cart")]
        Cart = 1,
        [EnumDescription("ULD")]
        ULD = 2,
        [EnumDescription("Pallet")]
        Pallet = 3,
        ContainerLD1 = 4,
        ContainerLD2 = 5
    }
}
