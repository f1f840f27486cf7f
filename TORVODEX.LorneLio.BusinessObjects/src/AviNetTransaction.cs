/*
 * Holds a message together with its database name, carrier, sender, free-text recipient string and
 * a government-message flag. It also picks Type B recipients out of that string. HasTypeBRecipient
 * and TypeBRecipients both read the Type B e-mail domain from ContextHelper.DatabaseSettings on
 * every call, so that setting must be available whenever either one runs.
 */
using System;
using System.Collections.Generic;

using TORVODEX.Shared.Extensions;
using TORVODEX.Shared.Attributes;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;

using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.Helpers;
using TORVODEX.LorneLio.DTOs;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class AviNetTransaction
	{
		#region PrivateVariables

		/// <summary>
		/// Neither constructor sets Timestamp, so it stays null until a caller assigns it.
		/// </summary>
		private DateTime? _timestamp = null;
		private string _databaseName = string.Empty;
		private string _carrier = string.Empty;
		private string _sender = string.Empty;
		private string _recipient = string.Empty;
		private string _message = string.Empty;
		private bool _isGovernmentMessage = false;

		#endregion PrivateVariables

		#region Constructors

		public AviNetTransaction()
		{
		}

		public AviNetTransaction(string databaseName, string carrier, string sender, string recipient, string message, bool isGovernmentMessage)
		{
			_databaseName = databaseName;
			_carrier = carrier;
			_sender = sender;
			_recipient = recipient;
			_message = message;
			_isGovernmentMessage = isGovernmentMessage;
		}

		#endregion Constructors

		#region PublicProperties

		public DateTime? Timestamp
		{
			get { return _timestamp; }
			set { _timestamp = value; }
		}

		public string DatabaseName
		{
			get { return _databaseName; }
			set { _databaseName = value; }
		}

		public string Carrier
		{
			get { return _carrier; }
			set { _carrier = value; }
		}

		public string Sender
		{
			get { return _sender; }
			set { _sender = value; }
		}

		public string Recipient
		{
			get { return _recipient; }
			set { _recipient = value; }
		}

		/// <summary>
		/// Builds a new list on every read. Recipient is split on spaces, commas and semicolons,
		/// and each token is trimmed. A token is kept if it contains '@' plus the configured domain
		/// (a case-insensitive substring match), or if it has no '@' and is exactly seven
		/// characters long. For example, a seven-character token without '@' is kept, while a
		/// three-letter token or an address at another domain is dropped. Empty tokens left by
		/// repeated separators fail both tests.
		/// </summary>
		public List<string> TypeBRecipients
		{
			get
			{			
				List<string> typeBRecipients = new List<string>();
			
				if (HasTypeBRecipient(_recipient))
				{
					foreach (string recipient in _recipient.Split(' ', ',', ';'))
					{
						string typeBRecipient = recipient;
						typeBRecipient = typeBRecipient.Trim();
						if (((!String.IsNullOrEmpty(typeBRecipient)) &&
							    (typeBRecipient.ToLower().Contains(String.Format("@{0}", ContextHelper.DatabaseSettings.EmailTypeBMessagingDomain.ToLower())))) ||
							(!typeBRecipient.Contains("@") && (typeBRecipient.Length == 7)))
						{
							typeBRecipients.Add(typeBRecipient);
						}
					}
				}

				return typeBRecipients;			
			}
		}
		
		public string Message
		{
			get { return _message; }
			set { _message = value; }
		}

		/// <summary>
		/// Counts the UTF-16 characters of Message, so it throws if Message has been set to null.
		/// </summary>
		public int CharacterCount
		{
			get { return _message.Length; }
		}

		public bool IsGovernmentMessage
		{
			get { return _isGovernmentMessage; }
			set { _isGovernmentMessage = value; }
		}

		#endregion PublicProperties
		#region PublicMethods

		/// <summary>
		/// Returns false for null or empty input. It returns true at once if the whole string
		/// contains '@' plus the domain in any letter case. Otherwise it returns true only when
		/// some space-, comma- or semicolon-separated token has no '@' and is seven characters
		/// long.
		/// </summary>
		public static bool HasTypeBRecipient(string recipients)
		{
			if (!String.IsNullOrEmpty(recipients))
			{
				if (recipients.ToLower().Contains(String.Format("@{0}", ContextHelper.DatabaseSettings.EmailTypeBMessagingDomain.ToLower())))
				{
					return true;
				}
				else
				{
					foreach (string recipient in recipients.Split(' ', ',', ';'))
					{
						string typeBRecipient = recipient;
						typeBRecipient = typeBRecipient.Trim();
						if ((!String.IsNullOrEmpty(typeBRecipient))
							 &&
							 (!typeBRecipient.Contains("@") && (typeBRecipient.Length == 7)))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		#endregion PublicMethods
	}
}
