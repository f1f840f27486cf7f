/*
 * Pairs a display title with a MenuSelection value; both are set by the constructor and stay
 * writable afterwards.
 */
using TORVODEX.Shared.Managers;

namespace TORVODEX.BaggageReconciliation.ViewModels
{
    public class MenuSelectionViewModel
    {
        public MenuSelectionViewModel(string title, MenuSelection selection)
        {
            Title = title;
            Selection = selection;
        }

        public string Title { get; set; }
        public MenuSelection Selection { get; set; }
    }
}
