/*
 * Describes a selectable database connection with a name, a sort position and logo bytes.
 */
using System;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class DatabaseConnection
    {
        public Guid ID { get; set; }
        public string ConnectionName { get; set; }
        public short SortOrder { get; set; }
        public byte[] Logo { get; set; }
    }
}
