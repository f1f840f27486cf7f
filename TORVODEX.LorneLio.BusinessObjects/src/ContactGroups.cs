using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of contact group objects.
	/// </summary>
	[Serializable()]
	public class ContactGroups : BaseObjectList<ContactGroup>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public ContactGroups() { }

		#endregion

		#region Object Instance Methods

		/// <summary>
		/// Adds the specified contact group to the ContactGroup.
		/// </summary>
		/// <param name="contactGroup">ContactGroup object.</param>
		public void AddContactGroup(ContactGroup contactGroup)
		{
			// No duplicate check here; ContactLookups removes duplicate group names when building
			// lookups.
			Add(contactGroup);
		}

		#endregion
	}
}
