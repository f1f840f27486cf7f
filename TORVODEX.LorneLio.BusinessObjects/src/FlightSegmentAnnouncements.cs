/*
 * Typed list of announcement records with no members beyond its base list class.
 */
using System;

using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	[Serializable]
	public class FlightSegmentAnnouncements : BaseObjectList<FlightSegmentAnnouncement>
	{
		public FlightSegmentAnnouncements()
			: base()
		{
		}
	}
}
