/*
 * Single notification method, ChangesWereMade, taking no arguments and returning nothing.
 */
namespace TORVODEX.LorneLio.Mobile.Shared.Interfaces
{
    public interface ITrackChanges
    {
        void ChangesWereMade();
    }
}
