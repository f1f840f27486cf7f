/*
 * Stores one named setting as a string name and value, both passed through FormatString before
 * ChangeProperty. Preferences looks entries up by SettingName ignoring case and would throw on an
 * entry whose name is null. The empty-string defaults here keep a new entry's name non-null.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
    using Shared.BOs;
    using System;

    [Serializable]
    public class Preference : BaseObject
    {
        private string _settingName;
        private string _settingValue;
      
        public Preference()
        {
            _settingName = string.Empty;
            _settingValue = string.Empty;
        }

        #region Properties

        public string SettingName
        {
            get
            {
                return _settingName;
            }
            set
            {
                base.ChangeProperty("SettingName", ref _settingName, base.FormatString(value));
            }
        }

        public string SettingValue
        {
            get
            {
                return _settingValue;
            }
            set
            {
                base.ChangeProperty("SettingValue", ref _settingValue, base.FormatString(value));
            }
        }
        #endregion
    }
}
