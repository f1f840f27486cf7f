/*
 * Scan type picker screen, offering only view and table set-up.
 */
namespace TORVODEX.BaggageReconciliation.Views.Parameters
{
    public interface IParameterScanTypesView : IBaseView
    {
        void InitializeView();
        void InitializeTable();
    }
}
