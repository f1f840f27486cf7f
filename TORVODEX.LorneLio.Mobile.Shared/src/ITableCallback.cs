/*
 * Generic callback pair for reporting an added item or refreshing one item.
 */
namespace TORVODEX.LorneLio.Mobile.Shared
{
    public interface ITableCallback<T>
    {
        void RowAdded(T item);

        void RefreshItem(T item);
    }
}
