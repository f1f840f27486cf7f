/*
 * Same shape as ActivateBagRequest: bag, passenger and a session Guid.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class DeactivateBagRequest
    {
        public BagInfo Bag { get; set; }
        public PassengerInfo Passenger { get; set; }
        public Guid SessionToken { get; set; }
    }
}
