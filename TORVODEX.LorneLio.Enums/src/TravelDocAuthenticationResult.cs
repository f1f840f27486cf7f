/*
 * Result codes of a travel document authentication, kept for compatibility. The descriptions give
 * upper-case text such as PASSED or CAUTION.
 */
using TORVODEX.Shared.Enums;
using System;

namespace TORVODEX.LorneLio.Enums
{
    /// <summary>
    /// Each use of this enum raises an obsolete warning carrying this message. Because the
    /// attribute is not marked as an error, builds still succeed.
    /// </summary>
    [Obsolete("TravelDocAuthenticationResult enum is obsolete and is only used for backward compatibility with old IDentiFly app. Use TORVODEX.Shared.Enums.AuthenticationResult instead.")]
    public enum TravelDocAuthenticationResult
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("PASSED")]
        Passed = 1,

        [EnumDescription("FAILED")]
        Failed = 2,

        [EnumDescription("UNKNOWN")]
        Unknown = 3,

        [EnumDescription("SKIPPED")]
        Skipped = 4,

        [EnumDescription("CAUTION")]
        Caution = 5,

        [EnumDescription("ATTENTION")]
        Attention = 6
    }
}
