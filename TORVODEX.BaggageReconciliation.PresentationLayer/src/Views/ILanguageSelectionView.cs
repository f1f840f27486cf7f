namespace TORVODEX.BaggageReconciliation.Views
{
    public interface ILanguageSelectionView : IBaseView
    {
        void InitializeView();
        void InitializeTable();

        /// <summary>
        /// The view asks the presenter for the languages and shows them.
        /// </summary>
        void GetLanguages();
    }
}
