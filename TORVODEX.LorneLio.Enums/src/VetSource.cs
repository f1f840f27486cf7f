/*
 * Where a vetting result came from: watchlists, iAPI, a kiosk or an internal source.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum VetSource
    {
        [EnumDescription("")]
        NotSet = 0,

        [EnumDescription("Watchlists")]
        Watchlists = 1,

        [EnumDescription("iAPI")]
        iAPI = 2,

        [EnumDescription("Kiosk")]
        Kiosk = 3,
        /// <summary>
        /// Internal has no description attribute.
        /// </summary>
        Internal = 4
    }
}
