/*
 * SOAP reply codes: Success is one, and the error kinds are numbered two through six.
 */
namespace TORVODEX.Shared.Enums
{
    public enum SoapWebServiceReplyStatus
    {
        NotSet = 0,
        Success = 1,
        UserAuthenticationError = 2,
        TextValidationError = 3,
        FileNameError = 4,
        FileFormatError = 5,
        GenericError = 6
    }
}
