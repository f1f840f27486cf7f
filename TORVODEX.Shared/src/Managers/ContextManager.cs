/*
 * Hands out the current Context according to a process-wide mode. Local gives each thread its own
 * instance through a [ThreadStatic] field, while Global and Mobile share one instance across the
 * process. Current creates the chosen context lazily, InitializeContext replaces it, and Clear and
 * Dispose reset both slots. The mode is read on every call, so SetContextType should come before
 * contexts are created or installed; changing it later does not move a context from one slot to
 * the other.
 */
using System;
using TORVODEX.Shared.DTOs;

namespace TORVODEX.Shared.Managers
{
    public class ContextManager
    {
        public enum ContextType
        {
            Local,
            Global,
            Mobile
        }

        /// <summary>
        /// Each thread sees its own copy, so Clear and Dispose reset only the calling thread's
        /// copy.
        /// </summary>
        [ThreadStatic]
        private static Context localContext = null;
        private static Context globalContext = null;
        /// <summary>
        /// Defaults to Global, so without a SetContextType call every thread shares one context.
        /// </summary>
        private static ContextType contextType = ContextType.Global;

        public static Context Current
        {
            get
            {
                Context context = null;
                switch (contextType)
                {
                    case ContextType.Local:
                        if (localContext == null)
                            localContext = new Context();
                        context = localContext;
                        break;
                    case ContextType.Global:
                    case ContextType.Mobile:
                        if (globalContext == null)
                            globalContext = new Context();
                        context = globalContext;
                        break;
                }
                return context;
            }
        }
        public static dynamic Properties
        {
            get
            {
                return Current.Dynamic;
            }
        }

        public static void SetContextType(ContextType type)
        {
            contextType = type;
        }

        /// <summary>
        /// Installs ctx in the slot of the current mode; a null ctx instead replaces both slots
        /// with new empty contexts via Clear.
        /// </summary>
        public static void InitializeContext(Context ctx)
        {
            if (ctx != null)
            {
                switch (contextType)
                {
                    case ContextType.Local:
                        localContext = ctx;
                        break;
                    case ContextType.Global:
                    case ContextType.Mobile:
                        globalContext = ctx;
                        break;
                }
            }
            else
            {
                Clear();
            }
        }

        public static void Clear()
        {
            localContext = new Context();
            globalContext = new Context();
        }

        /// <summary>
        /// Leaves both slots null; the next read of Current builds a new Context, so the manager
        /// stays usable afterwards.
        /// </summary>
        public static void Dispose()
        {
            localContext = null;
            globalContext = null;
        }
    }
}
