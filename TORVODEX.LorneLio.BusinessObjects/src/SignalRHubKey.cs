using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// SignalRHubKey
	/// </summary>
	public class SignalRHubKey : BaseObject
	{
		/// <summary>
		/// Initialize a new instance of the LorneLio SignalRHubKey
		/// </summary>
		public SignalRHubKey()
		{
			// ID and Key assign their fields directly, without ChangeProperty.
			this._id = Guid.Empty;
			this._key = string.Empty;
		}

		#region Attributes
		private Guid _id;
		private String _key;
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or set the ID
		/// </summary>
		public Guid ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		/// <summary>
		/// Gets or set the Key
		/// </summary>
		public string Key
		{
			get
			{
				return this._key;
			}
			set
			{
				// Nothing here rejects null or empty keys.
				this._key = value;
			}
		}
		#endregion
	}

	/// <summary>
	/// Collection of SignalRHubKey
	/// </summary>
	public class SignalRHubKeys : BaseObjectList<SignalRHubKey>
	{
		/// <summary>
		/// Initialize a new instance of the LorneLio SignalRHubKeys
		/// </summary>
		public SignalRHubKeys()
		{

		}
	}
}
