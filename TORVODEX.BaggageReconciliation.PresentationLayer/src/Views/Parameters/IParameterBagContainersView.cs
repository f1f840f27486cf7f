using TORVODEX.BaggageReconciliation.ViewModels;

namespace TORVODEX.BaggageReconciliation.Views.Parameters
{
    public interface IParameterBagContainersView : IBaseView
    {
        void InitializeView();
        void InitializeTable();

        /// <summary>
        /// The view asks the presenter for the flight's bag containers and shows them.
        /// </summary>
        void GetBagContainers();
        void UpdateBagContainers(BagContainers bagContainers);
    }
}
