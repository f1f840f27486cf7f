/*
 * Holds one record of an API exchange: the interface and accounting transaction type, whether it
 * ran in a test environment, the flight and passenger it concerns, the calling method, the request
 * and response messages, and the user. It has no logic beyond get/set properties over private
 * fields. Callers pick one of the two constructors and then fill the remaining fields one by one.
 * ApiTransactions gathers these records in the shared BaseObjectList type.
 */
using System;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Enums;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public class ApiTransaction
	{
		#region PrivateVariables

		/// <summary>
		/// Every field starts empty: Guid.Empty, a null date or an empty string. A new record
		/// therefore names no flight or passenger until a caller sets them, and its strings are not
		/// null unless a caller assigns null.
		/// </summary>
		private Guid _id = Guid.Empty;
		private DateTime? _timestampUTC = null;
		private ApiCommsInterfaceType _apiType = default(ApiCommsInterfaceType);
		private AccountingApiTransactionType _transactionType = default(AccountingApiTransactionType);
		private bool _isTestEnvironment = false;
		private Guid _flightID = Guid.Empty;
		private string _flightItinerary = string.Empty;
		private string _carrierCode = string.Empty;
		private string _flightNo = string.Empty;
		private DateTime? _flightDate = null;
		private string _origin = string.Empty;
		private string _destination = string.Empty;
		private Guid _passengerID = Guid.Empty;
		private string _pnr = string.Empty;
		private string _lastName = string.Empty;
		private string _firstName = string.Empty;
		private DateTime? _dob = null;
		private string _callingMethod = string.Empty;
		private string _requestMessage = string.Empty;
		private string _responseMessage = string.Empty;
		private string _username = string.Empty;

		#endregion PrivateVariables

		#region Constructors

		/// <summary>
		/// Leaves every field at its default. The three-argument constructor chains to this one
		/// first, then overwrites only the interface type, the transaction type and the test flag.
		/// </summary>
		public ApiTransaction()
		{
		}

		public ApiTransaction(ApiCommsInterfaceType apiType, AccountingApiTransactionType transactionType, bool isTestEnvironment) : this()
		{
			_apiType = apiType;
			_transactionType = transactionType;
			_isTestEnvironment = isTestEnvironment;
		}

		#endregion Constructors

		#region PublicProperties

		/// <summary>
		/// ID and TimestampUTC are not generated here. They stay Guid.Empty and null until a caller
		/// assigns them.
		/// </summary>
		public Guid ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public DateTime? TimestampUTC
		{
			get { return _timestampUTC; }
			set { _timestampUTC = value; }
		}

		public ApiCommsInterfaceType ApiType
		{
			get { return _apiType; }
			set { _apiType = value; }
		}

		public AccountingApiTransactionType TransactionType
		{
			get { return _transactionType; }
			set { _transactionType = value; }
		}

		public bool IsTestEnvironment
		{
			get { return _isTestEnvironment; }
			set { _isTestEnvironment = value; }
		}

		public Guid FlightID
		{
			get { return _flightID; }
			set { _flightID = value; }
		}

		public string FlightItinerary
		{
			get { return _flightItinerary; }
			set { _flightItinerary = value; }
		}

		public string CarrierCode
		{
			get { return _carrierCode; }
			set { _carrierCode = value; }
		}

		public string FlightNo
		{
			get { return _flightNo; }
			set { _flightNo = value; }
		}

		public DateTime? FlightDate
		{
			get { return _flightDate; }
			set { _flightDate = value; }
		}

		public string Origin
		{
			get { return _origin; }
			set { _origin = value; }
		}

		public string Destination
		{
			get { return _destination; }
			set { _destination = value; }
		}

		public Guid PassengerID
		{
			get { return _passengerID; }
			set { _passengerID = value; }
		}

		public string PNR
		{
			get { return _pnr; }
			set { _pnr = value; }
		}

		public string LastName
		{
			get { return _lastName; }
			set { _lastName = value; }
		}

		public string FirstName
		{
			get { return _firstName; }
			set { _firstName = value; }
		}

		public DateTime? DOB
		{
			get { return _dob; }
			set { _dob = value; }
		}

		public string CallingMethod
		{
			get { return _callingMethod; }
			set { _callingMethod = value; }
		}

		public string RequestMessage
		{
			get { return _requestMessage; }
			set { _requestMessage = value; }
		}

		public string ResponseMessage
		{
			get { return _responseMessage; }
			set { _responseMessage = value; }
		}

		public string Username
		{
			get { return _username; }
			set { _username = value; }
		}

		#endregion PublicProperties
	}

	#region ApiTransactions

	/// <summary>
	/// Serializable collection type for these records. All list behaviour comes from
	/// BaseObjectList, and this class adds only a parameterless constructor.
	/// </summary>
	[Serializable]
	public class ApiTransactions : BaseObjectList<ApiTransaction>
	{
		public ApiTransactions() : base() { }
	}

	#endregion ApiTransactions
}
