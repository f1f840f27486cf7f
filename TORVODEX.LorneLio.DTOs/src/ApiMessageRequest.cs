namespace TORVODEX.LorneLio.DTOs
{
    /// <summary>
    /// Request envelope of the web API: a filter or the data to save, with the related entities to
    /// include and an optional page.
    /// </summary>
    public class ApiMessageRequest<T>
    {
        public T Filter { get; set; }
        public T Data { get; set; }
        public TORVODEX.LorneLio.Filters.IncludeEntitiesFilter Includes { get; set; }
        public TORVODEX.Shared.Filters.IncludeEntitiesFilter SharedIncludes { get; set; }
        public Paging Paging { get; set; }
    }
}
