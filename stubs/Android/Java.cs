// Stand-in for the Java.Lang types of Mono.Android that the app uses: Object (the root of every Android type here)
// and Runnable.
namespace Java.Lang
{
    /// <summary>
    /// Root of the Android types. Wrap() carries a plain .NET value (adapter items, spinner selection).
    /// </summary>
    public class Object
    {
        internal object Value;

        public Object()
        {
        }

        internal static Object Wrap(object value)
        {
            if (value == null)
            {
                return null;
            }
            return value as Object ?? new Object { Value = value };
        }

        public override string ToString()
        {
            return Value != null ? Value.ToString() : base.ToString();
        }
    }

    public interface IRunnable
    {
        void Run();
    }

    public class Runnable : Object, IRunnable
    {
        readonly System.Action _action;

        public Runnable(System.Action action)
        {
            _action = action;
        }

        public void Run()
        {
            _action?.Invoke();
        }
    }
}
