/*
 * Holds a travel class's ID, name and description, with a list type that adds nothing to its
 * BaseObjectList base.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftTravelClass : BaseObject
    {
        private Guid _id;
        private string _className;
        private string _description;

        public AircraftTravelClass() : base()
        {
            _id = Guid.Empty;
            _className = string.Empty;
            _description = string.Empty;
        }

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public string ClassName
        {
            get { return _className; }
            // ClassName (maximum 20) and Description (maximum 200) both go through FormatString
            // with AllowEmpty false before ChangeProperty stores them.
            set { ChangeProperty(nameof(ClassName), ref _className, FormatString(value, AllowEmpty: false, MaxLength: 20)); }
        }

        public string Description
        {
            get { return _description; }
            set { ChangeProperty(nameof(Description), ref _description, FormatString(value, AllowEmpty: false, MaxLength: 200)); }
        }
    }

    [Serializable]
    public class AircraftTravelClasses : BaseObjectList<AircraftTravelClass>
    {
        public AircraftTravelClasses()
        {
        }
    }
}
