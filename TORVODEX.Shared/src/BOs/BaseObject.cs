using TORVODEX.Shared.DTOs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace TORVODEX.Shared.BOs
{
    /// <summary>
    /// Base of the business objects: property change notification and dirty tracking through
    /// ChangeProperty, string formatting for setters, and validation rules.
    /// </summary>
    [Serializable]
    public abstract class BaseObject : INotifyPropertyChanged
    {
        private bool _isDirty;
        private bool _isEditing;
        private List<string> _editedProperties = new List<string>();
        [NonSerialized]
        private List<ValidationRule> _validationRules;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected BaseObject()
        {
        }

        /// <summary>
        /// Local values that are not part of the object's data.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public dynamic CustomData { get; set; } = new DynamicData();

        /// <summary>
        /// Set by ChangeProperty whenever a value changes; cleared by the owner (for instance after
        /// a load or a save).
        /// </summary>
        public virtual bool IsDirty
        {
            get { return _isDirty; }
            set { _isDirty = value; }
        }

        /// <summary>
        /// True when every rule from CreateValidationRules and AddValidationRule holds.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public bool IsValid
        {
            get { return ValidationRules.All(rule => rule.ValidateRule(this)); }
        }

        private List<ValidationRule> ValidationRules
        {
            get
            {
                if (_validationRules == null)
                {
                    _validationRules = CreateValidationRules() ?? new List<ValidationRule>();
                }
                return _validationRules;
            }
        }

        /// <summary>
        /// The rules an object must hold to be valid; overrides add theirs to the base list.
        /// </summary>
        protected virtual List<ValidationRule> CreateValidationRules()
        {
            return new List<ValidationRule>();
        }

        public void AddValidationRule(ValidationRule rule)
        {
            ValidationRules.Add(rule);
        }

        /// <summary>
        /// Stores value in field; when it differs, the object becomes dirty and PropertyChanged is
        /// raised for propertyName (held back until EndEdit while an edit is open).
        /// </summary>
        protected void ChangeProperty<T>(string propertyName, ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            _isDirty = true;

            if (_isEditing)
            {
                if (!_editedProperties.Contains(propertyName))
                {
                    _editedProperties.Add(propertyName);
                }
            }
            else
            {
                OnPropertyChanged(propertyName);
            }
        }

        /// <summary>
        /// Returns value made ready for storing: null becomes empty, it is trimmed when isTrim is
        /// set, cut to maxLength when maxLength is above 0, and an empty result becomes null when
        /// emptyStringIsNull is set.
        /// </summary>
        protected string FormatString(string value, bool isTrim = true, int maxLength = 0, bool emptyStringIsNull = false)
        {
            string result = value ?? string.Empty;

            if (isTrim)
            {
                result = result.Trim();
            }

            if (maxLength > 0 && result.Length > maxLength)
            {
                result = result.Substring(0, maxLength);
            }

            if (emptyStringIsNull && result.Length == 0)
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Trims and cuts to MaxLength; an empty result is kept only when AllowEmpty is set,
        /// otherwise it becomes null.
        /// </summary>
        protected string FormatString(string value, bool AllowEmpty, int MaxLength, params object[] args)
        {
            return FormatString(value, true, MaxLength, !AllowEmpty);
        }

        /// <summary>
        /// Trims and cuts to length.
        /// </summary>
        protected string FormatString(string value, int length, params object[] args)
        {
            return FormatString(value, true, length);
        }

        /// <summary>
        /// Opens an edit: changes made until EndEdit are announced together when it closes.
        /// </summary>
        public void BeginEdit()
        {
            _isEditing = true;
        }

        /// <summary>
        /// Closes the edit opened by BeginEdit and raises PropertyChanged once for each property
        /// changed during it.
        /// </summary>
        public void EndEdit()
        {
            List<string> editedProperties = new List<string>(_editedProperties);

            _isEditing = false;
            _editedProperties.Clear();

            foreach (string propertyName in editedProperties)
            {
                OnPropertyChanged(propertyName);
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
