namespace TORVODEX.BaggageReconciliation.Views
{
    /// <summary>
    /// The bag details screen; its presenter calls nothing on it yet.
    /// </summary>
    public interface IBagView : IBaseView
    {
    }
}
