/*
 * Serializable list type for EmployeeTransaction that adds nothing to its base list.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class EmployeeTransactions : BaseObjectList<EmployeeTransaction>
    {
        #region Constructors
        public EmployeeTransactions() { }
        #endregion
    }
}
