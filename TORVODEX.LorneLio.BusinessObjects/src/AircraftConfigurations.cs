/*
 * Holds configurations for one or more tails and answers lookups over them by ID, name ignoring
 * case, tail, and the default or active flags. Default handling is per tail. SetAircraftTails and
 * SetAircraftBodyTemplates attach loaded tail and template objects by key, so TailNo,
 * AircraftSideLetters and the cabin lookups on each configuration have data to work with. Copy
 * retargets every configuration to a single tail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftConfigurations : BaseObjectList<AircraftConfiguration>
    {
        public AircraftConfigurations()
            : base()
        {
        }

        /// <summary>
        /// Null is ignored, and a configuration whose name matches an existing one ignoring case is
        /// dropped without notice. Names therefore stay unique among configurations added this way.
        /// </summary>
        public void AddAircraftConfig(AircraftConfiguration aircraftConfig)
        {
            if (aircraftConfig != null)
            {
                AircraftConfiguration existConfig = this.SingleOrNull(x => aircraftConfig.Name.Equals(x.Name, StringComparison.OrdinalIgnoreCase));
                if (existConfig == null)
                {
                    this.Add(aircraftConfig);
                }
            }
        }

        public AircraftConfigurations GetActiveAircraftConfigurations()
        {
            // Builds a new list of the configurations with IsActive set, leaving inactive ones
            // out.
            return this.Where(x => x.IsActive).ToObjectList<AircraftConfiguration, AircraftConfigurations>();
        }

        /// <summary>
        /// A filter field left null acts as a wildcard, and the first configuration in list order
        /// that meets every set field is returned, or null if none does. For example, a filter with
        /// only AircraftTailID and IsDefault = true set finds that tail's default. The filter
        /// itself must not be null, and an empty name string is a real criterion, not a wildcard.
        /// </summary>
        public AircraftConfiguration GetAircraftConfiguration(AircraftConfigurationFilter filter)
        {
            AircraftConfiguration aircraftConfiguration = this.FirstOrDefault(x =>
                                                                (!filter.AircraftConfigurationID.HasValue ||
                                                                  filter.AircraftConfigurationID.Value.Equals(x.ID))
                                                               && (!filter.AircraftTailID.HasValue ||
                                                                   filter.AircraftTailID.Equals(x.AircraftTailID))
                                                               && (filter.AircraftConfigurationName == null ||
                                                                   filter.AircraftConfigurationName.Equals(x.Name, StringComparison.OrdinalIgnoreCase))
                                                               && (!filter.AircraftBodyTemplateID.HasValue ||
                                                                   filter.AircraftBodyTemplateID.Equals(x.AircraftBodyTemplateID))
                                                               && (!filter.IsDefault.HasValue ||
                                                                   filter.IsDefault.Equals(x.IsDefault))
                                                               && (!filter.IsActive.HasValue ||
                                                                   filter.IsActive.Equals(x.IsActive)));
            return aircraftConfiguration;
        }

        public bool HasConfigurationWithName(string configurationName)
        {
            // Case-insensitive, like the duplicate test in AddAircraftConfig, so it shows
            // beforehand whether an add would be dropped.
            return this.Any(x => x.Name.Equals(configurationName, StringComparison.OrdinalIgnoreCase));
        }

        public AircraftConfiguration GetDefaultConfigByAircraftTailID(Guid aircraftTailID)
        {
            // Looks up the configuration flagged as default for the tail; SetDefaultConfig keeps
            // that to one per tail when it is used to set the flag.
            return this.SingleOrNull(x => x.AircraftTailID.Equals(aircraftTailID) && x.IsDefault);
        }

        /// <summary>
        /// Clears the default flag on every configuration of the same tail before setting it on
        /// the one found; an unknown ID changes nothing.
        /// </summary>
        public void SetDefaultConfig(Guid aircraftConfigID)
        {
            AircraftConfiguration config = this.SingleOrNull(x => x.ID.Equals(aircraftConfigID));
            if (config != null)
            {
                foreach (AircraftConfiguration aircraftConfiguration in this)
                {
                    if (aircraftConfiguration.AircraftTailID.Equals(config.AircraftTailID))
                    {
                        aircraftConfiguration.IsDefault = false;
                    }
                }
                config.IsDefault = true;
            }
        }

        public AircraftConfigurations Copy(Guid aircraftTailID)
        {
            // Each configuration is copied to the given tail and added with Add directly, so the
            // duplicate-name check of AddAircraftConfig is not applied. Every copy has an Empty ID
            // and IsDefault false.
            AircraftConfigurations aircraftConfigurations = new AircraftConfigurations();
            foreach (AircraftConfiguration aircraftConfiguration in this)
            {
                aircraftConfigurations.Add(aircraftConfiguration.Copy(aircraftTailID));
            }
            return aircraftConfigurations;
        }

        public List<Guid> AircraftConfigurationIDs
        {
            // Keys are made distinct, so unsaved configurations, which all have Guid.Empty,
            // collapse into one entry.
            get { return this.Select(x => x.ID).Distinct().ToList(); }
        }

        public List<Guid> AircraftTailIDs
        {
            get { return this.Select(x => x.AircraftTailID).Distinct().ToList(); }
        }

        /// <summary>
        /// Links each configuration to the tail whose ID matches its AircraftTailID, replacing any
        /// earlier link with whatever SingleOrNull returns. A null or empty tail list leaves
        /// existing links untouched.
        /// </summary>
        public void SetAircraftTails(AircraftTails aircraftTails)
        {
            if (aircraftTails != null && aircraftTails.Count > 0)
            {
                foreach (AircraftConfiguration aircraftConfiguration in this)
                {
                    aircraftConfiguration.AircraftTail = aircraftTails.SingleOrNull(x => x.ID.Equals(aircraftConfiguration.AircraftTailID));
                }
            }
        }

        /// <summary>
        /// Same pattern for layout templates; AircraftSideLetters returns an empty list until a
        /// template has been linked here.
        /// </summary>
        public void SetAircraftBodyTemplates(AircraftBodyTemplates aircraftBodyTemplates)
        {
            if (aircraftBodyTemplates != null && aircraftBodyTemplates.Count > 0)
            {
                foreach (AircraftConfiguration aircraftConfiguration in this)
                {
                    aircraftConfiguration.AircraftBodyTemplate = aircraftBodyTemplates.SingleOrNull(x => x.ID.Equals(aircraftConfiguration.AircraftBodyTemplateID));
                }
            }
        }
    }
}
