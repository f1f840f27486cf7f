/*
 * Collection of API interfaces with lookups by interface type and by supported action; each action
 * query delegates to the interface's ApiInterfaceActions.
 */
using System;
using System.Data;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class ApiInterfaces : BaseObjectList<ApiInterface>
    {
        #region Constructors

        public ApiInterfaces()
            : base()
        {
        }

        #endregion // Constructors

        #region Class Methods

        public ApiInterface GetApiInterfaceByType(ApiInterfaceType interfaceType)
        {
            return this.SingleOrNull(x => x.Type.Equals(interfaceType));
        }

        public ApiInterfaces GetApiInterfacesByAction(ApiInterfaceActionType actionType)
        {
            return this.Where(x => x.Actions.HasAction(actionType)).ToObjectList<ApiInterface, ApiInterfaces>();
        }

        public Boolean HasApiInterface(ApiInterfaceType interfaceType)
        {
            return this.Any(x => x.Type.Equals(interfaceType));
        }

        public Boolean HasApiInterfaceAction(ApiInterfaceActionType actionType)
        {
            // HasActions is tested first, so interfaces with a null or empty Actions are skipped.
            return this.Any(x => x.HasActions && x.Actions.HasAction(actionType));
        }

        public Boolean HasApiInterfaceActionResponses(ApiInterfaceActionType actionType)
        {
            // HasActionResponse already requires a matching action, so the HasAction test does not
            // change the result.
            return this.Any(x => x.HasActions && x.Actions.HasAction(actionType) && x.Actions.HasActionResponse(actionType));
        }

        #endregion // Class Methods

        #region Static Methods

        /// <summary>
        /// Returns whether or not the interface mask contains the interface type.
        /// </summary>
        public static Boolean HasApiInterfaceType(String apiInterfaceIDsMask, ApiInterfaceType apiInterfaceTypeToCheck)
        {
            // Turns the enum's integer value into decimal text and looks for it as a substring of
            // the mask; the mask must not be null, because Contains is called on it.
            return apiInterfaceIDsMask.Contains(((Int32)apiInterfaceTypeToCheck).ToString());
        }

        #endregion // Static Methods
    }
}
