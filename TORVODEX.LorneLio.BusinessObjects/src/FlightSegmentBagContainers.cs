/*
 * List of bag containers for one flight segment, with lookups through SingleOrNull by container
 * number, compared case-insensitively, or by occupied aircraft position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using TORVODEX.Shared.BOs;
using TORVODEX.Shared.Extensions;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentBagContainers : BaseObjectList<FlightSegmentBagContainer>
	{
		public FlightSegmentBagContainers()
			: base()
		{
		}

		public void AddBagContainer(
			FlightSegmentBagContainer bagContainer)
		{
			// A container whose number already exists, ignoring case, is not added and no error is
			// raised; for example, adding "ab1" when "AB1" is present does nothing.
			var existingBagContainer = this.SingleOrNull(x => x.Number.Equals(bagContainer.Number, StringComparison.OrdinalIgnoreCase));
			if (existingBagContainer == null)
			{
				this.Add(bagContainer);
			}
		}

		public FlightSegmentBagContainer GetBagContainerByNumber(
			string containerNumber)
		{
			return (this.SingleOrNull(x => x.Number.Equals(containerNumber, StringComparison.OrdinalIgnoreCase)));
		}

		public FlightSegmentBagContainer GetBagContainerByAircraftPositionID(
			Guid aircraftPositionID)
		{
			return (this.SingleOrNull(x => x.HasAircraftPositionIDs && x.AircraftPositionIDs.Contains(aircraftPositionID)));
		}

		public bool HasOccupiedAircraftPositions(List<Guid> aircraftPositionIDs)
		{
			foreach (var aircraftPositionID in aircraftPositionIDs)
			{
				// Returns true at the first requested ID that any container holds; an empty ID
				// list gives false.
				if (this.Any(x => x.HasAircraftPositionIDs && x.AircraftPositionIDs.Contains(aircraftPositionID)))
				{
					return true;
				}
			}

			return false;
		}

		public void SetFlightSegment(FlightSegment flightSegment)
		{
			// Sets only each container's object reference, not its FlightSegmentID.
			foreach (var bagContainer in this) { bagContainer.FlightSegment = flightSegment; }
		}
	}
}
