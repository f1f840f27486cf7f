/*
 * Outcome of comparing files, numbered implicitly 0 to 2.
 */
namespace TORVODEX.Shared.Enums
{
    public enum FileComparisonResult
    {
        Same,
        Different,
        Incomplete
    }
}
