/*
 * Holds an old value and a new value of any type as a pair. Both can be read and written freely,
 * and nothing tracks when they change.
 */
namespace TORVODEX.Shared.BOs
{
    public class BaseObjectValues
    {
        private object _oldValue;
        private object _newValue;

        public object OldValue
        {
            get { return _oldValue; }
            set { _oldValue = value; }
        }

        public object NewValue
        {
            get { return _newValue; }
            set { _newValue = value; }
        }
    }
}
