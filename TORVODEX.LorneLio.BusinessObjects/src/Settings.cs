using System;
using System.Collections.Generic;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// A carrier's own settings, kept by name as text together with the carrier code that wrote
    /// each one. Typed reads convert the text back: enums from their number, byte arrays from
    /// Base64. A setting that was never written reads as the default of its type.
    /// </summary>
    [Serializable()]
    public class Settings
    {
        private Dictionary<string, string> _values;
        private Dictionary<string, string> _carrierCodes;
        private bool _isDirty;

        public Settings()
        {
            _values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            _carrierCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            _isDirty = false;
        }

        /// <summary>
        /// Set by every write that changes a value or its carrier code; the owner clears it.
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        public T GetSettingValueByName<T>(string name)
        {
            string value;
            if (!_values.TryGetValue(name, out value))
            {
                return default(T);
            }
            return value.ToNullSafe<T>();
        }

        public void SetSettingValueByName(string name, string carrierCode, string value)
        {
            string currentValue;
            string currentCarrierCode;
            if (_values.TryGetValue(name, out currentValue) && _carrierCodes.TryGetValue(name, out currentCarrierCode)
                && string.Equals(currentValue, value) && string.Equals(currentCarrierCode, carrierCode))
            {
                return;
            }
            _values[name] = value;
            _carrierCodes[name] = carrierCode;
            _isDirty = true;
        }
    }
}
