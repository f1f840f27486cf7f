/*
 * Keeps a list of employees and answers filter, lookup and synchronization queries over it.
 * GetEmployees is the core filter, and GetEmployee, HasEmployees and GetEmployeesCount each run it
 * and then inspect its result. GetDeletedEmployees compares this list with an incoming one to find
 * entries no longer present, using a chosen key. The sync methods and properties read each
 * employee's SyncStatus and treat NotSet as having nothing flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Employees : BaseObjectList<Employee>
    {
        #region Constructors
        public Employees() { }
        #endregion

        #region Methods
        public void AddEmployee(Employee employee)
        {
            // An employee with an empty ID is always added, so several unsaved ones can coexist;
            // otherwise an ID already in the list blocks the add. The argument must not be null.
            if (employee.ID.Equals(Guid.Empty) || this.SingleOrNull(x => x.ID.Equals(employee.ID)) == null)
            {
                this.Add(employee);
            }
        }

        public Employees GetEmployees(EmployeeFilter filter = null)
        {
            if (filter == null)
            {
                filter = new EmployeeFilter();
            }

            // A null filter field sets no restriction, and each field that is set must match.
            // String fields must match whole values, ignoring case. The result is a new list
            // ordered by LastName.
            return this.Where(x =>
            {
                if (filter.EmployeeID.HasValue && !filter.EmployeeID.Equals(x.ID))
                {
                    return false;
                }

                if (filter.CarrierCode != null && !filter.CarrierCode.Equals(x.CarrierCode, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.ExternalID != null && !filter.ExternalID.Equals(x.ExternalID, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.UID != null && !filter.UID.Equals(x.UID, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.BadgeNo != null && !filter.BadgeNo.Equals(x.BadgeNo, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.LastName != null && !filter.LastName.Equals(x.LastName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.FirstName != null && !filter.FirstName.Equals(x.FirstName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.MiddleName != null && !filter.MiddleName.Equals(x.MiddleName, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                // DOB is checked only when both sides have one, so an employee with no DOB passes.
                // The filter's date part is compared with the full stored value, so a stored DOB
                // with a time of day never matches.
                if (filter.DOB.HasValue && x.DOB.HasValue && !filter.DOB.Value.Date.Equals(x.DOB))
                {
                    return false;
                }

                if (filter.Gender != null && !filter.Gender.Equals(x.Gender, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                if (filter.IsActive.HasValue && !filter.IsActive.Equals(x.IsActive))
                {
                    return false;
                }

                if (filter.SyncStatus.HasValue && !filter.SyncStatus.Equals(x.SyncStatus))
                {
                    return false;
                }

                return true;
            })
            .OrderBy(x => x.LastName)
            .ToObjectList<Employee, Employees>();
        }

        public Employee GetEmployee(EmployeeFilter filter)
        {
            Employees employees = this.GetEmployees(filter);

            // Null comes back both for no match and for more than one match, so callers cannot
            // tell these apart.
            if (employees != null && employees.Count == 1)
            {
                return employees.First();
            }

            return null;
        }

        public bool HasEmployees(EmployeeFilter filter)
        {
            Employees employees = this.GetEmployees(filter);
            return employees.Count > 0;
        }

        public int GetEmployeesCount(EmployeeFilter filter)
        {
            Employees employees = this.GetEmployees(filter);
            return employees.Count;
        }

        public Employees GetDeletedEmployees(Employees newEmployeeList, EmployeeRecordReferenceType employeeLookupType = EmployeeRecordReferenceType.ExternalID)
        {
            // Returns the employees here that have no counterpart in newEmployeeList under the
            // chosen key. NotSet or an unlisted type returns null rather than an empty list. For
            // example, with ExternalIDs e1 and e2 here and E1 in the new list, only e2 comes back.
            switch (employeeLookupType)
            {
                case EmployeeRecordReferenceType.NotSet:
                    break;
                case EmployeeRecordReferenceType.ExternalID:
                    return this.Where(x => !newEmployeeList.Any(y => x.ExternalID.Equals(y.ExternalID, StringComparison.OrdinalIgnoreCase))).ToObjectList<Employee, Employees>();
                case EmployeeRecordReferenceType.UID:
                    return this.Where(x => !newEmployeeList.Any(y => x.UID.Equals(y.UID, StringComparison.OrdinalIgnoreCase))).ToObjectList<Employee, Employees>();
                case EmployeeRecordReferenceType.BadgeNo:
                    return this.Where(x => !newEmployeeList.Any(y => x.BadgeNo.Equals(y.BadgeNo, StringComparison.OrdinalIgnoreCase))).ToObjectList<Employee, Employees>();
                case EmployeeRecordReferenceType.NameDOB:
                    // A match here needs equal last and first names, ignoring case, and an equal
                    // DOB; two missing DOBs count as equal.
                    return this.Where(x => !newEmployeeList.Any(y => x.LastName.Equals(y.LastName, StringComparison.OrdinalIgnoreCase) && x.FirstName.Equals(y.FirstName, StringComparison.OrdinalIgnoreCase) && x.DOB.Equals(y.DOB))).ToObjectList<Employee, Employees>();
                default:
                    break;
            }

            return null;
        }

        public Employees GetEmployeesToSynchronize(EmployeeSyncStatus? syncStatus= null)
        {
            // Without a status, every employee not marked NotSet is returned. With a status, only
            // that exact status is returned, so passing NotSet returns those marked NotSet.
            if (!syncStatus.HasValue)
            {
                return this.Where(x => !x.SyncStatus.Equals(EmployeeSyncStatus.NotSet))
                .ToObjectList<Employee, Employees>();
            }
            else
            {
                return this.Where(x => x.SyncStatus.Equals(syncStatus.Value))
                .ToObjectList<Employee, Employees>();
            }
        }

        /// <summary>
        /// Counts by the same rule as GetEmployeesToSynchronize without building a new list.
        /// </summary>
        public int GetEmployeesToSynchronizeCount(EmployeeSyncStatus? syncStatus = null)
        {
            if (!syncStatus.HasValue)
            {
                return this.Where(x => !x.SyncStatus.Equals(EmployeeSyncStatus.NotSet))
                .Count();
            }
            else
            {
                return this.Where(x => x.SyncStatus.Equals(syncStatus.Value))
                .Count();
            }
        }

        public void ClearSyncStatus()
        {
            // Changes each employee in place through its own ClearSyncStatus.
            this.ForEach(x => x.ClearSyncStatus());
        }
        #endregion


        #region Properties
        public bool IsSynchronized
        {
            // True when no employee has a status other than NotSet, which includes an empty list.
            get { return !this.Any(x => !x.SyncStatus.Equals(EmployeeSyncStatus.NotSet)); }
        }

        public List<string> CarrierCodes
        {
            // Distinct uses case-sensitive string equality, so codes that differ only in case are
            // listed separately, and a null code appears once.
            get { return this.Select(x => x.CarrierCode).Distinct().ToList(); }
        }
        #endregion
    }
}
