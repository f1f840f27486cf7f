/*
 * Acknowledgement outcome. NotSet is -1, so default(AcknowledgementResult) is Success, not NotSet.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum AcknowledgementResult
    {
        NotSet = -1,
        Success = 0,
        Error = 1
    }
}
