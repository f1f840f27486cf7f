/*
 * How a crew record is referenced. NotSet at 0 is the default.
 */
namespace TORVODEX.LorneLio.Enums
{
    public enum CrewRecordReferenceType
    {
        NotSet = 0,

        MclID = 1,
        ExternalID = 2,
        NameAndDOB = 3,
        PulsarID = 4
    }
}
