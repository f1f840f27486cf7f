/*
 * A serializable list of configuration labels that AircraftConfiguration uses for both row markers
 * and free labels, with a helper that appends one label and a per-item Copy.
 */
using System;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftConfigurationLabels : BaseObjectList<AircraftConfigurationLabel>
    {
        public AircraftConfigurationLabels()
            : base()
        {
        }

        public void AddLabel(AircraftConfigurationLabel label)
        {
            this.Add(label);
        }

        /// <summary>
        /// Duplicates each element with AircraftConfigurationLabel.Copy, so the new list holds new
        /// label objects, each with empty IDs.
        /// </summary>
        public AircraftConfigurationLabels Copy()
        {
            AircraftConfigurationLabels rows = new AircraftConfigurationLabels();
            foreach (AircraftConfigurationLabel row in this)
            {
                rows.Add(row.Copy());
            }
            return rows;
        }
    }
}
