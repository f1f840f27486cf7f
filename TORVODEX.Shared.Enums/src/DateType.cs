/*
 * Date categories; the first four take implicit values 0 to 3.
 */
namespace TORVODEX.Shared.Enums
{
    public enum DateType
    {
        any,
        dob,
        travelDocIssue,
        travelDocExpiry,
        EdifactDate = 4,
        ShortDate = 5,
        StartDate = 6
    }
}
