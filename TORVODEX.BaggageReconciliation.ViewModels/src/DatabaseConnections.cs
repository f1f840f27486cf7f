/*
 * A plain list of DatabaseConnection items with no members of its own.
 */
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class DatabaseConnections : List<ViewModels.DatabaseConnection>
    {

    }
}
