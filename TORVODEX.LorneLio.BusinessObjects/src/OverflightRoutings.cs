using TORVODEX.Shared;
using TORVODEX.Shared.BOs;
using System;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a collection of overflight routing data objects.
    /// </summary>
    [Serializable()]
    public class OverflightRoutings : BaseObjectList<OverflightRouting>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OverflightRoutings"/> class.
        /// </summary>
        public OverflightRoutings()
        {
        }
    }
}
