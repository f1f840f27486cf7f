/*
 * A passenger with a name, a sequence number and their bags; IsExpanded is a view flag kept
 * alongside the data.
 */
using TORVODEX.LorneLio.Enums;
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Passenger
    {
        public Guid ID { get; set; } = Guid.Empty;
        public string LastName { get; set; } = string.Empty;
        public string FirstName { get; set; } = string.Empty;
        public short SeqNo { get; set; }
        public Bags Bags { get; set; }
        public bool IsExpanded { get; set; }
    }
}
