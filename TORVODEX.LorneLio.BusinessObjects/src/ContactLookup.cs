using System;
using System.Linq.Expressions;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a ContactLookup business object.
	/// </summary>
	[Serializable()]
	public class ContactLookup : BaseObject
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public ContactLookup()
		{
			// A ContactLookup is either a group, with its members and a derived email, or a single
			// member with its own email.
			_contactType = ContactLookupType.NotSet;
			_name = string.Empty;
			_email = string.Empty;
			_contactMembers = new ContactMembers();
		}

		/// <summary>
		/// Public overloaded constructor.
		/// </summary>
		/// <param name="contactGroup">A ContactGroup object.</param>
		public ContactLookup(ContactGroup contactGroup)
		{
			_contactType = ContactLookupType.ContactGroup;
			_name = contactGroup.GroupName;
			_email = string.Empty;
			// Shares the group's member list rather than copying it, so later changes to that list
			// show up in Email.
			_contactMembers = contactGroup.ContactMembers;
		}

		/// <summary>
		/// Public overloaded constructor.
		/// </summary>
		/// <param name="contactMember">A ContactMember object.</param>
		public ContactLookup(ContactMember contactMember)
		{
			_contactType = ContactLookupType.ContactMember;
			_name = contactMember.ContactName;
			_email = contactMember.Email;
			_contactMembers = null;
		}

		#endregion

		#region Properties

		private ContactLookupType _contactType;
		public ContactLookupType ContactType
		{
			get { return _contactType; }
			set { ChangeProperty<ContactLookupType>("ContactType", ref _contactType, value); }
		}

		private string _name;
		public string Name
		{
			get { return _name; }
			set { ChangeProperty<string>("Name", ref _name, value); }
		}

		private string _email;
		public string Email
		{
			get
			{
				// find all emails associated with the group
				if (this.ContactType == ContactLookupType.ContactGroup && this.ContactMembers != null)
				{
					_email = string.Empty;

					foreach (ContactMember member in this.ContactMembers)
					{
						_email += string.Format("{0}; ", member.Email);
					}
					// Trim removes the trailing space left by the last "; " so that the final ";"
					// can be removed next.
					_email = _email.Trim();

					// remove the extraneous ; if there any at the end of the string
					if (_email.EndsWith(";"))
					{
						_email = _email.Substring(0, _email.Length - 1);
					}
				}
				return _email;
			}
			set { ChangeProperty<string>("Email", ref _email, value); }
		}

		private ContactMembers _contactMembers;
		public ContactMembers ContactMembers
		{
			get { return _contactMembers; }
			set { _contactMembers = value; }
		}

		#endregion
	}
}
