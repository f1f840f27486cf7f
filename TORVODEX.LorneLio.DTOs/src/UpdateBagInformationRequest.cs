/*
 * Bag, passenger and session Guid, matching the other bag requests here.
 */
using System;

namespace TORVODEX.LorneLio.DTOs
{
    public class UpdateBagInformationRequest
    {
        public BagInfo Bag { get; set; }
        public PassengerInfo Passenger { get; set; }
        public Guid SessionToken { get; set; }
    }
}
