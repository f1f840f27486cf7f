/*
 * Holds a named package of IATA message configurations tied to a workflow, and a list type that
 * keeps packages unique by ID. The package adds two validation rules to the base list, which
 * require a non-empty Name and Description. Every property write goes through ChangeProperty, and
 * helper members count, add and clear entries in its IataMessageConfigs collection while allowing
 * that collection to be null. IataMessagePackages skips duplicates on insert, finds packages by ID
 * and copies the active ones into a new list of the same type.
 */
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class IataMessagePackage : BaseObject
    {
        #region Member Variables

        private Guid _id;
        private Guid _workflowID;
        private string _name;
        private string _description;
        private bool _isActive;

        /// <summary>
        /// The constructor creates this collection empty, but the public setter can replace it with
        /// null. The Has, Count, Add and Delete members below each guard against that case.
        /// </summary>
        private IataMessageConfigs _iataMessageConfigs;

        #endregion Member Variables

        #region Constructor

        public IataMessagePackage()
        {
            _id = Guid.Empty;
            _workflowID = Guid.Empty;
            _name = string.Empty;
            _description = string.Empty;
            _isActive = false;
            _iataMessageConfigs = new IataMessageConfigs();
        }

        #endregion Constructor

        #region Validation Helpers

        /// <summary>
        /// Adds to the base rule list instead of replacing it, so the base rules still run. Each
        /// rule pairs a property name and message with one of the parameterless predicates below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> validationRules = base.CreateValidationRules();
            validationRules.Add(new SimpleValidationRule("Name", "Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));
            validationRules.Add(new SimpleValidationRule("Description", "Description is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidDescription)));

            return validationRules;
        }

        public bool IsValidName()
        {
            bool valid = false;

            // Null and empty both fail. A name of only spaces, such as "  ", passes because only
            // IsNullOrEmpty is checked.
            if (!string.IsNullOrEmpty(_name))
            {
                valid = true;
            }

            return valid;
        }

        public bool IsValidDescription()
        {
            bool valid = false;

            if (!string.IsNullOrEmpty(_description))
            {
                valid = true;
            }

            return valid;
        }

        #endregion Validation Helpers

        #region BO Properties

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty("ID", ref _id, value); }
        }

        public Guid WorkflowID
        {
            get { return _workflowID; }
            set { ChangeProperty("WorkflowID", ref _workflowID, value); }
        }

        public string Name
        {
            get { return _name; }
            // The stored value is whatever FormatString returns for the arguments false and 50,
            // which may differ from the raw input. Description uses 500 instead.
            set { ChangeProperty("Name", ref _name, FormatString(value, false, 50)); }
        }

        public string Description
        {
            get { return _description; }
            set { ChangeProperty("Description", ref _description, FormatString(value, false, 500)); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty("IsActive", ref _isActive, value); }
        }

        public IataMessageConfigs IataMessageConfigs
        {
            get { return _iataMessageConfigs; }
            set { ChangeProperty("IataMessageConfigs", ref _iataMessageConfigs, value); }
        }

        public bool HasIataMessageConfigs
        {
            get
            {
                bool value = false;

                // Returns false when the reference is null and also when the collection holds zero
                // items, so callers can read counts without a null check.
                if (_iataMessageConfigs != null && _iataMessageConfigs.Count > 0)
                    value = true;

                return value;
            }
        }

        public int IataMessageConfigsCount
        {
            get
            {
                int value = 0;

                // Going through HasIataMessageConfigs gives 0 for a null collection instead of
                // throwing.
                if (this.HasIataMessageConfigs)
                    value = _iataMessageConfigs.Count;

                return value;
            }
        }

        #endregion BO Properties

        #region Core Methods

        public override string ToString()
        {
            return string.Format("Name: {0}", _name);
        }

        public void AddIataMessageConfig(IataMessageConfig iataMessageConfig)
        {
            // If the collection was set to null, the config is dropped without notice and no new
            // collection is created.
            if (_iataMessageConfigs != null)
                this.IataMessageConfigs.AddIataMessageConfig(iataMessageConfig);
        }

        public void DeleteIataMessageConfigs()
        {
            // Clears the existing collection in place instead of assigning a new one, so any other
            // holder of the same reference also sees it empty.
            if (this.HasIataMessageConfigs) _iataMessageConfigs.Clear();
        }

        #endregion Core Methods
    }

    public class IataMessagePackages : BaseObjectList<IataMessagePackage>
    {
        #region Constructor

        public IataMessagePackages()
            : base()
        {
        }

        #endregion Constructor

        #region Core Methods

        /// <summary>
        /// Skips any package whose ID is already in the list, so the first one added wins. For
        /// example, two new packages that both still have Guid.Empty as their ID end up as a single
        /// entry.
        /// </summary>
        public void AddIataMessagePackage(IataMessagePackage iataMessagePackage)
        {
            IataMessagePackage existing = this.FirstOrDefault(x => x.ID.Equals(iataMessagePackage.ID));
            if (existing == null)
            {
                this.Add(iataMessagePackage);
            }
        }

        public bool HasPackage(Guid packageID)
        {
            return this.Any(x => x.ID.Equals(packageID));
        }

        public IataMessagePackage GetIataMessagePackageByID(Guid id)
        {
            // Matches on ID through the SingleOrNull extension. On the AddIataMessagePackage path,
            // IDs are kept unique.
            return this.SingleOrNull(x => x.ID.Equals(id));
        }

        public IataMessagePackages GetActiveReportPackages()
        {
            // Filters on IsActive and converts the result with ToObjectList into a new
            // IataMessagePackages that holds the same package objects.
            return this.Where(x => x.IsActive).ToObjectList<IataMessagePackage, IataMessagePackages>();
        }

        #endregion Core Methods
    }
}
