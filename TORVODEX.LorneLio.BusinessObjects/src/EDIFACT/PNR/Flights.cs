/*
 * A serializable list of Flight objects; AddFlight forwards to the base list's Add.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class Flights : BaseObjectList<Flight>
    {
        public Flights() : base()
        {
        }

        public void AddFlight(Flight flight)
        {
            base.Add(flight);
        }
    }
}
