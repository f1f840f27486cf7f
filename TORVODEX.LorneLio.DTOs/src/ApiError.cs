/*
 * Holds the error text that ApiMessageResponse returns in its Error property.
 */
namespace TORVODEX.LorneLio.DTOs
{
    public class ApiError
    {
        public string Message { get; set; }
    }
}
