using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects.Dashboard
{
    /// <summary>
    /// This class represents a list of passengers
    /// </summary>
    [
        Serializable()       
    ]
    public class Passengers : BaseObjectList<Passenger>
    {
        #region Constructor(s)

        /// <summary>
        /// Constructor
        /// </summary>
        public Passengers()
            : base()
        {
        }
        #endregion
    }
}
