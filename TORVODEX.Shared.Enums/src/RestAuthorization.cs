/*
 * REST authorization schemes numbered implicitly from NoAuth at zero, each with a display label
 * for selection lists.
 */
namespace TORVODEX.Shared.Enums
{
    public enum RestAuthorization
    {
        [EnumDescription("No Authorization")]
        NoAuth = 0,
        [EnumDescription("Basic Authorization")]
        Basic,
        [EnumDescription("Bearer Authorization")]
        Bearer,
        [EnumDescription("AeroCRS Authorization")]
        AeroCRS,
        [EnumDescription("KIU Authorization")]
        KIU,
        [EnumDescription("Regula")]
        Regula,
        [EnumDescription("SkedFlex")]
        SkedFlex,
        [EnumDescription("OAuth2")]
        OAuth2,
        [EnumDescription("Avelo")]
        Avelo,
        /// <summary>
        /// Numbers follow declaration order, so adding a new scheme only after the last member
        /// keeps existing stored numbers unchanged.
        /// </summary>
        [EnumDescription("mPhasis")]
        mPhasis
    }
}
