/*
 * Collects IataMessageConfig objects and keeps one per ID when they are added through
 * AddIataMessageConfig or AddIataMessageConfigs. It also looks configs up by ID.
 */
using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Represents a list of <see cref="IataMessageConfig">iataMessageConfig</see> business objects.
    /// </summary>
    public class IataMessageConfigs : BaseObjectList<IataMessageConfig>
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="IataMessageConfigs">iata MessageConfig</see> class.
        /// </summary>
        public IataMessageConfigs() { }

        #endregion

        #region Routines
        public void AddIataMessageConfig(IataMessageConfig iataMessageConfig)
        {
            // An incoming config whose ID is already present is dropped, so the first one added
            // wins. Add from the base list skips this check.
            if (this.FirstOrDefault(x => x.ID.Equals(iataMessageConfig.ID)) == null)
                Add(iataMessageConfig);
        }

        /// <summary>
        /// Merges another list item by item through AddIataMessageConfig, so duplicates by ID are
        /// skipped.
        /// </summary>
        public void AddIataMessageConfigs(IataMessageConfigs iataMessageConfigs)
        {
            foreach (var item in iataMessageConfigs)
                AddIataMessageConfig(item);
        }

        public bool HasConfig(Guid configID)
        {
            return this.Any(x => x.ID.Equals(configID));
        }

        /// <summary>
        /// Returns the match from SingleOrNull, or null when no config has that ID.
        /// </summary>
        public IataMessageConfig GetIataMessageConfigByID(Guid id)
        {
            var config = default(IataMessageConfig);
            if ((config = this.SingleOrNull(x => x.ID.Equals(id))) != null)
            {
                return config;
            }

            return null;
        }
        #endregion
    }
}
