using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a collection of contact objects.
	/// </summary>
	[Serializable()]
	public class Contacts : BaseObjectList<Contact>
	{
		#region Constructors

		/// <summary>
		/// Public default constructor.
		/// </summary>
		public Contacts() { }

		#endregion
	}
}
