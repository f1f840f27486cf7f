namespace TORVODEX.LorneLio.Enums
{
    /// <summary>
    /// New is zero, so a default value reads as a new bag.
    /// </summary>
    public enum BagStatusIndicator
    {
        New = 0,
        Change = 1,
        Delete = 2
    }
}
