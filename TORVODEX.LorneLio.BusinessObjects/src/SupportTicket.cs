/*
 * Holds a support request's e-mail, subject and description and adds one validation rule per field
 * to those supplied by BaseObject. Each rule only checks that its field is non-empty, and each
 * setter passes its change to the base ChangeProperty under the same name string its rule uses.
 */
using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class SupportTicket : BaseObject
    {
        private string _email = string.Empty;
        private string _subject = string.Empty;
        private string _description = string.Empty;

        public SupportTicket()
        {
        }

        /// <summary>
        /// Starts from the base list so inherited rules still apply, then appends the Email,
        /// Subject and Description rules in that order.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> vrList = base.CreateValidationRules();
            vrList.Add(new SimpleValidationRule("Email", "E-mail is invalid", this.IsValidEmail));
            vrList.Add(new SimpleValidationRule("Subject", "Subject is invalid", this.IsValidSubject));
            vrList.Add(new SimpleValidationRule("Description", "Description is invalid", this.IsValidDescription));
            return vrList;
        }

        /// <summary>
        /// Only null or empty fails; a single space or text without an @ passes, since no format is
        /// checked.
        /// </summary>
        public bool IsValidEmail()
        {
            return !string.IsNullOrEmpty(_email);
        }

        public bool IsValidSubject()
        {
            return !string.IsNullOrEmpty(_subject);
        }

        public bool IsValidDescription()
        {
            return !string.IsNullOrEmpty(_description);
        }

        public string Email 
        { 
            get { return _email; }
            set
            {
                base.ChangeProperty<string>("Email", ref _email, value);
            }
        }

        public string Subject 
        { 
            get { return _subject; }
            set
            {
                base.ChangeProperty<string>("Subject", ref _subject, value);
            }
        }

        public string Description 
        { 
            get { return _description;}
            set
            {
                base.ChangeProperty<string>("Description", ref _description, value);
            }
        }
    }
}
