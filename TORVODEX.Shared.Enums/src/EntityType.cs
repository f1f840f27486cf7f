/*
 * Entity kinds numbered implicitly, from NotSet at zero to Carrier at five.
 */
namespace TORVODEX.Shared.Enums
{
    public enum EntityType
    {
        NotSet,
        CarrierSite,
        Database,
        Company,
        Token,
        Carrier
    }
}
