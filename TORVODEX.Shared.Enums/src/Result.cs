/*
 * Operation outcome: NotSet at zero, then OK, Error and Conditional.
 */
namespace TORVODEX.Shared.Enums
{
    public enum Result
    {
        NotSet = 0,
        OK = 1,
        Error = 2,
        Conditional = 3
    }
}
