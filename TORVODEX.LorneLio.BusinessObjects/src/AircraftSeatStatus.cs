/*
 * Describes one seat status for display: the status enum value with its back colour, fore colour
 * and an optional image. Each setter routes the new value through ChangeProperty with the
 * property's name, and the colour setters first pass it through FormatString with a limit argument
 * of 15.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftSeatStatus : BaseObject
    {
        private Guid _id;
        /// <summary>
        /// The enum is written as Enums.AircraftSeatStatus because this class has the same name and
        /// would otherwise hide it.
        /// </summary>
        private Enums.AircraftSeatStatus _status;
        private string _backColor;
        private string _foreColor;
        private byte[] _image;

        public AircraftSeatStatus()
        {
            _id = Guid.Empty;
            // 0 is the enum's zero value, whether or not a member is named for it.
            _status = 0;
            _backColor = string.Empty;
            _foreColor = string.Empty;
            _image = null;
        }

        public Guid ID
        {
            get
            {
                return _id;
            }
            set
            {
                ChangeProperty<Guid>("ID", ref _id, value);
            }
        }

        public Enums.AircraftSeatStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                ChangeProperty<Enums.AircraftSeatStatus>("Status", ref _status, value);
            }
        }

        public string BackColor
        {
            get
            {
                return _backColor;
            }
            set
            {
                ChangeProperty<string>("BackColor", ref _backColor, FormatString(value, false, 15));
            }
        }

        public string ForeColor
        {
            get
            {
                return _foreColor;
            }
            set
            {
                ChangeProperty<string>("ForeColor", ref _foreColor, FormatString(value, false, 15));
            }
        }

        public byte[] Image
        {
            get
            {
                return _image;
            }
            set
            {
                ChangeProperty<byte[]>("Image", ref _image, value);
            }
        }

        /// <summary>
        /// Returns the status's enum name, or its number when the value has no named member.
        /// </summary>
        public override string ToString()
        {
            return _status.ToString();
        }
    }
}
