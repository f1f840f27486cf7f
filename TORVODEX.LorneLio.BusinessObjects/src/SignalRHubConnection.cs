using System;
using System.Collections.Generic;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	/// <summary>
	/// Represents a SignalR connection.
	/// </summary>
	public class SignalRHubConnection:BaseObject
	{
		/// <summary>
		/// Default class constructor.
		/// </summary>
		public SignalRHubConnection()
		{
			// These properties assign their fields directly rather than through ChangeProperty as
			// the concierge objects do.
			this._signalRHubKeyID = Guid.Empty;
			this._name = string.Empty;
			this._connectionID = string.Empty;
		}

		private Guid _signalRHubKeyID;
		private String _name;
		private String _connectionID;

		/// <summary>
		/// Gets or sets the SignalRHubKeyID property.
		/// </summary>
		public Guid SignalRHubKeyID
		{
			get
			{
				return this._signalRHubKeyID;
			}
			set
			{
				this._signalRHubKeyID = value;
			}
		}

		/// <summary>
		/// Gets or sets the Name property.
		/// </summary>
		public string Name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		/// <summary>
		/// Gets or sets the ConnectionID property.
		/// </summary>
		public string ConnectionID
		{
			get
			{
				return this._connectionID;
			}
			set
			{
				this._connectionID = value;
			}
		}
	}

	/// <summary>
	/// Represents a SignalRHubConnection collection.
	/// </summary>
	public class SignalRHubConnections : BaseObjectList<SignalRHubConnection>
	{
		/// <summary>
		/// Default class constructor.
		/// </summary>
		public SignalRHubConnections()
		{
		}

		/// <summary>
		/// Returns a list of connection ids.
		/// </summary>
		/// <returns></returns>
		public List<String> GetConnectionIDs()
		{
			// One entry per connection in list order, with duplicates and null IDs kept.
			List<String> connectionIDs = new List<string>();

			foreach (SignalRHubConnection signalRHubConnection in this)
			{
				connectionIDs.Add(signalRHubConnection.ConnectionID);
			}

			return connectionIDs;
		}

		/// <summary>
		/// Returns a list of connection ids excluding the calling connection id
		/// </summary>
		/// <returns></returns>
		public List<String> GetConnectionIDs(string callingConnectionID)
		{
			List<String> connectionIDs = new List<string>();

			foreach (SignalRHubConnection signalRHubConnection in this)
			{
				// The != comparison is ordinal, so every entry equal to callingConnectionID is
				// dropped, including duplicates. An ID that differs only in case is kept.
				if (signalRHubConnection.ConnectionID != callingConnectionID)
				{
					connectionIDs.Add(signalRHubConnection.ConnectionID);
				}
			}

			return connectionIDs;
		}

		/// <summary>
		/// Returns a list of pcm connection ids.
		/// </summary>
		/// <returns></returns>
		public List<String> GetPcmConnectionIDs()
		{
			List<String> connectionIDs = new List<string>();

			foreach (SignalRHubConnection signalRHubConnection in this)
			{
				// EndsWith(string) is case-sensitive and uses the current culture, so "_pcm" does
				// not match. A connection with a null Name throws here.
				if (signalRHubConnection.Name.EndsWith("_PCM"))
				{
					connectionIDs.Add(signalRHubConnection.ConnectionID);					
				}
			}

			return connectionIDs;
		}
	}
}
