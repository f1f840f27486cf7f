/*
 * Represents one text label placed on a configuration's seat map: its text, X/Y position, deck and
 * page, and whether it marks a row number. Setters go through BaseObject.ChangeProperty, and the
 * text passes through FormatString first. Copy produces a detached duplicate, which
 * AircraftConfigurationLabels.Copy uses when a whole configuration is copied.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftConfigurationLabel : BaseObject
    {
        private Guid _id;
        private Guid _aircraftConfigurationID;
        private string _labelText;
        private decimal _xPosition;
        private decimal _yPosition;
        private bool _isRowNo;
        private bool _isUpperDeck;
        private byte _pageIndex;

        /// <summary>
        /// A new label starts unattached, with empty keys, on the main deck at page 0 and position
        /// 0,0.
        /// </summary>
        public AircraftConfigurationLabel()
        {
            this._id = Guid.Empty;
            this._aircraftConfigurationID = Guid.Empty;
            this._labelText = string.Empty;
            this._xPosition = 0;
            this._yPosition = 0;
            this._isRowNo = false;
            this._isUpperDeck = false;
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

        public string LabelText
        {
            get { return this._labelText; }
            set { this.ChangeProperty("LabelText", ref this._labelText, FormatString(value, false, 20)); }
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

        /// <summary>
        /// Marks the label as a row number; ToString then prints "row" instead of "label".
        /// </summary>
        public bool IsRowNo
        {
            get { return this._isRowNo; }
            set { this.ChangeProperty("IsRowNo", ref this._isRowNo, value); }
        }

        public byte PageIndex
        {
            get { return this._pageIndex; }
            set { this.ChangeProperty("PageIndex", ref this._pageIndex, value); }
        }

        public override string ToString()
        {
            return string.Format("Type: {0}, Text: {1}", this.IsRowNo ? "row" : "label", this.LabelText);
        }

        /// <summary>
        /// Copies only the display fields. ID and AircraftConfigurationID stay Empty, so the copy
        /// belongs to no configuration until the caller assigns one.
        /// </summary>
        public AircraftConfigurationLabel Copy()
        {
            return new AircraftConfigurationLabel
            {
                LabelText = this.LabelText,
                XPosition = this.XPosition,
                YPosition = this.YPosition,
                IsRowNo = this.IsRowNo,
                IsUpperDeck = this.IsUpperDeck,
                PageIndex = this.PageIndex
            };
        }
    }
}
