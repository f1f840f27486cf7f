/*
 * Collection of one interface's actions that answers whether any entry has a given action type and
 * whether any entry of that type is flagged HasResponse.
 */
using System;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class ApiInterfaceActions : BaseObjectList<ApiInterfaceAction>
    {
        #region Constructors

        public ApiInterfaceActions()
            : base()
        {
        }

        #endregion // Constructors

        #region Class Methods

        public Boolean HasAction(ApiInterfaceActionType actionType)
        {
            return this.Any(x => x.ActionID.Equals(actionType));
        }

        public Boolean HasActionResponse(ApiInterfaceActionType actionType)
        {
            // Both conditions must hold on the same entry, and an empty list gives false.
            return this.Any(x => x.ActionID.Equals(actionType) && x.HasResponse);
        }

        #endregion // Class Methods
    }
}
