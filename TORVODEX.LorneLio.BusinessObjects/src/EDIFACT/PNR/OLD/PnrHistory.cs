/*
 * Records one history entry of a booking: agent, byte-coded type, carrier code, time stamp and a
 * list of PnrHistoryItem objects. The constructor gives both strings empty values and creates the
 * item list empty. IsValid clears the inherited error list and returns true without checking any
 * field.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TORVODEX.LorneLio.BusinessObjects;
using TORVODEX.Shared.Attributes;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR.OLD
{
	public class PnrHistory : EdifactBase
	{
		# region Regular Expressions

		private const string REGEX_ID = "^([a-zA-Z0-9]{2,3})$";
		#endregion

		#region Protected Variables

		private Guid _id;
		private Guid _pnrID;
		private string _agentID;
		private byte _type;
		private string _carrierCode;
		/// <summary>
		/// The constructor leaves this field at default(DateTime), so it serializes that minimum
		/// value until a caller sets it.
		/// </summary>
		private DateTime _timeStamp;
		private List<PnrHistoryItem> _pnrHistoryItemList;
		#endregion

		public PnrHistory()
		{
			_agentID = string.Empty;
			_carrierCode = string.Empty;
			_pnrHistoryItemList = new List<PnrHistoryItem>();
		}

		public override bool IsValid()
		{
			bool isValid = true;
			_validationErrors.Clear();

			return isValid;
		}

		#region "Properties"
		[XmlElement(ElementName = "ID")]
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}

		[XmlElement(ElementName = "PnrID")]
		public Guid PnrID
		{
			get { return _pnrID; }
			set { _pnrID = value; }
		}

		[XmlElement(ElementName = "AgentID")]
		public string AgentID
		{
			get { return _agentID; }
			set { _agentID = value; }
		}


		[XmlElement(ElementName = "Type")]
		public byte Type
		{
			get { return _type; }
			set { _type = value; }
		}

		[XmlElement(ElementName = "CarrierCode")]
		public string CarrierCode
		{
			get { return _carrierCode; }
			set { _carrierCode = value; }
		}

		[XmlElement(ElementName = "TimeStamp")]
		public DateTime TimeStamp
		{
			get { return _timeStamp; }
			set { _timeStamp = value; }
		}

		/// <summary>
		/// Written as a &lt;PnrHistoryItemList&gt; wrapper holding one &lt;PnrHistoryItem&gt; child
		/// per entry.
		/// </summary>
		[NotMapped]
		[XmlArray("PnrHistoryItemList")]
		[XmlArrayItem("PnrHistoryItem")]
		public List<PnrHistoryItem> PnrHistoryItemList
		{
			get { return _pnrHistoryItemList; }
			set { _pnrHistoryItemList = value; }
		}
		#endregion


	}
}
