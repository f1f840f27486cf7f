/*
 * Reference kinds; NameDOB is 2 here but 4 in EmployeeRecordReferenceType.
 */
namespace TORVODEX.LorneLio.Enums;

public enum KnownTravelerRecordReferenceType
{
	NotSet = 0,
	ExternalID = 1,
	NameDOB = 2
}
