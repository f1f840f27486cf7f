using System;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Helpers;

namespace TORVODEX.Shared.BOs
{
    /// <summary>
    /// Validates BaseObject rule.
    /// </summary>
    [Serializable]
    public abstract class ValidationRule
    {
        private string _description;
        private string _propertyName;

        public abstract bool ValidateRule(BaseObject domainObject);

        /// <summary>
        /// The setters are virtual, so an overriding setter runs here before the derived
        /// constructor body has run.
        /// </summary>
        public ValidationRule(string propertyName, string brokenDescription)
        {
            this.Description = brokenDescription;
            this.PropertyName = propertyName;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public virtual string Description
        {
            get { return _description; }
            protected set { _description = value; }
        }

        /// <summary>
        /// Gets the name of the property.
        /// </summary>
        /// <value>The name of the property.</value>
        public virtual string PropertyName
        {
            // Null reads back as empty and surrounding whitespace is trimmed on every read, so the
            // stored value can differ from what is returned.
            get { return (_propertyName ?? String.Empty).Trim(); }
            protected set { _propertyName = value; }
        }

        /// <summary>
        /// Returns the description of this rule.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Description;
        }

        /// <summary>
        /// Get the hashcode of the rule description.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash comes from Description alone and Equals is not overridden; a null
            // Description makes this throw.
            return this.ToString().GetHashCode();
        }

    }

    [Serializable]
    public class SimpleValidationRule : ValidationRule
    {
        /// <summary>
        /// Takes no arguments, so the check must capture whatever state it tests.
        /// </summary>
        public delegate bool SimpleValidationRuleDelegate();
        private SimpleValidationRuleDelegate _validationRuleDelegate;

        public SimpleValidationRule(string propertyName, string brokenDescription, SimpleValidationRuleDelegate validationRuleDelegate) :
            base(propertyName, brokenDescription)
        {
            ValidationRuleDelegate = validationRuleDelegate;
        }

        protected virtual SimpleValidationRuleDelegate ValidationRuleDelegate
        {
            get { return _validationRuleDelegate; }
            set { _validationRuleDelegate = value; }
        }

        /// <summary>
        /// Validates the rule.
        /// </summary>
        /// <param name="domainObject">The domain object.</param>
        /// <returns></returns>
        public override bool ValidateRule(BaseObject domainObject)
        {
            // domainObject is ignored here; a null delegate throws on Invoke.
            return ValidationRuleDelegate.Invoke();
        }
    }
}
