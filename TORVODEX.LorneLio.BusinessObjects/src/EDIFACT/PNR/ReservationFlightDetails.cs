/*
 * A typed list of ReservationFlightDetail objects built on BaseObjectList;
 * AddReservationFlightDetail only forwards to the inherited Add and adds no checks for null or
 * duplicates.
 */
using System;
using TORVODEX.Shared.BOs;

namespace TORVODEX.LorneLio.BusinessObjects.EDIFACT.PNR
{
    [Serializable]
    public class ReservationFlightDetails : BaseObjectList<ReservationFlightDetail>
    {
        public ReservationFlightDetails()
        {
        }

        public void AddReservationFlightDetail(ReservationFlightDetail reservationFlightDetail)
        {
            Add(reservationFlightDetail);
        }
    }
}
