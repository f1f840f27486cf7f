namespace TORVODEX.LorneLio.DTOs
{
    /// <summary>
    /// Response envelope of the web API. The client takes the first non-null property other than
    /// Success as the result, so Data comes before Error, and Error is set only when Success is
    /// false.
    /// </summary>
    public class ApiMessageResponse<T>
    {
        public bool? Success { get; set; }
        public T Data { get; set; }
        public ApiError Error { get; set; }
    }
}
