/*
 * Holds one cabin layout template as a change-tracked business object. The constructor writes the
 * fields directly, so a new instance records no changes, while each of the six public setters goes
 * through the inherited ChangeProperty. ToString builds a short label and Copy produces a separate
 * instance.
 */
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using System;
using BO = TORVODEX.LorneLio.BusinessObjects;

namespace TORVODEX.LorneLio.BusinessObjects
{
    /// <summary>
    /// Cabin layout template. The seat columns are split into up to three blocks, each a byte
    /// count.
    /// </summary>
    [Serializable]
    public class AircraftBodyTemplate : BaseObject
    {
        #region Attributes
        private Guid _id;
        private string _layout;
        private Enums.AircraftBodyType _bodyType;
        private byte _columnsInBlock1;
        private byte _columnsInBlock2;
        private byte _columnsInBlock3;
        #endregion

        #region Constructor
        public AircraftBodyTemplate()
        {
            _id = Guid.Empty;
            _layout = string.Empty;
            // Constructing the enum gives its zero value, whichever member that is.
            _bodyType = new Enums.AircraftBodyType();
            // Each block starts at 0; as bytes, a block holds 0 to 255 columns.
            _columnsInBlock1 = 0;
            _columnsInBlock2 = 0;
            _columnsInBlock3 = 0;
        }
        #endregion

        #region Properties
        public Guid ID
        {
            get { return _id; }
            // nameof keeps the tracked property name in step if the property is renamed.
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public String Layout
        {
            get { return _layout; }
            // Layout is limited to 5 characters by FormatString.
            set { ChangeProperty(nameof(Layout), ref _layout, FormatString(value, true, 5)); }
        }

        public Enums.AircraftBodyType BodyType
        {
            get { return _bodyType; }
            set { ChangeProperty(nameof(BodyType), ref _bodyType, value); }
        }

        public byte ColumnsInBlock1
        {
            get { return _columnsInBlock1; }
            set { ChangeProperty(nameof(ColumnsInBlock1), ref _columnsInBlock1, value); }
        }

        public byte ColumnsInBlock2
        {
            get { return _columnsInBlock2; }
            set { ChangeProperty(nameof(ColumnsInBlock2), ref _columnsInBlock2, value); }
        }

        public byte ColumnsInBlock3
        {
            get { return _columnsInBlock3; }
            set { ChangeProperty(nameof(ColumnsInBlock3), ref _columnsInBlock3, value); }
        }
        #endregion

        #region Methods
        public override String ToString()
        {
            // ID and the three column counts are left out of this label.
            return $"Body Type: {BodyType.GetDescription()}, Layout: {Layout}";
        }

        /// <summary>
        /// Every value goes back through the setters, so the copy is formatted again and records
        /// its own change tracking.
        /// </summary>
        public AircraftBodyTemplate Copy()
        {
            // ID is copied as well, so the copy keeps the same identity. All fields are value
            // types or strings, so later edits to one instance never reach the other.
            return new AircraftBodyTemplate()
            {
                ID = this.ID,
                Layout = this.Layout,
                BodyType = this.BodyType,
                ColumnsInBlock1 = this.ColumnsInBlock1,
                ColumnsInBlock2 = this.ColumnsInBlock2,
                ColumnsInBlock3 = this.ColumnsInBlock3
            };
        }
        #endregion
    }
}
