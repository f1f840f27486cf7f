using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Holds two keys as plain strings. No validation rules are added for them.
	/// </summary>
	public class SignalRHubKeyPair: BaseObject
	{
		#region Attributes

		private string _key1;
		private string _key2;

		#endregion

		/// <summary>
		/// Creates a new instance of pair of signal r hub keys
		/// </summary>
		public SignalRHubKeyPair()
		{
			// Both keys start as empty strings rather than null.
			_key1 = string.Empty;
			_key2 = string.Empty;
		}

		#region Public Properties

		/// <summary>
		/// Gets or sets the key 1
		/// </summary>
		public String Key1
		{
			get { return _key1; }
			set { _key1 = value; }
		}

		/// <summary>
		/// Gets or sets the key 2
		/// </summary>
		public String Key2
		{
			get { return _key2; }
			set { _key2 = value; }
		}

		#endregion

	}

	/// <summary>
	/// Collection of pair of SignalRHubKey
	/// </summary>
	public class SignalRHubKeyPairs : BaseObjectList<SignalRHubKeyPair>
	{
		/// <summary>
		/// Creates a new instance of collection of SignalRHubKeyPair
		/// </summary>
		public SignalRHubKeyPairs() { }
	}
}
