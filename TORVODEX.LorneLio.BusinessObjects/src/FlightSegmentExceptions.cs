/*
 * Typed list of flight segment exceptions with no added members.
 */
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects
{
	public class FlightSegmentExceptions : BaseObjectList<FlightSegmentException>
	{
		public FlightSegmentExceptions()
			: base()
		{
		}
	}
}
