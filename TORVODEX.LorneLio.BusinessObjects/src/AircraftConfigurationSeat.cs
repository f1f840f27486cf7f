/*
 * Describes one seat on a configuration's map: its seat number, caption, seat type, location, X/Y
 * position, deck, page and cabin class code. Row and letter are not stored; they are derived from
 * SeatNo on every read through the shared string extensions, so they always follow the current
 * seat number. Setters go through ChangeProperty, and SeatNo and SeatCaption pass through
 * FormatString first. Copy gives a detached duplicate, used when a configuration is copied for
 * another tail.
 */
using System;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftConfigurationSeat : BaseObject
    {
        private Guid _id;
        private Guid _aircraftConfigurationID;
        private Guid _aircraftSeatTypeID;
        private AircraftSeatType _aircraftSeatType;
        private string _seatNo;
        private string _seatCaption;
        private AircraftSeatLocation _seatLocation;
        private decimal _xPosition;
        private decimal _yPosition;
        private bool _isUpperDeck;
        private string _cabinClassCode;
        private byte _pageIndex;

        /// <summary>
        /// The seat type starts as a new AircraftSeatType rather than null, so AircraftSeatTypeCode
        /// reads its Code. _seatCaption is not assigned here and stays null until set.
        /// </summary>
        public AircraftConfigurationSeat()
        {
            this._id = Guid.Empty;
            this._aircraftConfigurationID = Guid.Empty;
            this._aircraftSeatTypeID = Guid.Empty;
            this._seatNo = string.Empty;
            this._aircraftSeatType = new AircraftSeatType();
            this._seatLocation = AircraftSeatLocation.NotSet;
            this._xPosition = 0;
            this._yPosition = 0;
            this._isUpperDeck = false;
            this._cabinClassCode = string.Empty;
            this._pageIndex = 0;
        }

        public Guid ID
        {
            get { return this._id; }
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        public Guid AircraftConfigurationID
        {
            get { return this._aircraftConfigurationID; }
            set { this.ChangeProperty("AircraftConfigurationID", ref this._aircraftConfigurationID, value); }
        }

        public Guid AircraftSeatTypeID
        {
            get { return this._aircraftSeatTypeID; }
            set { this.ChangeProperty("AircraftSeatTypeID", ref this._aircraftSeatTypeID, value); }
        }

        public AircraftSeatType AircraftSeatType
        {
            get { return this._aircraftSeatType; }
            // Assigned directly, without ChangeProperty, unlike AircraftSeatTypeID. The two are
            // set separately, and nothing in this class keeps them in step.
            set { this._aircraftSeatType = value; }
        }

        public string AircraftSeatTypeCode
        {
            // Empty string once the seat type has been set to null.
            get { return (this._aircraftSeatType == null) ? string.Empty : this.AircraftSeatType.Code; }
        }

        public string SeatNo
        {
            get { return this._seatNo; }
            set { this.ChangeProperty("SeatNo", ref this._seatNo, FormatString(value, true, 5)); }
        }

        public int SeatRow
        {
            // Recomputed from SeatNo on each read with GetNumeric and ToNullSafeInt, with 0 passed
            // to both.
            get { return this._seatNo.GetNumeric(0).ToNullSafeInt(0); }
        }

        public string SeatLetter
        {
            // Recomputed from SeatNo on each read, so it changes whenever SeatNo is set.
            get { return this._seatNo.GetLast(1); }
        }

        public string SeatCaption
        {
            get { return this._seatCaption; }
            set { this.ChangeProperty("SeatCaption", ref this._seatCaption, FormatString(value, true, 1)); }
        }

        public AircraftSeatLocation SeatLocation
        {
            get { return this._seatLocation; }
            set { this.ChangeProperty("SeatLocation", ref this._seatLocation, value); }
        }

        public decimal XPosition
        {
            get { return this._xPosition; }
            set { this.ChangeProperty("XPosition", ref this._xPosition, value); }
        }

        public decimal YPosition
        {
            get { return this._yPosition; }
            set { this.ChangeProperty("YPosition", ref this._yPosition, value); }
        }

        public bool IsUpperDeck
        {
            get { return this._isUpperDeck; }
            set { this.ChangeProperty("IsUpperDeck", ref this._isUpperDeck, value); }
        }

        public string CabinClassCode
        {
            get { return this._cabinClassCode; }
            set { this.ChangeProperty("CabinClassCode", ref this._cabinClassCode, value); }
        }

        public byte PageIndex
        {
            get { return this._pageIndex; }
            set { this.ChangeProperty("PageIndex", ref this._pageIndex, value); }
        }

        public override string ToString()
        {
            return string.Format("Seat No: {0}, Type: {1}", this.SeatNo, this.AircraftSeatTypeCode);
        }

        /// <summary>
        /// Carries over seat type, number, caption, location, position, deck, cabin class and page.
        /// ID and AircraftConfigurationID stay Empty, so the copy is unattached until the caller
        /// sets them.
        /// </summary>
        public AircraftConfigurationSeat Copy()
        {
            return new AircraftConfigurationSeat
            {
                AircraftSeatTypeID = this.AircraftSeatTypeID,
                AircraftSeatType = this.AircraftSeatType,
                SeatNo = this.SeatNo,
                SeatCaption = this.SeatCaption,
                SeatLocation = this.SeatLocation,
                XPosition = this.XPosition,
                YPosition = this.YPosition,
                IsUpperDeck = this.IsUpperDeck,
                CabinClassCode = this.CabinClassCode,
                PageIndex = this.PageIndex
            };
        }
    }
}
