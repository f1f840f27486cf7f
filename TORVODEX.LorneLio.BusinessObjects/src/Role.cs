/*
 * A role with an ID, a name, a byte rank and an admin flag. CreateValidationRules keeps the base
 * rules and adds one bound to "Name" that calls IsValidName. ToString puts the rank before the
 * name, so rank 2 with name "Agent" gives "2: Agent". Roles uses the rank values to order and swap
 * its entries.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class Role : BaseObject 
    {
        #region Private Members
        private Guid _id;
        private string _name;
        /// <summary>
        /// Roles treats rank 1 as the top of the list, and the byte type limits ranks to 0 through
        /// 255.
        /// </summary>
        private byte _rank;
        private bool _isAdmin;
        #endregion

        #region Constructors
        public Role() 
        {
            _id = Guid.Empty;
            _name = string.Empty;
            _rank = 0;
            _isAdmin = false;
        }
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            // The delegate reads _name when validation runs, so it checks the value as stored
            // after FormatString.
            rules.Add(new SimpleValidationRule("Name", "Role Name is required", new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidName)));
            
            return rules;
        }
        #endregion

        #region Public Methods
        public bool IsValidName()
        {
            // The pattern is anchored only at the end, so it matches any name that ends in at
            // least one word or whitespace character. "Sales Team" and "A-B" pass, while "" and
            // "A-" fail.
            return Regex.IsMatch(_name, @"([\w\s" + @"]{1,50})$");
        }
        #endregion

        #region Public Properties
        public Guid ID
        {
            get { return _id; }
            set
            {
                ChangeProperty<Guid>("ID", ref _id, value);
            }
        }

        public string Name
        {
            get { return _name; }
            set 
            {
                // Formatted with true and 50 before storing, and IsValidName then tests the stored
                // result.
                ChangeProperty<string>("Name", ref _name, FormatString(value, true, 50));
            }
        }

        public byte Rank
        {
            get { return _rank; }
            set 
            {
                ChangeProperty<byte>("Rank", ref _rank, value);
            }
        }

        public bool IsAdmin
        {
            get { return _isAdmin; }
            set
            { 
                ChangeProperty<bool>("IsAdmin", ref _isAdmin, value);
            }
        }
        #endregion

        #region Overriden Methood
        public override string ToString()
        {
            return string.Format("{0}: {1}", this._rank, this._name);
        }
        #endregion
    }
}
