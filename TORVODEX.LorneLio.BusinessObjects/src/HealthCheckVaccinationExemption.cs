/*
 * Holds one vaccination exemption for a country entity: an ID, the CountryEntity text it applies
 * to, a caption, a description and a short sort order. Each setter hands the new value to
 * ChangeProperty from BaseObject along with the property name. The constructor starts every field
 * at an empty GUID, an empty string or zero, so no text property reads as null on a new object.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckVaccinationExemption : BaseObject
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="HealthCheckVaccinationExemption">healthCheckVaccinationExemption</see> class.
        /// </summary>
        public HealthCheckVaccinationExemption()
        {
            _id = System.Guid.Empty;
            _countryEntity = string.Empty;
            _caption = string.Empty;
            _description = string.Empty;
            _order = 0;
        }

        #endregion

        #region Fields

        private System.Guid _id;
        private string _countryEntity;
        private string _caption;
        private string _description;
        private short _order;

        #endregion

        #region Properties
        public System.Guid ID
        {
            get { return _id; }
            set { ChangeProperty<System.Guid>("ID", ref _id, value); }
        }

        /// <summary>
        /// CountryEntity is stored as given, with no trimming or case change in this class.
        /// </summary>
        public string CountryEntity
        {
            get { return _countryEntity; }
            set { ChangeProperty<string>("CountryEntity", ref _countryEntity, value); }
        }

        public string Caption
        {
            get { return _caption; }
            set { ChangeProperty<string>("Caption", ref _caption, value); }
        }

        public string Description
        {
            get { return _description; }
            set { ChangeProperty<string>("Description", ref _description, value); }
        }

        public short Order
        {
            get { return _order; }
            set { ChangeProperty<short>("Order", ref _order, value); }
        }

        #endregion
    }
}
