/*
 * Kind of identity a token was issued for.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum TokenType
    {
        [EnumDescription("")]
        NotSet = 0,

        /// <summary>
        /// The members after NotSet have no explicit numbers, so they take 1, 2 and 3 in
        /// declaration order; reordering them changes their values.
        /// </summary>
        [EnumDescription("Active Directory")]
        ActiveDirectory,

        [EnumDescription("API")]
        API,

        [EnumDescription("Application User")]
        ApplicationUser
    }
}
