/*
 * Holds an aircraft's load layout as one flat list of AircraftLoad entries, each with a Type such
 * as hold, compartment or position and with hold, compartment and position names. Queries filter
 * this list by Type and by case-insensitive name and return sorted sub-lists built with
 * ToObjectList. Bag totals are summed per hold or per compartment, counting each shared bag
 * container once, and the aircraft total adds up the per-hold totals. OrderNo is state shared by
 * all entries: MoveOrderUp and MoveOrderDown exchange it between neighbours and return the two
 * loads they changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TORVODEX.LorneLio.Enums;
using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
    [Serializable]
    public class AircraftLoads : BaseObjectList<AircraftLoad>
    {
        #region Public Methods
        public AircraftLoads() { }

        /// <summary>
        /// Adds the load only when no entry already has the same Hold, Compartment and Position,
        /// compared case-insensitively; a duplicate is dropped without notice.
        /// </summary>
        public void AddAircraftLoad(AircraftLoad load)
        {
            if (this.SingleOrNull(x => x.Hold.Equals(load.Hold, StringComparison.OrdinalIgnoreCase) &&
            x.Compartment.Equals(load.Compartment, StringComparison.OrdinalIgnoreCase) &&
            x.Position.Equals(load.Position, StringComparison.OrdinalIgnoreCase)) == null)
            {
                this.Add(load);
            }
        }

        public void DeleteAircraftLoad(AircraftLoad load)
        {
            this.Remove(load);
        }

        public AircraftLoad GetAircraftLoadByID(Guid aircraftLoadID)
        {
            return this.SingleOrNull(x => x.ID == aircraftLoadID);
        }

        /// <summary>
        /// Sums the per-hold totals from GetHoldBagLoad over each distinct hold name found on
        /// entries with a non-empty ID. Container tracking restarts for each hold, so a container
        /// ID met in two holds is counted in both. For example, hold A with 7 bags and hold B with
        /// 3 bags give 10.
        /// </summary>
        public BagLoad GetAircraftBagLoad(BagLoadType bagLoadType)
        {
            BagLoad result = null;
            BagLoad loadingPlanBagLoad = new BagLoad();
            foreach (string holdName in this.Where(x => x.ID != Guid.Empty).Select(x => x.Hold).Distinct().ToList())
            {
                result = GetHoldBagLoad(bagLoadType, holdName);
                loadingPlanBagLoad.BagsCount += result.BagsCount;
                loadingPlanBagLoad.BagsActualWeight += result.BagsActualWeight;
            }
            return loadingPlanBagLoad;
        }

        /// <summary>
        /// Only entries with a non-empty ID count as holds here and in HasHolds, while
        /// GetHoldByName does not filter on ID.
        /// </summary>
        public AircraftLoads GetHolds()
        {
            return this.Where(x => x.ID != Guid.Empty && x.Type == AircraftLoadType.Hold).OrderBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
        }

        public bool HasHolds()
        {
            return this.Any(x => x.ID != Guid.Empty && x.Type == AircraftLoadType.Hold);
        }

        public AircraftLoad GetHoldByName(string holdName)
        {
            return this.SingleOrNull(x => x.Type == AircraftLoadType.Hold && x.Hold.Equals(holdName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Adds up the requested bag load of every entry in the hold, whatever its Type. A bag
        /// container that spans several entries is counted only at its first entry, which
        /// checkedBagContainerIDs records, and entries with an empty container ID are always
        /// counted. Example: two entries of 5 bags in container X plus one unassigned entry of 2
        /// bags give 7.
        /// </summary>
        public BagLoad GetHoldBagLoad(BagLoadType bagLoadType, string holdName)
        {
            BagLoad holdBagLoad = new BagLoad();
            List<Guid> checkedBagContainerIDs = new List<Guid>();
            foreach (AircraftLoad load in this.Where(x => x.Hold.Equals(holdName, StringComparison.OrdinalIgnoreCase)))
            {
                if (load.BagContainerID == Guid.Empty || !checkedBagContainerIDs.Contains(load.BagContainerID))
                {
                    holdBagLoad.BagsCount += load.GetBagLoadByType(bagLoadType).BagsCount;
                    holdBagLoad.BagsActualWeight += load.GetBagLoadByType(bagLoadType).BagsActualWeight;
                    if (load.BagContainerID != Guid.Empty)
                    {
                        checkedBagContainerIDs.Add(load.BagContainerID);
                    }
                }
            }
            return holdBagLoad;
        }

        public AircraftLoads GetCompartmentsByHold(string holdName)
        {
            return this.Where(x => x.Type == AircraftLoadType.Compartment && x.Hold.Equals(holdName, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
        }

        public bool HasHoldCompartments(string holdName)
        {
            return this.Any(x => x.Type == AircraftLoadType.Compartment && x.Hold.Equals(holdName, StringComparison.OrdinalIgnoreCase));
        }

        public AircraftLoad GetCompartmentByName(string compartmentName)
        {
            return this.SingleOrNull(x => x.Type == AircraftLoadType.Compartment && x.Compartment.Equals(compartmentName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Works like GetHoldBagLoad but matches on the compartment name and keeps its own
        /// container-ID list.
        /// </summary>
        public BagLoad GetCompartmentBagLoad(BagLoadType bagLoadType, string compartmentName)
        {
            BagLoad compartmentBagLoad = new BagLoad();
            List<Guid> checkedBagContainerIDs = new List<Guid>();
            foreach (AircraftLoad load in this.Where(x => x.Compartment.Equals(compartmentName, StringComparison.OrdinalIgnoreCase)))
            {
                if (load.BagContainerID == Guid.Empty || !checkedBagContainerIDs.Contains(load.BagContainerID))
                {
                    compartmentBagLoad.BagsCount += load.GetBagLoadByType(bagLoadType).BagsCount;
                    compartmentBagLoad.BagsActualWeight += load.GetBagLoadByType(bagLoadType).BagsActualWeight;
                    if (load.BagContainerID != Guid.Empty)
                    {
                        checkedBagContainerIDs.Add(load.BagContainerID);
                    }
                }
            }
            return compartmentBagLoad;
        }

        /// <summary>
        /// Returns position entries sorted by hold, compartment and OrderNo, followed by the bulk
        /// holds sorted by OrderNo, so every bulk hold is listed after every position.
        /// </summary>
        public AircraftLoads GetContainerizedPositions()
        {
            AircraftLoads unitPositions = null;
            AircraftLoads result = this.Where(x => x.Type == AircraftLoadType.Position).OrderByDescending(x => x.Type).OrderBy(x => x.Hold).ThenBy(x => x.Compartment).ThenBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
            unitPositions = this.Where(x => x.Type == AircraftLoadType.Hold && x.IsBulk).OrderBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
            result.AddRange(unitPositions);
            return result;
        }

        public AircraftLoads GetPositionsByHold(string holdName)
        {
            return this.Where(x => x.Type == AircraftLoadType.Position && x.Hold.Equals(holdName, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
        }

        public AircraftLoads GetPositionsByCompartment(string compartmentName)
        {
            return this.Where(x => x.Type == AircraftLoadType.Position && x.Compartment.Equals(compartmentName, StringComparison.OrdinalIgnoreCase)).OrderBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
        }

        public bool HasCompartmentPositions(string compartmentName)
        {
            return this.Any(x => x.Type == AircraftLoadType.Position && x.Compartment.Equals(compartmentName, StringComparison.OrdinalIgnoreCase));
        }

        public AircraftLoad GetPositionByName(string positionName)
        {
            return this.SingleOrNull(x => x.Type == AircraftLoadType.Position && x.Position.Equals(positionName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// First throws InvalidOperationException when none of the container's position IDs is in
        /// this list, while GetAllContainerOccupiedPositions returns an empty list in that case.
        /// </summary>
        public AircraftLoad GetFirstContainerOccupiedPosition(FlightSegmentBagContainer bagContainer)
        {
            return this.Where(x => bagContainer.AircraftPositionIDs.Contains(x.ID)).OrderBy(x => x.OrderNo).First();
        }

        public AircraftLoads GetAllContainerOccupiedPositions(FlightSegmentBagContainer bagContainer)
        {
            return this.Where(x => bagContainer.AircraftPositionIDs.Contains(x.ID)).OrderBy(x => x.OrderNo).ToObjectList<AircraftLoad, AircraftLoads>();
        }

        /// <summary>
        /// Builds a new list from each load's Copy for the given tail ID, keeping the source order.
        /// </summary>
        public AircraftLoads Copy(Guid aircraftTailID)
        {
            AircraftLoads copiedAircraftLoads = new AircraftLoads();
            foreach (AircraftLoad load in this)
            {
                copiedAircraftLoads.Add(load.Copy(aircraftTailID));
            }
            return copiedAircraftLoads;
        }

        /// <summary>
        /// Max throws InvalidOperationException on an empty list.
        /// </summary>
        public byte GetMaximumOrderNo()
        {
            return this.Max(x => x.OrderNo);
        }

        /// <summary>
        /// Swaps places with the nearest lower OrderNo: the source takes the target's number and
        /// the target moves to one above it. For source 4 and target 3 the result is source 3 and
        /// target 4. With a gap, source 5 and target 3 become 3 and 4, leaving 5 unused. Returns
        /// null at place 1 or when either load is missing.
        /// </summary>
        public Tuple<AircraftLoad, AircraftLoad> MoveOrderUp(byte currentOrderNo)
        {
            AircraftLoad sourceAircraftLoad = null;
            AircraftLoad targetAircraftLoad = null;
            Tuple<AircraftLoad, AircraftLoad> result = null;

            if (currentOrderNo == 1)
            {
                return null;
            }

            sourceAircraftLoad = this.FirstOrDefault(x => x.OrderNo.Equals(currentOrderNo));

            targetAircraftLoad = this.Where(x => x.OrderNo < currentOrderNo).OrderByDescending(x => x.OrderNo).FirstOrDefault();

            if (sourceAircraftLoad != null && targetAircraftLoad != null)
            {
                sourceAircraftLoad.OrderNo = targetAircraftLoad.OrderNo;
                // Adding 1 to a byte yields an int, so the sum is turned back into a byte with
                // ToNullSafeByte.
                targetAircraftLoad.OrderNo = (targetAircraftLoad.OrderNo + 1).ToNullSafeByte();
                result = new Tuple<AircraftLoad, AircraftLoad>(sourceAircraftLoad, targetAircraftLoad);
            }

            return result;
        }

        /// <summary>
        /// Mirrors MoveOrderUp: the nearest higher load takes the source's number and the source
        /// moves to one above it. For source 2 and target 3 the result is target 2 and source 3.
        /// Returns null at the last place or when either load is missing.
        /// </summary>
        public Tuple<AircraftLoad, AircraftLoad> MoveOrderDown(byte currentOrderNo)
        {
            AircraftLoad sourceAircraftLoad = null;
            AircraftLoad targetAircraftLoad = null;
            Tuple<AircraftLoad, AircraftLoad> result = null;

            // The last place is detected by comparing with Count, which assumes order numbers run
            // from 1 to Count without gaps.
            if (currentOrderNo == this.Count)
            {
                return null;
            }

            sourceAircraftLoad = this.FirstOrDefault(x => x.OrderNo.Equals(currentOrderNo));

            targetAircraftLoad = this.Where(x => x.OrderNo > currentOrderNo).OrderBy(x => x.OrderNo).FirstOrDefault();

            if (sourceAircraftLoad != null && targetAircraftLoad != null)
            {
                targetAircraftLoad.OrderNo = sourceAircraftLoad.OrderNo;
                sourceAircraftLoad.OrderNo = (sourceAircraftLoad.OrderNo + 1).ToNullSafeByte();
                result = new Tuple<AircraftLoad, AircraftLoad>(sourceAircraftLoad, targetAircraftLoad);
            }

            return result;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Sums MaxWeight over every entry regardless of Type.
        /// </summary>
        public int TotalMaxWeight
        {
            get { return this.Sum(x => x.MaxWeight); }
        }

        /// <summary>
        /// Sums LoadPercentage over all entries; an empty list sums to 0 and so counts as valid.
        /// </summary>
        public bool IsValidLoadPercentage
        {
            get { return this.Sum(x => x.LoadPercentage) <= 100; }
        }

        public List<Guid> AircraftPositionIDs
        {
            get
            {
                return this.Where(x => x.Type == AircraftLoadType.Position).Select(x => x.ID).ToList();
            }
        }

        /// <summary>
        /// Joins position names with a bare comma, giving an empty string when there are no
        /// positions.
        /// </summary>
        public string AircraftPositionNames
        {
            get
            {
                return string.Join(",", this.Where(x => x.Type == AircraftLoadType.Position).Select(x => x.Position).ToList());
            }
        }
        #endregion
    }
}
