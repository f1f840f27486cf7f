/*
 * Holds one requirement entry that is tied to a health check rule through HealthCheckRuleID, with
 * a caption, a description and a short sort order. Each setter hands the new value to
 * ChangeProperty from BaseObject along with the property's name, so renaming a property means
 * changing its string argument too.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class HealthCheckRuleRequirement : BaseObject
    {
        #region Construction

        /// <summary>
        /// Instantiates a new instance of the <see cref="HealthCheckRuleRequirement">healthCheckRuleRequirement</see> class.
        /// </summary>
        public HealthCheckRuleRequirement()
        {
            // The constructor starts every field at an empty GUID, an empty string or zero. A new
            // requirement therefore has no null text and points at no rule until HealthCheckRuleID
            // is set.
            _id = System.Guid.Empty;
            _healthCheckRuleID = System.Guid.Empty;
            _caption = string.Empty;
            _description = string.Empty;
            _order = 0;
        }

        #endregion

        #region Fields

        private System.Guid _id;
        private System.Guid _healthCheckRuleID;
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

        public System.Guid HealthCheckRuleID
        {
            get { return _healthCheckRuleID; }
            set { ChangeProperty<System.Guid>("HealthCheckRuleID", ref _healthCheckRuleID, value); }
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

        /// <summary>
        /// Order is a short, so it holds values from -32768 to 32767.
        /// </summary>
        public short Order
        {
            get { return _order; }
            set { ChangeProperty<short>("Order", ref _order, value); }
        }

        #endregion
    }
}
