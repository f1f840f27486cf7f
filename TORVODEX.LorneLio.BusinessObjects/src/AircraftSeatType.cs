/*
 * Holds one carrier's seat type: code, display name, colours, image and flags for emergency and
 * default seats. Each setter stores its value through ChangeProperty with the property's name.
 * Name passes through FormatString with arguments true and 20, and the colours with false and 15.
 * CarrierCode and Code are stored as given.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftSeatType: BaseObject
    {
        private Guid _id;
        private string _carrierCode;
        private string _code;
        private string _name;
        private string _backColor;
        private string _foreColor;
        private byte[] _image;
        private bool _isEmergencySeat;
        private bool _isDefault;

        /// <summary>
        /// The constructor leaves _id as Guid.Empty and _carrierCode as null, whereas the other
        /// strings start empty.
        /// </summary>
        public AircraftSeatType()
        {
            _name = string.Empty;
            _code = string.Empty;
            _backColor = string.Empty;
            _foreColor = string.Empty;
            _image = null;
            _isEmergencySeat = false;
            _isDefault = false;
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

        public string CarrierCode
        {
            get
            {
                return _carrierCode;
            }
            set
            {
                ChangeProperty<string>("CarrierCode", ref _carrierCode, value);
            }
        }

        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                ChangeProperty<string>("Code", ref _code, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                ChangeProperty<string>("Name", ref _name, FormatString(value, true, 20));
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

        public bool IsEmergencySeat
        {
            get
            {
                return _isEmergencySeat;
            }
            set
            {
                ChangeProperty<bool>("IsEmergencySeat", ref _isEmergencySeat, value);
            }
        }

        public bool IsDefault
        {
            get
            {
                return _isDefault;
            }
            set
            {
                ChangeProperty<bool>("IsDefault", ref _isDefault, value);
            }
        }

        /// <summary>
        /// Gives the code and the name separated by a comma and a space, so code "E" with name
        /// "Exit" gives "E, Exit".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}", _code, _name);
        }
    }
}
