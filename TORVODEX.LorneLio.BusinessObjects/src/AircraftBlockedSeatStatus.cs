/*
 * Describes how one blocked-seat status is displayed: its status value, background and foreground
 * color strings and an optional image. AircraftBlockedSeatStatuses searches a list of these to
 * pick the colors for a status. Status, colors and image are all set through ChangeProperty, and
 * both color strings are first run through FormatString with the same arguments.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using BO = TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftBlockedSeatStatus : BaseObject
    {
        #region Attributes
        private Enums.AircraftBlockedSeatStatus _status;
        private string _backColor;
        private string _foreColor;
        private byte[] _image;
        #endregion

        #region Constructor
        public AircraftBlockedSeatStatus()
        {
            // Calling new on the enum gives its zero value as the starting status.
            _status = new Enums.AircraftBlockedSeatStatus();
            _backColor = string.Empty;
            _foreColor = string.Empty;
            _image = null;
        }
        #endregion

        #region Properties
        public Enums.AircraftBlockedSeatStatus Status
        {
            get { return _status; }
            set { ChangeProperty(nameof(Status), ref _status, value); }
        }

        public String BackColor
        {
            get { return _backColor; }
            set { ChangeProperty(nameof(BackColor), ref _backColor, FormatString(value, false, 15)); }
        }

        public String ForeColor
        {
            get { return _foreColor; }
            set { ChangeProperty(nameof(ForeColor), ref _foreColor, FormatString(value, false, 15)); }
        }

        public byte[] Image
        {
            get { return _image; }
            set { ChangeProperty(nameof(Image), ref _image, value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns only the status name, so two entries with the same status print the same.
        /// </summary>
        public override String ToString()
        {
            return _status.ToString();
        }
        #endregion
    }
}
