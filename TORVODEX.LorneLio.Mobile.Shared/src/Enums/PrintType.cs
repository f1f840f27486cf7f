/*
 * Print jobs: none, boarding pass or bag tag, with NONE as the default value.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Enums
{
    public enum PrintType
    {
        NONE,
        BOARDING_PASS,
        BAG_TAG
    }
}
