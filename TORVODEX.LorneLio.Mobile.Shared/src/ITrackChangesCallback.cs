/*
 * Single callback, DataChanged, with no arguments describing what changed.
 */
namespace TORVODEX.LorneLio.Mobile.Shared
{
    public interface ITrackChangesCallback
    {
        void DataChanged();
    }
}
