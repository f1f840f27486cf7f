/*
 * Holds a list of irregular-operation actions and builds a per-carrier view that merges
 * carrier-specific actions with generic ones.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IrregularOperationActions : BaseObjectList<IrregularOperationAction>
    {
        #region Constructor

        public IrregularOperationActions()
        {
        }

        #endregion Constructor

        #region Core Methods

        public IrregularOperationActions GetCarrierIrregularOperationActions(string carrierCode)
        {
            IrregularOperationActions irregularOperationActions = new IrregularOperationActions();
            irregularOperationActions = this.Where(x => x.CarrierCode == carrierCode).ToObjectList<IrregularOperationAction, IrregularOperationActions>();

            // A generic action (empty carrier code) is added only when no carrier-specific action
            // already has the same name, so a carrier action overrides the generic one. For
            // example, carrier actions {Delay} and generic actions {Delay, Cancel} give {Delay
            // from the carrier, Cancel}. Carrier codes are compared with exact ==.
            irregularOperationActions.AddRange(this.Where(x => (string.IsNullOrEmpty(x.CarrierCode) && !irregularOperationActions.Any(y => x.Name == y.Name))).ToObjectList<IrregularOperationAction, IrregularOperationActions>());

            return irregularOperationActions;
        }

        #endregion Core Methods
    }
}
