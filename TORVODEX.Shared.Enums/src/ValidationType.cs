/*
 * Validation message levels numbered implicitly: Information 0, Warning 1, Error 2.
 */
namespace TORVODEX.Shared.Enums
{
    public enum ValidationType
    {
        Information,
	    Warning,
	    Error
    }
}
