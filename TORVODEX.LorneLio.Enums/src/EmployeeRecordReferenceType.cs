/*
 * Employee record reference kinds numbered 0 to 4, with NotSet as the default.
 */
namespace TORVODEX.LorneLio.Enums;

public enum EmployeeRecordReferenceType
{
	NotSet = 0,
	ExternalID = 1,
	UID = 2,
	BadgeNo = 3,
	NameDOB = 4
}
