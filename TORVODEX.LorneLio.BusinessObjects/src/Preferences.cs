namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.BOs;
    using System;
    using System.Linq;

    [Serializable]
    public class Preferences : BaseObjectList<Preference>
    {
        public Preferences() 
            : base()
        {
        }

        /// <summary>
        /// Get a specific preference using its setting name, from this collection
        /// </summary>
        public Preference GetPreferenceBySettingName(string settingName)
        {
            // Throws if any stored SettingName is null.
            return this.FirstOrDefault(x => x.SettingName.Equals(settingName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
