/*
 * Holds one seat row for seat reports: a number and type as text plus occupied and blocked flags,
 * which are independent, so a seat can be both blocked and occupied.
 */
namespace TORVODEX.LorneLio.BusinessObjects
{
	public class SeatReportItem
	{
		private string _seatNo;
		private string _seatType;
		private bool _isOccupied;
		private bool _isBlocked;

		/// <summary>
		/// A new row has empty strings, which GetSeatsOfType relies on because it calls ToUpper on
		/// SeatType without a null check.
		/// </summary>
		public SeatReportItem()
		{
			_seatNo = string.Empty;
			_seatType = string.Empty;
			_isOccupied = false;
			_isBlocked = false;
		}

		public string SeatNo
		{
			get
			{
				return _seatNo;
			}
			set
			{
				_seatNo = value;
			}
		}

		public string SeatType
		{
			get
			{
				return _seatType;
			}
			set
			{
				_seatType = value;
			}
		}

		public bool IsOccupied
		{
			get
			{
				return _isOccupied;
			}
			set
			{
				_isOccupied = value;
			}
		}

		public bool IsBlocked
		{
			get
			{
				return _isBlocked;
			}
			set
			{
				_isBlocked = value;
			}
		}
    }
}
