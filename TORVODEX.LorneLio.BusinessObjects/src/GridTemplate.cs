/*
 * Holds one saved grid layout for a user: a user name, a template type and name, the layout as raw
 * bytes, and a default flag. Setters route values through the base class's ChangeProperty, and
 * string values are passed through FormatString first. CreateValidationRules adds checks that the
 * type and the name are neither null nor empty.
 */
using TORVODEX.Shared.BOs;
using System;
using System.Collections.Generic;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class GridTemplate : BaseObject
    {
        private string _username;
        private string _templateType;
        private string _templateName;
        private byte[] _layout;
        private bool _isDefault;

        public GridTemplate()
        {
            // A new template starts with empty strings, so both validation checks fail until
            // TemplateType and TemplateName are set.
            _username = string.Empty;
            _templateType = string.Empty;
            _templateName = string.Empty;
            _layout = null;
            _isDefault = false;
        }

        /// <summary>
        /// Assigns the fields directly, so these values skip FormatString and ChangeProperty; a
        /// null type or name passed here is caught only later, by validation.
        /// </summary>
        public GridTemplate(string username, string templateType, string templateName, byte[] layout, bool isDefault)
        {
            _username = username;
            _templateType = templateType;
            _templateName = templateName;
            _layout = layout;
            _isDefault = isDefault;
        }

        /// <summary>
        /// Starts from the base rule list and appends two rules, each given one of the checks below
        /// as a delegate.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule(nameof(TemplateType), "Template Type is required", IsValidTemplateType));
            rules.Add(new SimpleValidationRule(nameof(TemplateName), "Template Name is required", IsValidTemplateName));
            return rules;
        }

        public bool IsValidTemplateType()
        {
            return !string.IsNullOrEmpty(_templateType);
        }

        public bool IsValidTemplateName()
        {
            return !string.IsNullOrEmpty(_templateName);
        }

        public string Username
        {
            get => _username;
            // Username goes to FormatString untrimmed with a maxLength of 0; TemplateType and
            // TemplateName below use 50 and 100.
            set => ChangeProperty(nameof(Username), ref _username, FormatString(value, isTrim: false, maxLength: 0));
        }

        public string TemplateType
        {
            get => _templateType;
            set => ChangeProperty(nameof(TemplateType), ref _templateType, FormatString(value, isTrim: false, maxLength: 50));
        }

        public string TemplateName
        {
            get => _templateName;
            set => ChangeProperty(nameof(TemplateName), ref _templateName, FormatString(value, isTrim: false, maxLength: 100));
        }

        public byte[] Layout
        {
            get => _layout;
            set => ChangeProperty(nameof(Layout), ref _layout, value);
        }

        public bool IsDefault
        {
            get => _isDefault;
            set => ChangeProperty(nameof(IsDefault), ref _isDefault, value);
        }

        public override string ToString()
        {
            // Layout is left out of the text.
            return $"Username: {Username}, Template Type: {TemplateType}, Template Name: {TemplateName}, Is Default: {IsDefault.ToString()}";
        }
    }
}
