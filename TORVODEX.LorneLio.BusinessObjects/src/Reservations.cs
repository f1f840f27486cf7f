using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A typed list of <see cref="Reservation" /> business objects.
    /// </summary>
    [Serializable]
    public class Reservations : BaseObjectList<Reservation>
    {

        #region CollectionBase Overrides
        /// <summary>
        /// Initializes a new instance of the <see cref="Reservations" /> class.
        /// </summary>
        public Reservations()
        {
        }

        #endregion
    }
}
