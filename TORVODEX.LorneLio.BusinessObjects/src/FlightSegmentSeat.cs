/*
 * Describes one seat on a flight segment: seat number, type, location, cabin zone, status,
 * availability and its charge with currency, discount and taxes. It can be seeded from an aircraft
 * configuration seat. Row, letter, type name and availability are computed from the stored fields
 * rather than kept separately.
 */
using System;

using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public class FlightSegmentSeat : BaseObject
	{
		private string _seatNo = string.Empty;
		private AircraftSeatType _seatType = null;
		private string _seatTypeName = string.Empty;
		private AircraftSeatLocation _seatLocation = AircraftSeatLocation.NotSet;
		private string _cabinZone = string.Empty;
		private LorneLio.Enums.AircraftSeatStatus _seatStatus = LorneLio.Enums.AircraftSeatStatus.NotSet;
		private bool _isAvailable = false;
		private string _chargeName = string.Empty;
		private string _currencyCode = string.Empty;
		private string _currencySymbol = string.Empty;
		private decimal _amount = 0;
		private decimal _discountAmount = -1;
		private PassengerAncillaryTaxes _taxes = null;

		public FlightSegmentSeat()
			: base()
		{
		}

		/// <summary>
		/// Copies the seat number, seat type object and location straight into the fields,
		/// bypassing FormatString and ChangeProperty.
		/// </summary>
		public FlightSegmentSeat(AircraftConfigurationSeat configurationSeat)
			: this()
		{
			_seatNo = configurationSeat.SeatNo;
			_seatType = configurationSeat.AircraftSeatType;
			_seatLocation = configurationSeat.SeatLocation;
		}

		public string SeatNo
		{
			get { return _seatNo; }
			set { ChangeProperty("SeatNo", ref _seatNo, FormatString(value, true, 4)); }
		}

		public int SeatRow
		{
			// Derived from the seat number through GetNumeric and ToNullSafeInt, passing 0 to
			// each.
			get { return _seatNo.GetNumeric(0).ToNullSafeInt(0); }
		}

		public string SeatLetter { get => _seatNo.GetLast(1); }

		public AircraftSeatType SeatType
		{
			get { return _seatType; }
			set { _seatType = value; }
		}

		public string SeatTypeName
		{
			// An attached seat type object wins; the stored name, which is what the setter
			// changes, is returned only while SeatType is null.
			get { return (_seatType == null ? _seatTypeName : _seatType.Name); }
			set { ChangeProperty("SeatTypeName", ref _seatTypeName, value); }
		}

		public AircraftSeatLocation SeatLocation
		{
			get { return _seatLocation; }
			set { ChangeProperty("SeatLocation", ref _seatLocation, value); }
		}

		public string CabinZone
		{
			get { return _cabinZone; }
			set { ChangeProperty("CabinZone", ref _cabinZone, value); }
		}

		public LorneLio.Enums.AircraftSeatStatus SeatStatus
		{
			get { return _seatStatus; }
			set { ChangeProperty("SeatStatus", ref _seatStatus, value); }
		}

		public bool IsAvailable
		{
			get
			{
				// An explicit status decides first: Available gives true, and any other set status
				// gives false even when the stored flag is true. Only with status NotSet is the
				// flag used, so setting IsAvailable has no visible effect once a status is
				// assigned.
				return ((SeatStatus == LorneLio.Enums.AircraftSeatStatus.NotSet && _isAvailable) ||
					(SeatStatus == LorneLio.Enums.AircraftSeatStatus.Available));
			}

			set { ChangeProperty("IsAvailable", ref _isAvailable, value); }
		}

		public string ChargeName
		{
			get { return _chargeName; }
			set { ChangeProperty("ChargeName", ref _chargeName, value); }
		}

		public string CurrencyCode
		{
			get { return _currencyCode; }
			set { ChangeProperty("CurrencyCode", ref _currencyCode, FormatString(value, false, 3)); }
		}

		public string CurrencySymbol
		{
			get { return _currencySymbol; }
			set { ChangeProperty("CurrencySymbol", ref _currencySymbol, FormatString(value, false, 3)); }
		}

		public decimal Amount
		{
			get { return _amount; }
			set { ChangeProperty("Amount", ref _amount, value); }
		}

		public decimal DiscountAmount
		{
			get { return _discountAmount; }
			set { ChangeProperty("DiscountAmount", ref _discountAmount, value); }
		}

		public PassengerAncillaryTaxes Taxes
		{
			get { return _taxes; }
			set { _taxes = value; }
		}

		public bool HasTaxes
		{
			// False both for a null tax collection and for an empty one.
			get { return ((_taxes != null) && (_taxes.Count > 0)); }
		}

		public override string ToString()
		{
			return $"Seat No: {SeatNo}, Type: {SeatTypeName}, Location: {SeatLocation.GetDescription()}, Status: {SeatStatus.GetDescription()}";
		}
	}
}
