/*
 * Holds one aircraft tail's weights, fuel figures, zone values and flags, along with its type,
 * configurations and loads, plus an AircraftTails list that gathers tails and attaches related
 * objects to them. Scalar properties are stored through ChangeProperty from the BaseObject base,
 * while the type, configuration and load references are plain field assignments. Once the list is
 * filled, SetAircraftTypes, SetAircraftConfigurations and SetAircraftLoads each match by ID and
 * replace a reference on every tail; they do not depend on one another. Cloning a tail takes two
 * calls: Copy builds the new tail's scalar values, then CopyAircraftConfigurationAndAircraftLoad
 * copies the configurations and loads, keyed to the new tail's ID.
 */
using System;
using System.Collections.Generic;
using System.Linq; 
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftTail : BaseObject
    {
        private Guid _id;
        private Guid _aircraftTypeID;
        private AircraftType _aircraftType;
        private string _tailNo;
        private string _carrierCode;
        private int _basicOperatingWeight;
        private int _maxFuelCapacity;
        private int _maxZeroFuelWeight;
        private int _maxRampWeight;
        private int _maxTakeoffWeight;
        private int _maxLandingWeight;
        private int _blockSpeed;
        private int _firstHourFuelConsumption;
        private int _secondHourFuelConsumption;
        /// <summary>
        /// Six zone values stored as bytes, so each holds 0 to 255; this class attaches no further
        /// rule to them.
        /// </summary>
        private byte _zoneA;
        private byte _zoneB;
        private byte _zoneC;
        private byte _zoneD;
        private byte _zoneE;
        private byte _zoneF;
        private bool _isContainerized;
        private bool _isActive;
        /// <summary>
        /// Both lists start as empty instances rather than null, so HasAircraftConfigurations and
        /// HasAircraftLoads are false on a new tail; the setters below can still store null.
        /// </summary>
        private AircraftConfigurations _aircraftConfigurations;
        private AircraftLoads _aircraftLoads;

        public AircraftTail() : base()
        {
            _id = Guid.Empty;
            _aircraftTypeID = Guid.Empty;
            // No type is attached at construction, so Make, Model and Type return empty strings
            // and ToString returns only the tail number until AircraftType is set.
            _aircraftType = null;
            _tailNo = string.Empty;
            _carrierCode = string.Empty;
            _basicOperatingWeight = 0;
            _maxFuelCapacity = 0;
            _maxZeroFuelWeight = 0;
            _maxRampWeight = 0;
            _maxTakeoffWeight = 0;
            _maxLandingWeight = 0;
            _blockSpeed = 0;
            _firstHourFuelConsumption = 0;
            _secondHourFuelConsumption = 0;
            _zoneA = 0;
            _zoneB = 0;
            _zoneC = 0;
            _zoneD = 0;
            _zoneE = 0;
            _zoneF = 0;
            _isContainerized = false;
            _isActive = false;
            _aircraftConfigurations = new AircraftConfigurations();
            _aircraftLoads = new AircraftLoads();
        }

        public Guid ID
        {
            get { return _id; }
            set { ChangeProperty(nameof(ID), ref _id, value); }
        }

        public Guid AircraftTypeID
        {
            get { return _aircraftTypeID; }
            set { ChangeProperty(nameof(AircraftTypeID), ref _aircraftTypeID, value); }
        }

        public string TailNo
        {
            get { return _tailNo; }
            // TailNo and CarrierCode go through FormatString with maximum lengths of 6 and 3
            // before ChangeProperty stores them; both allow an empty value.
            set { ChangeProperty(nameof(TailNo), ref _tailNo, FormatString(value, AllowEmpty: true, MaxLength: 6)); }
        }

        public string CarrierCode
        {
            get { return _carrierCode; }
            set { ChangeProperty(nameof(CarrierCode), ref _carrierCode, FormatString(value, AllowEmpty: true, MaxLength: 3)); }
        }

        public int BasicOperatingWeight
        {
            get { return _basicOperatingWeight; }
            set { ChangeProperty(nameof(BasicOperatingWeight), ref _basicOperatingWeight, value); }
        }

        public int MaxFuelCapacity
        {
            get { return _maxFuelCapacity; }
            set { ChangeProperty(nameof(MaxFuelCapacity), ref _maxFuelCapacity, value); }
        }

        public int MaxZeroFuelWeight
        {
            get { return _maxZeroFuelWeight; }
            set { ChangeProperty(nameof(MaxZeroFuelWeight), ref _maxZeroFuelWeight, value); }
        }

        public int MaxRampWeight
        {
            get { return _maxRampWeight; }
            set { ChangeProperty(nameof(MaxRampWeight), ref _maxRampWeight, value); }
        }

        public int MaxTakeoffWeight
        {
            get { return _maxTakeoffWeight; }
            set { ChangeProperty(nameof(MaxTakeoffWeight), ref _maxTakeoffWeight, value); }
        }

        public int MaxLandingWeight
        {
            get { return _maxLandingWeight; }
            set { ChangeProperty(nameof(MaxLandingWeight), ref _maxLandingWeight, value); }
        }

        public int BlockSpeed
        {
            get { return _blockSpeed; }
            set { ChangeProperty(nameof(BlockSpeed), ref _blockSpeed, value); }
        }

        public int FirstHourFuelConsumption
        {
            get { return _firstHourFuelConsumption; }
            set { ChangeProperty(nameof(FirstHourFuelConsumption), ref _firstHourFuelConsumption, value); }
        }

        public int SecondHourFuelConsumption
        {
            get { return _secondHourFuelConsumption; }
            set { ChangeProperty(nameof(SecondHourFuelConsumption), ref _secondHourFuelConsumption, value); }
        }

        public byte ZoneA
        {
            get { return _zoneA; }
            set { ChangeProperty(nameof(ZoneA), ref _zoneA, value); }
        }

        public byte ZoneB
        {
            get { return _zoneB; }
            set { ChangeProperty(nameof(ZoneB), ref _zoneB, value); }
        }

        public byte ZoneC
        {
            get { return _zoneC; }
            set { ChangeProperty(nameof(ZoneC), ref _zoneC, value); }
        }

        public byte ZoneD
        {
            get { return _zoneD; }
            set { ChangeProperty(nameof(ZoneD), ref _zoneD, value); }
        }

        public byte ZoneE
        {
            get { return _zoneE; }
            set { ChangeProperty(nameof(ZoneE), ref _zoneE, value); }
        }

        public byte ZoneF
        {
            get { return _zoneF; }
            set { ChangeProperty(nameof(ZoneF), ref _zoneF, value); }
        }

        public bool IsContainerized
        {
            get { return _isContainerized; }
            set { ChangeProperty(nameof(IsContainerized), ref _isContainerized, value); }
        }

        public bool IsActive
        {
            get { return _isActive; }
            set { ChangeProperty(nameof(IsActive), ref _isActive, value); }
        }

        public AircraftConfigurations AircraftConfigurations
        {
            get { return _aircraftConfigurations; }
            // Assigned directly, without ChangeProperty, as are AircraftLoads and AircraftType;
            // null is accepted.
            set { _aircraftConfigurations = value; }
        }

        public bool HasAircraftConfigurations
        {
            // False for both a null list and an empty one, which lets callers test for
            // configurations without their own null check.
            get { return _aircraftConfigurations != null && _aircraftConfigurations.Count > 0; }
        }

        public AircraftConfiguration DefaultConfiguration
        {
            get
            {
                AircraftConfiguration aircraftConfiguration = null;

                if (HasAircraftConfigurations)
                {
                    // The lookup is keyed on this tail's own _id; with no configurations at all
                    // the result stays null and the collection is never called.
                    aircraftConfiguration = _aircraftConfigurations.GetDefaultConfigByAircraftTailID(_id);
                }

                return aircraftConfiguration;
            }
        }

        public Guid DefaultConfigurationID
        {
            get
            {
                AircraftConfiguration defaultConfiguration = DefaultConfiguration;

                if (defaultConfiguration == null)
                {
                    // Guid.Empty stands for no default configuration, covering both an empty list
                    // and a list in which the lookup finds none.
                    return Guid.Empty;
                }
                else
                {
                    return defaultConfiguration.ID;
                }
            }
        }

        public string DefaultConfigurationName
        {
            get
            {
                AircraftConfiguration defaultConfiguration = DefaultConfiguration;

                if (defaultConfiguration == null)
                {
                    // Empty string when no default configuration is found, so the name can be
                    // shown without a null check.
                    return string.Empty;
                }
                else
                {
                    return defaultConfiguration.Name;
                }
            }
        }

        public AircraftLoads AircraftLoads
        {
            get { return _aircraftLoads; }
            set { _aircraftLoads = value; }
        }

        public bool HasAircraftLoads
        {
            // Only loads with a non-empty ID are counted, so a list holding only loads whose ID is
            // Guid.Empty reports false, as does a null list.
            get { return _aircraftLoads == null ? false : _aircraftLoads.Where((x) => x.ID != Guid.Empty).Count() > 0; }
        }

        public AircraftType AircraftType
        {
            get { return _aircraftType; }
            set { _aircraftType = value; }
        }

        public string Make
        {
            get
            {
                // Make, Model and Type read through to the attached AircraftType and fall back to
                // an empty string when none is attached.
                if (_aircraftType != null)
                {
                    return _aircraftType.Make;
                }

                return string.Empty;
            }
        }

        public string Model
        {
            get
            {
                if (_aircraftType != null)
                {
                    return _aircraftType.Model;
                }

                return string.Empty;
            }
        }

        public string Type
        {
            get
            {
                if (_aircraftType != null)
                {
                    return _aircraftType.Type;
                }

                return string.Empty;
            }
        }

        public override string ToString()
        {
            // With a type attached the text is make, model, then tail number; for example make
            // "M", model "X" and tail "T1" give "M X - T1". Without a type only the tail number is
            // returned.
            if (_aircraftType != null)
            {
                return string.Format("{0} {1} - {2}", _aircraftType.Make, _aircraftType.Model, _tailNo);
            }

            return _tailNo;
        }

        public AircraftTail Copy(string tailNo)
        {
            // Values go through the property setters, so the new tail number passes through
            // FormatString. ID is not set and stays Guid.Empty, AircraftType is the same instance
            // as this tail's, and the configuration and load lists are the constructor's empty
            // ones.
            return new AircraftTail()
            {
                TailNo = tailNo,
                AircraftTypeID = this.AircraftTypeID,
                AircraftType = this.AircraftType,
                CarrierCode = this.CarrierCode,
                BasicOperatingWeight = this.BasicOperatingWeight,
                MaxFuelCapacity = this.MaxFuelCapacity,
                MaxZeroFuelWeight = this.MaxZeroFuelWeight,
                MaxRampWeight = this.MaxRampWeight,
                MaxTakeoffWeight = this.MaxTakeoffWeight,
                MaxLandingWeight = this.MaxLandingWeight,
                BlockSpeed = this.BlockSpeed,
                FirstHourFuelConsumption = this.FirstHourFuelConsumption,
                SecondHourFuelConsumption = this.SecondHourFuelConsumption,
                ZoneA = this.ZoneA,
                ZoneB = this.ZoneB,
                ZoneC = this.ZoneC,
                ZoneD = this.ZoneD,
                ZoneE = this.ZoneE,
                ZoneF = this.ZoneF,
                IsActive = this.IsActive
            };
        }

        public AircraftTail CopyAircraftConfigurationAndAircraftLoad(AircraftTail copiedAircraftTail)
        {
            // The copies are keyed to copiedAircraftTail.ID as it stands at this call. A tail
            // straight from Copy still has Guid.Empty there, so assign its ID first if the copies
            // must point at it. The passed tail is changed in place and returned.
            copiedAircraftTail.AircraftConfigurations = this.AircraftConfigurations.Copy(copiedAircraftTail.ID);
            copiedAircraftTail.AircraftLoads = this.AircraftLoads.Copy(copiedAircraftTail.ID);
            return copiedAircraftTail;
        }
    }
    /// <summary>
    /// List of tails that skips a second tail with an already-present non-empty ID and hands types,
    /// configurations and loads to its members by ID.
    /// </summary>
    [Serializable]
    public class AircraftTails : BaseObjectList<AircraftTail>
    {
        public AircraftTails()
        {
        }

        public void AddAircraftTail(AircraftTail aircraftTail)
        {
            // A tail with an empty ID is always added, so several new tails can sit side by side,
            // while a tail whose ID is already present is skipped silently; for example, adding
            // IDs G, G, Empty, Empty keeps G once and both empty ones.
            if (aircraftTail.ID == Guid.Empty || (this.SingleOrNull((x) => x.ID.Equals(aircraftTail.ID)) == null))
            {
                this.Add(aircraftTail);
            }
        }

        public void AddAircraftTails(AircraftTails aircraftTails)
        {
            // A null list is ignored; each member goes through AddAircraftTail, so the same
            // duplicate rule applies.
            if (aircraftTails != null)
            {
                aircraftTails.ForEach((x) => AddAircraftTail(x));
            }
        }

        public AircraftTail GetAircraftTailByAircraftConfigurationID(Guid aircraftConfigurationID)
        {
            // The HasAircraftConfigurations check skips tails without configurations before their
            // list is searched, which also keeps a null list from being read.
            return this.SingleOrNull((x) =>
                x.HasAircraftConfigurations &&
                x.AircraftConfigurations.SingleOrNull((c) => c.ID.Equals(aircraftConfigurationID)) != null);
        }

        public List<Guid> AircraftTailIDs
        {
            // Distinct collapses repeats, so several tails still carrying Guid.Empty contribute a
            // single Guid.Empty entry.
            get { return this.Select((x) => x.ID).Distinct().ToList(); }
        }

        public List<Guid> AircraftTypeIDs
        {
            // One entry per distinct type ID, however many tails share it.
            get { return this.Select((x) => x.AircraftTypeID).Distinct().ToList(); }
        }

        public void SetAircraftType(AircraftType aircraftType)
        {
            // Only tails whose AircraftTypeID matches are changed; other tails keep whatever type
            // they had, and a null argument does nothing.
            if (aircraftType != null)
            {
                foreach (AircraftTail aircraftTail in this)
                {
                    if (aircraftTail.AircraftTypeID.Equals(aircraftType.ID))
                    {
                        aircraftTail.AircraftType = aircraftType;
                    }
                }
            }
        }

        public void SetAircraftTypes(AircraftTypes aircraftTypes)
        {
            // Unlike SetAircraftType, this overwrites every tail's AircraftType with the lookup
            // result, including tails that find no match; a null or empty collection leaves all
            // tails unchanged.
            if (aircraftTypes != null && aircraftTypes.Count > 0)
            {
                foreach (AircraftTail aircraftTail in this)
                {
                    aircraftTail.AircraftType = aircraftTypes.SingleOrNull((x) => x.ID.Equals(aircraftTail.AircraftTypeID));
                }
            }
        }

        public void SetAircraftLoads(AircraftLoads aircraftLoads)
        {
            // Each tail's list is replaced by the loads whose AircraftTailID equals the tail's ID;
            // with a null or empty argument, existing lists are kept.
            if (aircraftLoads != null && aircraftLoads.Count > 0)
            {
                foreach (AircraftTail aircraftTail in this)
                {
                    aircraftTail.AircraftLoads = aircraftLoads.Where((x) => x.AircraftTailID.Equals(aircraftTail.ID)).ToObjectList<AircraftLoad, AircraftLoads>();
                }
            }
        }

        public void SetAircraftConfigurations(AircraftConfigurations aircraftConfigurations)
        {
            if (aircraftConfigurations != null && aircraftConfigurations.Count > 0)
            {
                foreach (AircraftTail aircraftTail in this)
                {
                    // Same filtering as SetAircraftLoads, matched on AircraftTailID.
                    aircraftTail.AircraftConfigurations = aircraftConfigurations.Where((x) => x.AircraftTailID.Equals(aircraftTail.ID)).ToObjectList<
                        AircraftConfiguration, AircraftConfigurations>();
                    // Points each configuration back at its owning tail, so code holding a
                    // configuration can reach the tail.
                    aircraftTail.AircraftConfigurations.ForEach((x) => x.AircraftTail = aircraftTail);
                }
            }
        }
    }
}
