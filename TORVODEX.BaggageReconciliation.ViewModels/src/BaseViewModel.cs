using TORVODEX.Shared.Managers;
using System;
using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    // A base for all the view models (currently it's only to reference a common language manager)
    public class BaseViewModel
    {
        protected static async Task<string> L(string text)
        {
            // Each call waits for the localization manager; callers must await it.
            return await LocalizationManager.Localize(text);
        }
    }
}
