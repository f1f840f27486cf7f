/*
 * Describes an aircraft type by make, model, type and body type, plus an AircraftTypes list that
 * links types with their tails in both directions. Validation rejects empty text fields and a
 * BodyType of NotSet, so a new instance is invalid until all four are filled.
 * AircraftTypes.SetAircraftTails gives each type the tails whose AircraftTypeID matches and points
 * those tails back at the type.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;
using TORVODEX.LorneLio.Enums;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftType : BaseObject
    {
        private Guid _id;
        private string _make;
        private string _model;
        private string _type;
        private AircraftBodyType _bodyType;
        private AircraftTails _aircraftTails;

        public AircraftType() : base()
        {
            _id = Guid.Empty;
            _make = string.Empty;
            _model = string.Empty;
            _type = string.Empty;
            _bodyType = AircraftBodyType.NotSet;
            // Starts as null, unlike the lists on AircraftTail, so check for null before reading
            // it; AircraftTypes.SetAircraftTails fills it.
            _aircraftTails = null;
        }

        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();

            rules.Add(new SimpleValidationRule(nameof(Make), "Make is required", IsValidMake));
            rules.Add(new SimpleValidationRule(nameof(Model), "Model is required", IsValidModel));
            rules.Add(new SimpleValidationRule(nameof(Type), "Type is required", IsValidType));
            rules.Add(new SimpleValidationRule(nameof(BodyType), "Body Type is required", IsValidBodyType));
            return rules;
        }

        public bool IsValidMake()
        {
            return !string.IsNullOrEmpty(_make);
        }

        public bool IsValidModel()
        {
            return !string.IsNullOrEmpty(_model);
        }

        public bool IsValidType()
        {
            return !string.IsNullOrEmpty(_type);
        }

        public bool IsValidBodyType()
        {
            // NotSet is the constructor's default, so body type must be chosen explicitly to pass
            // this rule.
            return _bodyType != AircraftBodyType.NotSet;
        }

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public string Make
        {
            get { return _make; }
            // The setters allow an empty value, so emptiness is caught by the validation rules
            // rather than on assignment; FormatString is given a maximum of 20 for each text
            // field.
            set { ChangeProperty(nameof(Make), ref _make, FormatString(value, AllowEmpty: true, MaxLength: 20)); }
        }

        public string Model
        {
            get { return _model; }
            set { ChangeProperty(nameof(Model), ref _model, FormatString(value, AllowEmpty: true, MaxLength: 20)); }
        }

        public string Type
        {
            get { return _type; }
            set { ChangeProperty(nameof(Type), ref _type, FormatString(value, AllowEmpty: true, MaxLength: 20)); }
        }

        public AircraftBodyType BodyType
        {
            get { return _bodyType; }
            set { ChangeProperty(nameof(BodyType), ref _bodyType, value); }
        }

        public AircraftTails AircraftTails
        {
            get { return _aircraftTails; }
            set { ChangeProperty(nameof(AircraftTails), ref _aircraftTails, value); }
        }

        public override string ToString()
        {
            // For make "M", model "X" and type "T" this gives "M X-T".
            return string.Format("{0} {1}-{2}", Make, Model, Type);
        }
    }
    [Serializable]
    public class AircraftTypes : BaseObjectList<AircraftType>
    {
        public AircraftTypes()
        {
        }

        public void AddAircraftType(AircraftType aircraftType)
        {
            // No duplicate check, unlike AircraftTails.AddAircraftTail, so the same type can be
            // added twice.
            this.Add(aircraftType);
        }

        public List<Guid> AircraftTypeIDs
        {
            get { return this.Select((x) => x.ID).Distinct().ToList(); }
        }

        public void SetAircraftTails(AircraftTails aircraftTails)
        {
            if (aircraftTails != null && aircraftTails.Count > 0)
            {
                foreach (AircraftType aircraftType in this)
                {
                    aircraftType.AircraftTails = aircraftTails.Where((x) => x.AircraftTypeID.Equals(aircraftType.ID)).ToObjectList<AircraftTail, AircraftTails>();
                    // Points each matched tail back at this type, so type and tail reference each
                    // other; a null or empty argument leaves every type's AircraftTails as it was.
                    aircraftType.AircraftTails.SetAircraftType(aircraftType);
                }
            }
        }
    }
}
