/*
 * Keeps one static IServiceProvider that any caller can assign and read; it is null until
 * assigned, and the empty constructor adds no state.
 */
using System;

namespace TORVODEX.Shared.DI
{
    public class ServiceProviderEngine
    {
        /*--------*/
        /* Public */
        /*--------*/

        /**************/
        /* Properties */
        /**************/

        public static IServiceProvider Container { get; set; }

        /***************/
        /* Constructor */
        /***************/

        public ServiceProviderEngine()
        {
        }
    }
}
