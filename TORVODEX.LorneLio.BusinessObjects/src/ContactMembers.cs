using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of contact member objects.
	/// </summary>
	[Serializable()]
	public class ContactMembers : BaseObjectList<ContactMember>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public ContactMembers() { }

		#endregion

		#region Instance Methods

		/// <summary>
		/// Retrieves a contact member matching the specified contact name.
		/// </summary>
		/// <param name="contactName">A string representing the contact name.</param>
		/// <returns>A ContactMember object; null if not found.</returns>
		public ContactMember GetContactMemberByName(string contactName)
		{
			// Names are compared ignoring case, so "Ann" and "ann" are the same member.
			return this.FirstOrDefault(x => x.ContactName.Equals(contactName, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Adds the specified contact member to the ContactMember.
		/// </summary>
		/// <param name="contactMember">ContactMember object.</param>
		public void AddContactMember(ContactMember contactMember)
		{
			// prevent duplicates
			if (GetContactMemberByName(contactMember.ContactName) == null)
			{
				// A member whose name is already present, ignoring case, is silently not added.
				Add(contactMember);
			}
		}

		/// <summary>
		/// Removes the specified contact member from the ContactMember.
		/// </summary>
		/// <param name="contactMember">ContactMember object.</param>
		public void RemoveContactMember(ContactMember contactMember)
		{
			// Removes by name rather than by reference, so an equal-named instance removes the
			// stored one.
			ContactMember found = GetContactMemberByName(contactMember.ContactName);

			if (found != null)
			{
				base.Remove(found);
			}
		}

		#endregion
	}
}
