/*
 * Kinds of voucher that can be issued, from meals and hotels to travel and MCO.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum VoucherType
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Meal")]
        Meal = 1,

        /// <summary>
        /// Hotel through Resort take the implicit values 2 to 5, so MCO at 6 follows without a
        /// clash. Inserting a member among them would shift those values into MCO's.
        /// </summary>
        [EnumDescription("Hotel")]
        Hotel,

        [EnumDescription("Transportation")]
        Transporation,

        [EnumDescription("Travel")]
        Travel,

        [EnumDescription("Resort")]
        Resort,
        MCO = 6
    }
}
