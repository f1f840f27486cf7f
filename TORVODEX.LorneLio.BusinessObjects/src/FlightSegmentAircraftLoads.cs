/*
 * Typed list of aircraft load records, adding nothing beyond its base list class.
 */
using System;

using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentAircraftLoads : BaseObjectList<FlightSegmentAircraftLoad>
	{
		public FlightSegmentAircraftLoads()
			: base()
		{
		}
	}
}
