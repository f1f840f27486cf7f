/*
 * A typed list of ReservationTicket objects; AddTicket only forwards to the inherited Add and adds
 * no checks of its own.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]

    public class ReservationTickets : BaseObjectList<ReservationTicket>
    {
        public ReservationTickets()
        {
        }

        public void AddTicket(ReservationTicket ticket)
        {
            Add(ticket);
        }
    }
}
