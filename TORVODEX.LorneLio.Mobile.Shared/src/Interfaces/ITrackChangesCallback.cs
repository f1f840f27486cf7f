/*
 * Declared again here with the same DataChanged member as the parent-namespace version.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface ITrackChangesCallback
    {
        void DataChanged();
    }
}
