namespace TORVODEX.BaggageReconciliation.Views.Parameters
{
    public interface IParameterAircraftLoadsView : IBaseView
    {
        void InitializeView();
        void InitializeTable();

        /// <summary>
        /// The view asks the presenter for the aircraft loads and shows them.
        /// </summary>
        void GetAircraftLoads();
    }
}
