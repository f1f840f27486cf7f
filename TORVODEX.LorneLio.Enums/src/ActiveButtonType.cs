namespace TORVODEX.LorneLio.Enums
{
    //The button type for Unassigned Pool and flight
    public enum ActiveButtonType
    {
        /// <summary>
        /// No values are given, so numbering follows declaration order. Inserting a member
        /// renumbers the ones after it.
        /// </summary>
        Flight,
        UnassignedPool,
        WatchlistVet
    }
}
