/*
 * A plain list of Locale items with no members of its own.
 */
using System.Collections.Generic;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class Locales : List<ViewModels.Locale>
    {

    }
}
