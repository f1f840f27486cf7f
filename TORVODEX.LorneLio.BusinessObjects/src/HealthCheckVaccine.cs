/*
 * Describes one vaccine by a GUID ID, a name, a description, a numeric CvxCode, a manufacturer and
 * a text MvxCode. Setters pass through ChangeProperty from BaseObject with the property's name.
 * The constructor fills every field with an empty GUID, an empty string, zero or false.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckVaccine : BaseObject
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="HealthCheckVaccine">healthCheckVaccine</see> class.
        /// </summary>
        public HealthCheckVaccine()
        {
            _id = System.Guid.Empty;
            _name = string.Empty;
            _description = string.Empty;
            _cvxCode = 0;
            _manufacturer = string.Empty;
            _mvxCode = string.Empty;
            _isActive = false;
        }

        #endregion

        #region Fields

        private System.Guid _id;
        private string _name;
        private string _description;
        private int _cvxCode;
        private string _manufacturer;
        private string _mvxCode;
        private bool _isActive;

        #endregion

        #region Properties
        public System.Guid ID
        {
            get { return _id; }
            set { ChangeProperty<System.Guid>("ID", ref _id, value); }
        }

        public string Name
        {
            get { return _name; }
            set { ChangeProperty<string>("Name", ref _name, value); }
        }

        public string Description
        {
            get { return _description; }
            set { ChangeProperty<string>("Description", ref _description, value); }
        }

        /// <summary>
        /// CvxCode is an int that starts at 0, while MvxCode is kept as a string that starts empty,
        /// so the two codes are stored and compared differently.
        /// </summary>
        public int CvxCode
        {
            get { return _cvxCode; }
            set { ChangeProperty<int>("CvxCode", ref _cvxCode, value); }
        }

        public string Manufacturer
        {
            get { return _manufacturer; }
            set { ChangeProperty<string>("Manufacturer", ref _manufacturer, value); }
        }

        public string MvxCode
        {
            get { return _mvxCode; }
            set { ChangeProperty<string>("MvxCode", ref _mvxCode, value); }
        }
        #endregion
    }
}
