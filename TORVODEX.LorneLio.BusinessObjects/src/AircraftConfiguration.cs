/*
 * Holds one seating configuration of an aircraft tail: its keys, name, seat capacity, weight, fuel
 * and speed figures, six zone start rows, and its seat, row and label collections. Most setters go
 * through ChangeProperty from BaseObject, and CreateValidationRules adds the name and layout
 * checks to the base rules. The linked AircraftTail and AircraftBodyTemplate objects are attached
 * from outside by AircraftConfigurations.SetAircraftTails and SetAircraftBodyTemplates. Several
 * read-only members depend on those objects: AircraftSideLetters splits seat letters by the
 * template Layout, and the cabin lookups fall back to the tail's zones when the configuration has
 * none of its own. Copy builds an unsaved duplicate for another tail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Filters;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftConfiguration : BaseObject
    {
        private Guid _id;
        /// <summary>
        /// Key of the owning tail; _aircraftTail is the loaded object for it and can still be null
        /// while this key is set.
        /// </summary>
        private Guid _aircraftTailID;
        private AircraftTail _aircraftTail;
        private string _name;
        private short _seatCapacity;
        private Guid _aircraftBodyTemplateID;
        private AircraftBodyTemplate _aircraftBodyTemplate;
        /// <summary>
        /// Weight, fuel and speed figures are plain integers, and this class applies no unit or
        /// range checks to them.
        /// </summary>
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
        /// _zoneA to _zoneF hold the first row number of up to six cabin zones. A value of 0 means
        /// the zone is unused, and GetCabinByRowNo and IsCabinStartRow rely on that.
        /// </summary>
        private byte _zoneA;
        private byte _zoneB;
        private byte _zoneC;
        private byte _zoneD;
        private byte _zoneE;
        private byte _zoneF;
        /// <summary>
        /// Within one tail, AircraftConfigurations.SetDefaultConfig clears this flag on the tail's
        /// other configurations before setting it on one.
        /// </summary>
        private bool _isDefault;
        private bool _isActive;
        private AircraftConfigurationSeats _aircraftConfigurationSeats;
        /// <summary>
        /// Rows are held in the same label collection type as the free-standing labels below.
        /// </summary>
        private AircraftConfigurationLabels _aircraftConfigurationRows;
        private AircraftConfigurationLabels _aircraftConfigurationLabels;

        /// <summary>
        /// A new configuration starts unsaved and unattached, with empty keys, zero figures and no
        /// collections. It is active but not the default.
        /// </summary>
        public AircraftConfiguration()
        {
            this._id = Guid.Empty;
            this._aircraftTailID = Guid.Empty;
            this._aircraftTail = null;
            this._name = string.Empty;
            this._seatCapacity = 0;
            this._aircraftBodyTemplateID = Guid.Empty;
            this._aircraftBodyTemplate = null;
            this._basicOperatingWeight = 0;
            this._maxFuelCapacity = 0;
            this._maxZeroFuelWeight = 0;
            this._maxRampWeight = 0;
            this._maxTakeoffWeight = 0;
            this._maxLandingWeight = 0;
            this._blockSpeed = 0;
            this._firstHourFuelConsumption = 0;
            this._secondHourFuelConsumption = 0;
            this._zoneA = 0;
            this._zoneB = 0;
            this._zoneC = 0;
            this._zoneD = 0;
            this._zoneE = 0;
            this._zoneF = 0;
            this._isDefault = false;
            this._isActive = true;
            this._aircraftConfigurationSeats = null;
            this._aircraftConfigurationRows = null;
            this._aircraftConfigurationLabels = null;
        }

        /// <summary>
        /// Extends the base rule list with a required-name rule and a required-layout rule. Each
        /// rule pairs a property name and message with one of the IsValid predicates below.
        /// </summary>
        protected override List<ValidationRule> CreateValidationRules()
        {
            List<ValidationRule> rules = base.CreateValidationRules();
            rules.Add(new SimpleValidationRule("Name", "Configuration Name is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidConfigurationName)));
            rules.Add(new SimpleValidationRule("AircraftBodyTemplateID", "Configuration Layout is required",
                new SimpleValidationRule.SimpleValidationRuleDelegate(IsValidAircraftBodyTemplate)));
            return rules;
        }

        /// <summary>
        /// Checks only that a tail key is set, not whether the AircraftTail object has been loaded.
        /// </summary>
        public bool IsValidAircraftTail()
        {
            return this._aircraftTailID != Guid.Empty;
        }

        public bool IsValidConfigurationName()
        {
            return !string.IsNullOrEmpty(this._name);
        }

        /// <summary>
        /// The layout counts as chosen once the template key is non-empty; the loaded
        /// AircraftBodyTemplate object is not consulted.
        /// </summary>
        public bool IsValidAircraftBodyTemplate()
        {
            return this._aircraftBodyTemplateID != Guid.Empty;
        }

        public Guid ID
        {
            get { return this._id; }
            set { this.ChangeProperty("ID", ref this._id, value); }
        }

        public Guid AircraftTailID
        {
            get { return this._aircraftTailID; }
            set { this.ChangeProperty("AircraftTailID", ref this._aircraftTailID, value); }
        }

        public AircraftTail AircraftTail
        {
            get { return this._aircraftTail; }
            // Assigned directly, without ChangeProperty, unlike AircraftTailID and
            // AircraftBodyTemplate.
            set { this._aircraftTail = value; }
        }

        public string TailNo
        {
            // Empty string while no tail object is attached.
            get { return this.AircraftTail == null ? String.Empty : this.AircraftTail.TailNo; }
        }

        public string Name
        {
            get { return this._name; }
            set { this.ChangeProperty("Name", ref this._name, FormatString(value, false, 30)); }
        }

        public Guid AircraftBodyTemplateID
        {
            get { return this._aircraftBodyTemplateID; }
            set { this.ChangeProperty("AircraftBodyTemplateID", ref this._aircraftBodyTemplateID, value); }
        }

        public short SeatCapacity
        {
            get { return this._seatCapacity; }
            set { this.ChangeProperty("SeatCapacity", ref this._seatCapacity, value); }
        }

        public int BasicOperatingWeight
        {
            get { return this._basicOperatingWeight; }
            set { this.ChangeProperty("BasicOperatingWeight", ref this._basicOperatingWeight, value); }
        }

        public int MaxFuelCapacity
        {
            get { return this._maxFuelCapacity; }
            set { this.ChangeProperty("MaxFuelCapacity", ref this._maxFuelCapacity, value); }
        }

        public int MaxZeroFuelWeight
        {
            get { return this._maxZeroFuelWeight; }
            set { this.ChangeProperty("MaxZeroFuelWeight", ref this._maxZeroFuelWeight, value); }
        }

        public int MaxRampWeight
        {
            get { return this._maxRampWeight; }
            set { this.ChangeProperty("MaxRampWeight", ref this._maxRampWeight, value); }
        }

        public int MaxTakeoffWeight
        {
            get { return this._maxTakeoffWeight; }
            set { this.ChangeProperty("MaxTakeoffWeight", ref this._maxTakeoffWeight, value); }
        }

        public int MaxLandingWeight
        {
            get { return this._maxLandingWeight; }
            set { this.ChangeProperty("MaxLandingWeight", ref this._maxLandingWeight, value); }
        }

        public int BlockSpeed
        {
            get { return this._blockSpeed; }
            set { this.ChangeProperty("BlockSpeed", ref this._blockSpeed, value); }
        }

        public int FirstHourFuelConsumption
        {
            get { return this._firstHourFuelConsumption; }
            set { this.ChangeProperty("FirstHourFuelConsumption", ref this._firstHourFuelConsumption, value); }
        }

        public int SecondHourFuelConsumption
        {
            get { return this._secondHourFuelConsumption; }
            set { this.ChangeProperty("SecondHourFuelConsumption", ref this._secondHourFuelConsumption, value); }
        }

        public byte ZoneA
        {
            get { return this._zoneA; }
            set { this.ChangeProperty("ZoneA", ref this._zoneA, value); }
        }

        public byte ZoneB
        {
            get { return this._zoneB; }
            set { this.ChangeProperty("ZoneB", ref this._zoneB, value); }
        }

        public byte ZoneC
        {
            get { return this._zoneC; }
            set { this.ChangeProperty("ZoneC", ref this._zoneC, value); }
        }

        public byte ZoneD
        {
            get { return this._zoneD; }
            set { this.ChangeProperty("ZoneD", ref this._zoneD, value); }
        }

        public byte ZoneE
        {
            get { return this._zoneE; }
            set { this.ChangeProperty("ZoneE", ref this._zoneE, value); }
        }

        public byte ZoneF
        {
            get { return this._zoneF; }
            set { this.ChangeProperty("ZoneF", ref this._zoneF, value); }
        }

        public bool HasAircraftConfigZoneBreakdown
        {
            // True when at least one zone start is non-zero. When false, GetCabinByRowNo and
            // IsCabinStartRow turn to the attached tail's zones.
            get { return (this.ZoneA > 0 || this.ZoneB > 0 || this.ZoneC > 0 || this.ZoneD > 0 || this.ZoneE > 0 || this.ZoneF > 0); }
        }

        public bool IsDefault
        {
            get { return this._isDefault; }
            set { this.ChangeProperty("IsDefault", ref this._isDefault, value); }
        }

        public bool IsActive
        {
            get { return this._isActive; }
            set { this.ChangeProperty("IsActive", ref this._isActive, value); }
        }

        public AircraftBodyTemplate AircraftBodyTemplate
        {
            get { return this._aircraftBodyTemplate; }
            set { this.ChangeProperty("AircraftBodyTemplate", ref this._aircraftBodyTemplate, value); }
        }

        public AircraftConfigurationSeats AircraftConfigurationSeats
        {
            get { return this._aircraftConfigurationSeats; }
            set { this.ChangeProperty("AircraftConfigurationSeats", ref this._aircraftConfigurationSeats, value); }
        }

        public bool HasAircraftConfigurationSeats
        {
            // False for both a missing collection and an empty one, so callers can test before
            // reading AircraftConfigurationSeats.
            get { return this._aircraftConfigurationSeats != null && this._aircraftConfigurationSeats.Count > 0; }
        }

        public AircraftConfigurationLabels AircraftConfigurationRows
        {
            get { return this._aircraftConfigurationRows; }
            set { this.ChangeProperty("AircraftConfigurationRows", ref this._aircraftConfigurationRows, value); }
        }

        public bool HasAircraftConfigurationRows
        {
            get { return this._aircraftConfigurationRows != null && this._aircraftConfigurationRows.Count > 0; }
        }

        public AircraftConfigurationLabels AircraftConfigurationLabels
        {
            get { return this._aircraftConfigurationLabels; }
            set { this.ChangeProperty("AircraftConfigurationLabels", ref this._aircraftConfigurationLabels, value); }
        }

        public bool HasAircraftConfigurationLabels
        {
            get { return this._aircraftConfigurationLabels != null && this._aircraftConfigurationLabels.Count > 0; }
        }

        /// <summary>
        /// Groups the seat letters into one comma-joined string per side, reading the template
        /// Layout as dash-separated column counts. For example, letters A to F with Layout "3-3"
        /// give "A,B,C" and "D,E,F".
        /// </summary>
        public List<string> AircraftSideLetters
        {
            get
            {
                List<string> sideLetters = new List<string>();
                List<string> allLetters = null;
                // Without a template or any seats there is nothing to split, so an empty list is
                // returned.
                if (this.AircraftBodyTemplate == null || !HasAircraftConfigurationSeats) return sideLetters;

                try
                {
                    allLetters = this.AircraftConfigurationSeats.AircraftConfigurationSeatLetters;
                    // Each pass takes the next columnCount letters and then removes them, so the
                    // following side starts where this one ended.
                    foreach (int columnCount in this.AircraftBodyTemplate.Layout.SplitToList<int>("-"))
                    {
                        sideLetters.Add(String.Join(",", allLetters.Take(columnCount)));
                        // If a count exceeds the letters left, Take returns what remains but
                        // RemoveRange throws. With letters A to D and Layout "3-3", the first side
                        // is "A,B,C", the second Take yields "D", and RemoveRange(0, 3) then
                        // throws, which the catch turns into an empty list.
                        allLetters.RemoveRange(0, columnCount);
                    }
                }
                catch (Exception)
                {
                    // A failure discards any sides already built, so callers get either every side
                    // or none.
                    sideLetters = new List<string>();
                }
                return sideLetters;
            }
        }

        public List<string> AircraftSideStartLetters
        {
            // Takes the first character of each side string, so "A,B,C" and "D,E,F" give "A" and
            // "D". A side with a column count of zero produces an empty string, and Substring(0,
            // 1) throws on it.
            get { return this.AircraftSideLetters.Select(x => x.Substring(0, 1)).ToList(); }
        }

        public override string ToString()
        {
            return string.Format("Configuration: {0}, Is Default: {1}", this.Name, this.IsDefault);
        }

        /// <summary>
        /// Compares against each seat's SeatNo with exact, case-sensitive string equality.
        /// AircraftConfigurationSeats must be set first, because Enumerable.Any throws on a null
        /// source.
        /// </summary>
        public bool IsValidSeat(string seatNo)
        {
            return this._aircraftConfigurationSeats.Any(x => x.SeatNo == seatNo);
        }

        /// <summary>
        /// Treats each zone value as that zone's first row. A row belongs to a zone when it is at
        /// or after that zone's start and before the next zone's start, or when the next zone is 0
        /// and the zone therefore runs on. For example, with ZoneA 1, ZoneB 10 and the rest 0, row
        /// 5 gives "Zone: A", while row 12 fails A's upper bound and gives "Zone: B".
        /// </summary>
        public string GetCabinByRowNo(int rowNo)
        {
            string cabin = string.Empty;

            // Row 0 has no zone; returning early also keeps it from matching unused zones whose
            // start is 0.
            if (rowNo == 0)
                return string.Empty;

            // The configuration's own zones take precedence. The tail's zones are used only when
            // none of the configuration's zones is set and a tail is attached; otherwise the
            // result stays empty.
            if (this.HasAircraftConfigZoneBreakdown)
            {
                if ((rowNo >= this.ZoneA) && (rowNo < this.ZoneB || this.ZoneB == 0))
                {
                    cabin = "Zone: A";
                }
                else if ((rowNo >= this.ZoneB) && (rowNo < this.ZoneC || this.ZoneC == 0))
                {
                    cabin = "Zone: B";
                }
                else if ((rowNo >= this.ZoneC) && (rowNo < this.ZoneD || this.ZoneD == 0))
                {
                    cabin = "Zone: C";
                }
                else if ((rowNo >= this.ZoneD) && (rowNo < this.ZoneE || this.ZoneE == 0))
                {
                    cabin = "Zone: D";
                }
                else if ((rowNo >= this.ZoneE) && (rowNo < this.ZoneF || this.ZoneF == 0))
                {
                    cabin = "Zone: E";
                }
                else if (rowNo >= this.ZoneF)
                {
                    // Zone F has no following start, so it covers every row from its start upward.
                    cabin = "Zone: F";
                }
            }
            else if(this.AircraftTail != null)
            {
                // Same boundary rules as above, applied to the attached tail's zone starts.
                if ((rowNo >= this.AircraftTail.ZoneA) && (rowNo < this.AircraftTail.ZoneB || this.AircraftTail.ZoneB == 0))
                {
                    cabin = "Zone: A";
                }
                else if ((rowNo >= this.AircraftTail.ZoneB) && (rowNo < this.AircraftTail.ZoneC || this.AircraftTail.ZoneC == 0))
                {
                    cabin = "Zone: B";
                }
                else if ((rowNo >= this.AircraftTail.ZoneC) && (rowNo < this.AircraftTail.ZoneD || this.AircraftTail.ZoneD == 0))
                {
                    cabin = "Zone: C";
                }
                else if ((rowNo >= this.AircraftTail.ZoneD) && (rowNo < this.AircraftTail.ZoneE || this.AircraftTail.ZoneE == 0))
                {
                    cabin = "Zone: D";
                }
                else if ((rowNo >= this.AircraftTail.ZoneE) && (rowNo < this.AircraftTail.ZoneF || this.AircraftTail.ZoneF == 0))
                {
                    cabin = "Zone: E";
                }
                else if (rowNo >= this.AircraftTail.ZoneF)
                {
                    cabin = "Zone: F";
                }
            }

            return cabin;
        }

        /// <summary>
        /// Returns true when the row equals any zone's start row. The tail's zones are checked
        /// whenever the configuration's own zones don't match, which includes a configuration that
        /// has its own breakdown but no zone starting at this row.
        /// </summary>
        public bool IsCabinStartRow(int rowNo)
        {
            bool isStartRow = false;

            // Row 0 is excluded because unused zones hold 0 and would otherwise all match.
            if (rowNo == 0)
                return false;

            if (this.HasAircraftConfigZoneBreakdown && ((this.ZoneA == rowNo) || (this.ZoneB == rowNo) || (this.ZoneC == rowNo) || (this.ZoneD == rowNo) || (this.ZoneE == rowNo) || (this.ZoneF == rowNo)))
            {
                isStartRow = true;
            }
            else if(this.AircraftTail != null)
            {
                if ((this.AircraftTail.ZoneA == rowNo) || (this.AircraftTail.ZoneB == rowNo) || (this.AircraftTail.ZoneC == rowNo) || (this.AircraftTail.ZoneD == rowNo) || (this.AircraftTail.ZoneE == rowNo) || (this.AircraftTail.ZoneF == rowNo))
                {
                    isStartRow = true;
                }
            }

            return isStartRow;
        }

        /// <summary>
        /// Builds an unsaved duplicate assigned to aircraftTailID. ID stays Empty and IsDefault
        /// stays false from the constructor. Only AircraftBodyTemplateID is carried over, not the
        /// loaded AircraftTail or AircraftBodyTemplate objects.
        /// </summary>
        public AircraftConfiguration Copy(Guid aircraftTailID)
        {
            // The seat, row and label collections are copied through their own Copy methods, so
            // all three must be non-null here. The row and label copies build new label objects
            // with empty IDs.
            AircraftConfiguration config = new AircraftConfiguration
            {
                AircraftTailID = aircraftTailID,
                Name = this.Name,
                SeatCapacity = this.SeatCapacity,
                AircraftBodyTemplateID = this.AircraftBodyTemplateID,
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
                IsActive = this.IsActive,
                AircraftConfigurationSeats = this.AircraftConfigurationSeats.Copy(),
                AircraftConfigurationRows = this.AircraftConfigurationRows.Copy(),
                AircraftConfigurationLabels = this.AircraftConfigurationLabels.Copy()
            };

            return config;
        }
    }
}
