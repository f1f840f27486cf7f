using System;
using System.Linq;
using TORVODEX.Shared.BOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of contact lookup objects.
	/// </summary>
	[Serializable()]
	public class ContactLookups : BaseObjectList<ContactLookup>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public ContactLookups() { }

		/// <summary>
		/// Public overloaded constructor.
		/// </summary>
		/// <param name="contactGroups">A collection of ContactGroup objects.</param>
		/// <param name="contactMembers">A collection of ContactMember objects.</param>
		public ContactLookups(ContactGroups contactGroups, ContactMembers contactMembers)
		{
			// Groups are added before members. Duplicates are checked only within the same type,
			// so a group and a member may share a name.
			foreach (ContactGroup group in contactGroups)
			{
				this.AddContactLookup(group);
			}

			// A null collection passed to this constructor throws when enumerated.
			foreach (ContactMember member in contactMembers)
			{
				this.AddContactLookup(member);
			}
		}

		#endregion

		#region Object Instance Methods

		/// <summary>
		/// Retrieves a contact lookup matching the specified contact type and contact name.
		/// </summary>
		/// <param name="contactType">The specified ContactLookupType.</param>
		/// <param name="name">A string representing the contact list name.</param>
		/// <returns>A ContactLookup object; null if not found.</returns>
		public ContactLookup GetContactLookupByTypeAndName(ContactLookupType contactType, string name)
		{
			// The contact type must match exactly, and the name is compared ignoring case.
			return this.FirstOrDefault(x => x.ContactType == contactType && x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Adds the specified contact group to the ContactLookup collection.
		/// </summary>
		/// <param name="contactGroup">ContactGroup object.</param>
		public void AddContactLookup(ContactGroup contactGroup)
		{
			// do not add duplicates
			if (GetContactLookupByTypeAndName(ContactLookupType.ContactGroup, contactGroup.GroupName) == null)
			{
				// add new contact lookup item...
				base.Add(new ContactLookup(contactGroup));
			}
		}

		/// <summary>
		/// Adds the specified contact member to the ContactLookup collection.
		/// </summary>
		/// <param name="contactMember">ContactMember object.</param>
		public void AddContactLookup(ContactMember contactMember)
		{
			// do not add duplicates
			if (GetContactLookupByTypeAndName(ContactLookupType.ContactMember, contactMember.ContactName) == null)
			{
				// add new contact lookup item...
				base.Add(new ContactLookup(contactMember));
			}
		}

		#endregion
	}
}
