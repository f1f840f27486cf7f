namespace TORVODEX.Shared.Enums
{
    /// <summary>
    /// Implicitly numbered from zero.
    /// </summary>
    public enum DateType
    {
        any,
        dob,
        travelDocIssue,
        travelDocExpiry
    }
}
