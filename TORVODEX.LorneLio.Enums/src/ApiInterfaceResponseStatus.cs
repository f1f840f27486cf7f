/*
 * Interface call outcomes: Success at 1 and errors at 2–8, from authentication through generic.
 * NotSet at 0 is the default.
 */
using TORVODEX.Shared.Enums;

namespace TORVODEX.LorneLio.Enums
{
    public enum ApiInterfaceResponseStatus
    {
        NotSet = 0,
        Success = 1,

        UserAuthenticationError = 2,
        ObjectNotFoundError = 3,
        InvalidArgumentError = 4,
        ValidationError = 5,
        TemporaryError = 6,
        PermanentError = 7,
        GenericError = 8
    }
}
