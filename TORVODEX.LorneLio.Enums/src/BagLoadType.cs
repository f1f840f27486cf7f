/*
 * Bag load stages. NotSet is -1, so the default is Planned.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum BagLoadType
    {
        NotSet = -1,
        Planned = 0,
        BRS = 1,
        Final = 2,
    }
}
